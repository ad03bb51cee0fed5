/*
 * Value object kept with a tree node, describing the subscription, directory or tag shown there.
 * It has no Table attribute, so unlike the other model classes it is not marked for a database
 * table.
 */
using System;

using SQLiteSimpleDB;

namespace RSS.Model
{
    /// <summary>
    /// 树形结构节点的Tag值
    /// </summary>
    public class TreeNodeTag
    {
    	private string m_strtTitle = "";
    	private bool m_IsDir = false;
    	private string m_strUrl = "";
    	/// <summary>
    	/// Unlike the text fields, the unread count has no initializer and starts at 0.
    	/// </summary>
    	private System.Int64 m_UnReadCount;

        /// <summary>
        /// 标题
        /// </summary>
        public string Title
        {
            get { return m_strtTitle; }
            set { m_strtTitle = value; }
        }

        /// <summary>
        /// 是否为目录
        /// </summary>
        public bool IsDir
        {
            get { return m_IsDir; }
            set { m_IsDir = value; }
        }

        /// <summary>
        /// 链接地址
        /// </summary>
        public string Url
        {
            get { return m_strUrl; }
            set
            {
                m_strUrl = value;
            }
        }

        /// <summary>
        /// 未读数
        /// </summary>
        public long UnReadCount
        {
            get { return m_UnReadCount; }
            set { m_UnReadCount = value; }
        }

        /// <summary>
        /// One field serves both kinds of id, so the value alone does not tell a subscription id
        /// from a tag id.
        /// </summary>
        private long m_RssId;
        /// <summary>
        /// 是订阅的话就是订阅id，是标签的话就是标签id
        /// </summary>
        public long RssId
        {
            get { return m_RssId; }
            set { m_RssId = value; }
        }

        private long m_parentDirId;
        /// <summary>
        /// 是订阅表示的是父目录
        /// </summary>
        public long ParentDir
        {
            get { return m_parentDirId; }
            set { m_parentDirId = value; }
        }
    }
}
