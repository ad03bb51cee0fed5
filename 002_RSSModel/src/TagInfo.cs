using System;

using SQLiteSimpleDB;

namespace RSS.Model
{
    /// <summary>
    /// 文章标签类
    /// </summary>
    [Table("Tag")]
    public class TagInfo
    {
        /// <summary>
        /// Maps to the Tag table. ID is generated on insert and is the value ArticleTagInfo.TagId
        /// refers to.
        /// </summary>
        private System.Int64 m_id = 0;
        /// <summary>
        /// 标签id
        /// </summary>
        [PrimaryKey(PrimaryKeyType.AutoGenerate)]
        public System.Int64 ID
        {
            get { return this.m_id; }
            set { m_id = value; }
        }

        /// <summary>
        /// TagName starts empty rather than null, and SortOrder defaults to 0.
        /// </summary>
        private string m_strTagName = "";
        public string TagName
        {
            get { return m_strTagName; }
            set { m_strTagName = value; }
        }
        
        private int m_sortOrder = 0;
        public int SortOrder
        {
            get { return m_sortOrder; }
            set { m_sortOrder = value; }
        }
    }
}
