/*
 * Holds one article of a feed as a plain record whose properties map to the "Article" table
 * through the SQLiteSimpleDB attributes. Each property only reads and writes its backing field
 * with no checks, so any value, including null text, is kept as given.
 */
using System;

using SQLiteSimpleDB;

namespace RSS.Model 
{
    /// <summary>
    /// 文章信息表
    /// </summary>
    [Table("Article")]
    public class ArticleInfo
    {
        /// <summary>
        /// Stays 0 until the mapper or caller assigns it; the PrimaryKey attribute on ID marks it
        /// as generated automatically.
        /// </summary>
        private System.Int64 m_Id;
        /// <summary>
        /// 文章ID
        /// </summary>
        [PrimaryKey(PrimaryKeyType.AutoGenerate)]
        public System.Int64 ID 
        {
            get { return this.m_Id; }
            set { this.m_Id = value; }
        }

        /// <summary>
        /// Holds the Id of the RssInfo subscription that the article belongs to.
        /// </summary>
        private System.Int64 m_RssId;
        /// <summary>
        /// 文章属于哪个订阅
        /// </summary>
        public System.Int64 RssID
        {
            get { return m_RssId; }
            set { m_RssId = value; }
        }

        private string m_strTitle;
        /// <summary>
        /// 文章标题
        /// </summary>
        public string Title
        {
            get { return m_strTitle; }
            set { m_strTitle = value; }
        }

        private string m_strDescription;
        /// <summary>
        /// 文章内容
        /// </summary>
        public string Description
        {
            get { return m_strDescription; }
            set { m_strDescription = value; }
        }

        private string m_strUrl;
        /// <summary>
        /// 文章链接
        /// </summary>
        public string Url
        {
            get { return m_strUrl; }
            set { m_strUrl = value; }
        }

        /// <summary>
        /// A DateTime field, so an article never given a date keeps DateTime.MinValue.
        /// </summary>
        private System.DateTime m_PubDate;
        /// <summary>
        /// 更新时间
        /// </summary>
        public System.DateTime PubDate
        {
            get { return m_PubDate; }
            set { m_PubDate = value; }
        }

        private string m_strAuthor;
        /// <summary>
        /// 文章作者
        /// </summary>
        public string Author
        {
            get { return m_strAuthor; }
            set { m_strAuthor = value; }
        }
        
        /// <summary>
        /// The three flags start false, so a newly built article counts as unread, not new and not
        /// followed until they are set.
        /// </summary>
        private bool m_IsRead = false;
        /// <summary>
        /// 是否已读
        /// </summary>
        public bool IsRead
        {
            get { return this.m_IsRead; }
            set { this.m_IsRead = value; }
        }

        private bool m_IsTip = false;
        /// <summary>
        /// 文章是否新建
        /// </summary>
        public bool IsTip
        {
            get { return m_IsTip; }
            set { m_IsTip = value; }
        }

        private bool m_IsAttention = false;
        /// <summary>
        /// 是否关注
        /// </summary>
        public bool IsAttention
        {
            get { return m_IsAttention; }
            set { m_IsAttention = value; }
        }
    }
}
