/*
 * Links one article to one tag by pairing an ArticleInfo ID with a TagInfo ID in the "ArticleTag"
 * table; neither property carries a PrimaryKey attribute.
 */
using System;

using SQLiteSimpleDB;

namespace RSS.Model
{
    /// <summary>
    /// 文章和标签对应表
    /// </summary>
    [Table("ArticleTag")]
    public class ArticleTagInfo
    {
        private System.Int64 m_ArticleId;
        /// <summary>
        /// 文章ID
        /// </summary>
        public System.Int64 ArticleId
        {
            get { return m_ArticleId; }
            set { m_ArticleId = value; }
        }

        private System.Int64 m_TagId;
        /// <summary>
        /// 标签ID
        /// </summary>
        public System.Int64 TagId
        {
            get { return m_TagId; }
            set { m_TagId = value; }
        }
        
    }
}
