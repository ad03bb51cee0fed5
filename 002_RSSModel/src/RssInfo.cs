/*
 * Describes one entry of the subscription list, mapped to the "Rss" table, where an entry can be a
 * feed or a directory that groups feeds.
 */
using System;

using SQLiteSimpleDB;

namespace RSS.Model
{
    /// <summary>
    /// 订阅信息类
    /// </summary>
    [Table("Rss")]
    public class RssInfo
    {
    	/// <summary>
    	/// Title and Url start as empty strings, not null.
    	/// </summary>
    	private string m_title = "";
    	private string m_url = "";
    	/// <summary>
    	/// The PrimaryKey attribute on Id names the column "id" and marks it as generated
    	/// automatically.
    	/// </summary>
    	private System.Int64 m_id;
    	private bool m_IsDir;
    	/// <summary>
    	/// Holds the Id of the directory entry this feed sits under; both it and SortOrder start at
    	/// 0.
    	/// </summary>
    	private System.Int64 m_DirId = 0;
    	private int m_SortOrder = 0;

        /// <summary>
        /// 订阅id
        /// </summary>
        [PrimaryKey("id", PrimaryKeyType.AutoGenerate)]
        public System.Int64 Id
        {
            get { return this.m_id; }
            set { m_id = value;}
        }

        /// <summary>
        /// 订阅标题
        /// </summary>
        public string Title
        {
            get { return this.m_title;}
            set { m_title = value;}
        }

        /// <summary>
        /// 订阅地址
        /// </summary>
        public string Url
        {
            get { return m_url; }
            set { m_url = value;}
        }

        /// <summary>
        /// 是否目录
        /// </summary>
        public bool IsDir
        {
        	get { return m_IsDir;}
        	set { m_IsDir = value;}
        }

        /// <summary>
        /// 订阅在Rss中所属目录的订阅ID值
        /// </summary>
        public System.Int64 DirId
        {
        	get { return m_DirId;}
        	set { m_DirId = value;}
        }

        /// <summary>
        /// 排序
        /// </summary>
        public int SortOrder
        {
            get { return m_SortOrder; }
            set { m_SortOrder = value;}
        }
    }
}
