/*
 * A minimal record for the "temp" table holding a subscription Id, a title and a publish date; no
 * property carries a PrimaryKey attribute.
 */
using System;

using SQLiteSimpleDB;

namespace RSS.Model
{
    /// <summary>
    /// 临时表类
    /// </summary>
    [Table("temp")]
    public class TempInfo
    {
        private System.Int64 m_RssId = 0;
        /// <summary>
        /// Rss订阅id
        /// </summary>
        public System.Int64 RssID
        {
            get { return this.m_RssId; }
            set { m_RssId = value; }
        }

        private string m_strTitle;
        /// <summary>
        /// 标题
        /// </summary>
        public string Title
        {
            get { return m_strTitle;}
            set { m_strTitle = value;}
        }

        /// <summary>
        /// Left unset, PubDate stays DateTime.MinValue, while RssID defaults to 0 and Title to
        /// null.
        /// </summary>
        private System.DateTime m_PubDate;
        /// <summary>
        /// 发布时间
        /// </summary>
        public System.DateTime PubDate
        {
            get { return m_PubDate; }
            set { m_PubDate = value; }
        }
    }
}
