/*
 * Manages the Rss table, which holds both subscriptions and folders, told apart by IsDir and
 * nested through DirId. Lists are read in SortOrder, which SortOrder(IList) rewrites from the
 * caller's order. Delete removes the subscription row and then clears its articles in batches of
 * 100 through Article.Delete, so their .mht files go too. Readed marks a subscription's articles
 * read directly in the Article table.
 */
using RSS.Model;
using SQLiteSimpleDB;
using System.Data;
using System.Data.SQLite;
using System.Collections.Generic;
using System;

namespace RSS.DAL
{
    /// <summary>
    /// 订阅数据访问
    /// </summary>
    public class Rss : Simples<RssInfo>
    {
        /// <summary>
        /// Public table name used in the SQL below.
        /// </summary>
        public static readonly string TABLENAME = "Rss";
        /// <summary>
        /// 读取
        /// </summary>
        /// <param name="type">0=全部 1=文件夹 2=订阅</param>
        /// <returns></returns>
        public IList<RssInfo> Get(int type)
        {
            // Always returns a list, empty when there are no rows.
            IList<RssInfo> arr = new List<RssInfo>();

            var sql = "select * from " + TABLENAME;
            // Type 1 lists only folders and type 2 only subscriptions. Any other value, including
            // 0, applies no filter.
            if (type == 1) { sql += " where IsDir=1"; }
            if (type == 2) { sql += " where IsDir=0"; }
            sql += " order by sortOrder";

            DataSet ds = DBHelper.ExecuteDataset(sql);
            if (ds != null && ds.Tables.Count > 0)
            {
                DataTable dt = ds.Tables[0];
                    foreach (DataRow row in dt.Rows)
                    {
                        RssInfo info = GetByDataRow(row);
                        arr.Add(info);
                    }
            }
            return arr;
        }

        /// <summary>
        /// 根据ID返回实体数据
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public RssInfo GetById(long id)
        {
            string sql = "select * from " + TABLENAME + " where id=" + id;
            // Delegates to the Simples helper for a single row by id.
            return GetInfoBySql(sql);
        }

        ///<summary>
        /// 更改名称
        ///</summary>
        public void ChangeName(long id, string strTitle)
        {
            // The title is bound as a parameter while the id is concatenated.
            string sql = "update " + Rss.TABLENAME + " set Title=@title where id=" + id;
            SQLiteParameter[] parameters = { new SQLiteParameter("@title", strTitle) };
            DBHelper.ExecuteNonQuery(sql, parameters);
        }

        /// <summary>
        /// 改变父级目录
        /// </summary>
        public void ChangeDir(long id, long parentDirId)
        {
            // Moves an item under another folder by setting DirId. No check is made here that
            // parentDirId is a folder.
            string sql = "update " + Rss.TABLENAME + " set DirId=" + parentDirId + " where id=" + id;
            DBHelper.ExecuteNonQuery(sql);
        }
        /// <summary>
        /// 是否在存在
        /// </summary>
        public bool IsExist(string strUrl)
        {
            // Matches on url alone, across every row in the table.
            string sql = "select id from " + Rss.TABLENAME + " where url=@url limit 1";
            SQLiteParameter[] parameters = { new SQLiteParameter("@url", strUrl) };
            object obj = DBHelper.ExecuteScalar(sql, parameters);
            if (obj == null || Convert.IsDBNull(obj))
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// 排序
        /// </summary>
        public void SortOrder(IList<long> arrId)
        {

            // A null or empty list does nothing.
            if (arrId == null || arrId.Count == 0) { return; }
            for (int i = 0; i < arrId.Count; i++)
            {
                // Writes 1-based positions in list order. For example, [7, 3] gives id 7 SortOrder
                // 1 and id 3 SortOrder 2. Each id is its own statement, and ids not in the list
                // keep their old values.
                string sql = "update " + Rss.TABLENAME + " set SortOrder=" + (i + 1) + " where id=" + arrId[i];
                DBHelper.ExecuteNonQuery(sql);
            }
        }


        /// <summary>
        /// 添加
        /// </summary>
        /// <param name="info"></param>
        /// <returns></returns>
        public override bool Add(RssInfo info)
        {
            // Title passes through Common.Left with limit 600 before the base insert.
            info.Title = Common.Left(info.Title, 600, true);
            return base.Add(info);
        }
        /// <summary>
        /// 删除订阅
        /// </summary>
        /// <param name="id"></param>
        public void Delete(long id, int type /*下级文件夹是否删除文章: 1=保留，2=全部删除*/)
        {
            string sql = "select IsDir from " + Rss.TABLENAME + " where id=" + id + " limit 1";
            object obj = DBHelper.ExecuteScalar(sql);
            if (obj != null && !Convert.IsDBNull(obj))
            {
                Convert.ToBoolean(obj);

            }
            sql = "delete from " + Rss.TABLENAME + " where id=" + id;
            // Articles are cleared only if the subscription row was actually deleted. A type other
            // than 1 or 2 deletes the row but leaves its articles.
            if (DBHelper.ExecuteNonQuery(sql) > 0)
            {
                Article article = new Article();
                if (type == 1)
                {
                    long pid = 0;
                    DataTable dt;
                    do
                    {
                        // Type 1 keeps favourites. It walks the non-favourited articles of this
                        // RssID in id order, 100 at a time, starting after the last id handled,
                        // until a batch comes back short.
                        sql = "select id from " + Article.TABLENAME + " where RssID=" + id + " and IsAttention<>1 and id>" + pid + " order by id asc limit 100";
                        dt = DBHelper.ExecuteDataset(sql).Tables[0];
                        if (dt != null && dt.Rows.Count > 0)
                        {
                            foreach (DataRow row in dt.Rows)
                            {
                                pid = Convert.ToInt64(row["id"]);
                                // Article.Delete removes the row and its .mht file together.
                                article.Delete(pid);
                            }
                        }
                    } while (dt != null && dt.Rows.Count >= 100);
                }
                if (type == 2)
                {
                    long pid = 0;
                    DataTable dt;
                    do
                    {
                        // Type 2 uses the same batching without the IsAttention filter, so
                        // favourites are deleted as well.
                        sql = "select id from " + Article.TABLENAME + " where RssID=" + id + " and id>" + pid + " order by id asc limit 100";
                        dt = DBHelper.ExecuteDataset(sql).Tables[0];
                        if (dt != null && dt.Rows.Count > 0)
                        {
                            foreach (DataRow row in dt.Rows)
                            {
                                pid = Convert.ToInt64(row["id"]);
                                article.Delete(pid);
                            }
                        }
                    } while (dt != null && dt.Rows.Count >= 100);
                    // The closing bulk delete removes any rows still left for this RssID. Rows
                    // removed here bypass Article.Delete, so their .mht files stay.
                    sql = "delete from " + Article.TABLENAME + " where RssID=" + id;
                    DBHelper.ExecuteNonQuery(sql);

                }

            }
        }
        /// <summary>
        /// 设置订阅已经阅读
        /// </summary>
        /// <param name="rssId"></param>
        public void Readed(long rssId)
        {
            // Only unread rows are touched. IsTip is set at the same time so they also stop being
            // reported as new.
            string sql = "update Article set IsRead=1,IsTip=1 where IsRead=0 and RssID=" + rssId;
            DBHelper.ExecuteNonQuery(sql);
        }
    }
}
