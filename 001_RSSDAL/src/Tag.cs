/*
 * Manages the Tag table. Deleting a tag also deletes its ArticleTag links, but only when the tag
 * row was actually removed. GetAll returns every tag in SortOrder. GetArticleTag resolves an
 * article's tag name through its single ArticleTag link.
 */
using System;
using System.Linq;
using SQLiteSimpleDB;

namespace RSS.DAL
{
    /// <summary>
    /// 标签
    /// </summary>
    public class Tag : Simples<RSS.Model.TagInfo>
    {
        /// <summary>
        /// Public table name used in the SQL below.
        /// </summary>
        public static readonly string TABLENAME = "Tag";
        /// <summary>
        /// 根据ID删除
        /// </summary>
        /// <param name="id"></param>
        public void Delete(long id)
        {
            string sql = "delete from " + Tag.TABLENAME + " where id=" + id;
            if (DBHelper.ExecuteNonQuery(sql) > 0)
            {
                // Untags the articles that were linked to the deleted tag. The articles themselves
                // stay.
                sql = "delete from " + ArticleTag.TABLENAME + " where TagId=" + id;
                DBHelper.ExecuteNonQuery(sql);
            }
        }
        /// <summary>
        /// 所有的标签
        /// </summary>
        /// <returns></returns>
        public RSS.Model.TagInfo[] GetAll()
        {
            string sql = "select * from " + Tag.TABLENAME + " order by SortOrder asc";
            System.Data.DataSet ds = DBHelper.ExecuteDataset(sql);
            System.Data.DataTable dt = ds.Tables[0];
            int i = 0;
            // The array is sized to the row count, so an empty table gives an empty array.
            RSS.Model.TagInfo[] arr = new RSS.Model.TagInfo[dt.Rows.Count];
           
                foreach (System.Data.DataRow row in dt.Rows)
                {
                    arr[i++] = GetByDataRow(row);
                }
                return arr;
         }

        /// <summary>
        /// 根据ID返回值
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public RSS.Model.TagInfo GetById(long id)
        {
            string sql = "select * from " + Tag.TABLENAME + " where id=" + id;
            return GetInfoBySql(sql);
        }

        /// <summary>
        /// 获取文章的标签（目前只支持单个）
        /// </summary>
        /// <param name="articleId"></param>
        /// <returns></returns>
        public string GetArticleTag(long articleId)
        {
            // The inner select takes the article's first link row and the outer select looks up
            // that tag's name. No link, or a link to a missing tag, yields a null scalar, which
            // becomes "".
            string sql = "select TagName from tag where id=(select TagId from ArticleTag where ArticleId=" + articleId+" limit 1) limit 1";
            object obj = DBHelper.ExecuteScalar(sql);
            if (obj == null || Convert.IsDBNull(obj)) { return ""; }
            return Convert.ToString(obj);
        }
    }

}
