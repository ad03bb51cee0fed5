/*
 * Stores one tag link per article in the ArticleTag table. Add works as an upsert: if the article
 * already has a row, its TagId is overwritten instead of a second row being inserted. As long as
 * links are written through this class, each article has at most one tag, which is the link that
 * Article's tag joins and Tag.GetArticleTag read.
 */
using System;
using System.Linq;
using RSS.Model;
using SQLiteSimpleDB;

namespace RSS.DAL
{
    /// <summary>
    /// 文章标签数据
    /// </summary>
    public class ArticleTag : Simples<ArticleTagInfo>
    {
        /// <summary>
        /// Public so that Article and Tag can join and delete against this table by name.
        /// </summary>
        public static readonly string TABLENAME = "ArticleTag";
        /// <summary>
        /// 是否在存在
        /// </summary>
        /// <param name="articleID"></param>
        /// <returns></returns>
        public bool IsExist(long articleID)
        {
            // Checks by ArticleId alone, whatever the tag. Any row for the article makes it exist.
            string sql = "select ArticleId from " + TABLENAME + " where ArticleId=" + articleID + " limit 1";
            object obj = DBHelper.ExecuteScalar(sql);
            if (obj == null || Convert.IsDBNull(obj))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// 添加或者更改
        /// </summary>
        /// <param name="info"></param>
        /// <returns></returns>
        public override bool Add(RSS.Model.ArticleTagInfo info)
        {
            // Routes the base-class entry point into the upsert below, so the Simples insert is
            // never used for this table.
            return Add(info.ArticleId, info.TagId);
        }

        public bool Add(long articleId,long tagId)
        {
            // For example, Add(7, 3) on an article with no link inserts (7, 3). A later Add(7, 5)
            // updates that row to TagId 5. Returns whether the statement affected at least one
            // row.
            if (!IsExist(articleId))
            {
                string sql = "insert into " + TABLENAME + " (ArticleId,TagId) values(" + articleId + "," + tagId + ")";
                return DBHelper.ExecuteNonQuery(sql)>0;
            }
            else
            {
                string sql = "update " + TABLENAME + " set TagId=" + tagId + " where ArticleId=" + articleId;
                return DBHelper.ExecuteNonQuery(sql) > 0;
            }
        }

    }
}
