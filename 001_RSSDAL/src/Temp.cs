/*
 * Keeps a per-subscription staging set in the temp table. Add(arr, rssId) replaces that
 * subscription's rows with the given items. Each item's PubDate is truncated to the minute before
 * insert. Rows are read back as a raw DataTable through GetByRss and cleared with DeleteByRss.
 */
using System;
using SQLiteSimpleDB;
using RSS.Model;
using System.Data;

namespace RSS.DAL
{
    /// <summary>
    /// 临时表
    /// </summary>
    public class Temp : Simples<TempInfo>
    {
        /// <summary>
        /// 临时信息
        /// </summary>
        private readonly string TABLENAME = "temp";
        /// <summary>
        /// 添加数据
        /// </summary>
        /// <param name="arr">数据</param>
        /// <param name="rssId"></param>
        public void Add(TempInfo[] arr,long rssId)
        {
            // The old rows for rssId are deleted first, so calling this repeatedly replaces the
            // set instead of adding to it. A null or empty array just clears it. The inserted
            // items keep their own RssID values, which this method does not check against rssId.
            string sql = "delete from " + TABLENAME + " where RssID="+rssId;
            DBHelper.ExecuteNonQuery(sql);
            if (arr != null && arr.Length > 0)
            {
                foreach (TempInfo o in arr)
                {
                    Add(o);
                }
            }

        }
        /// <summary>
        /// 添加
        /// </summary>
        /// <param name="info"></param>
        /// <returns></returns>
        public override bool Add(TempInfo info)
        {
            info.Title = Common.Left(info.Title, 1000, true);
            // Formatting to "yyyy-MM-dd HH:mm" and parsing back drops seconds and fractions. For
            // example, 12:34:56.789 becomes 12:34:00. The parse uses the current culture.
            info.PubDate = Convert.ToDateTime(info.PubDate.ToString("yyyy-MM-dd HH:mm"));
            return base.Add(info);
        }

        public void DeleteByRss(long rssId)
        {
            string sql = "delete from " + TABLENAME + "" + " where RssId=" + rssId;
            DBHelper.ExecuteNonQuery(sql);
        }

        public DataTable GetByRss(long rssId)
        {
            string sql = "select * from " + TABLENAME + " where RssId=" + rssId;
            DataSet ds = DBHelper.ExecuteDataset(sql);
            // Returns the first table of the result without mapping the rows to TempInfo.
            return ds.Tables[0];
        }
        
    }
}
