using System;

namespace SQLiteSimpleDB
{
    /// <summary>
    /// 表名称特性
    /// </summary>
    public class TableAttribute : Attribute
    {
        /// <summary>
        /// Defaults to empty so a blank table name falls back to the class name in
        /// Simples&lt;T&gt;.GetTableName.
        /// </summary>
        private string m_strTableName = "";
        /// <summary>
        /// 构造方法
        /// </summary>
        /// <param name="strTableName">表名</param>
        public TableAttribute(string strTableName)
        {
            this.m_strTableName = strTableName;
        }
        /// <summary>
        /// 表名
        /// </summary>
        public string TableName
        {
            get { return m_strTableName; }
            set { m_strTableName = value; }
        }
    }

    /// <summary>
    /// 表字段特性
    /// </summary>
    public class FieldAttribute : Attribute
    {
        /// <summary>
        /// An empty or blank name here makes GetFiledName use the property name instead.
        /// </summary>
        private string m_strFieldName = "";

        /// <summary>
        /// 构造方法
        /// </summary>
        /// <param name="strFieldName">字段名</param>
        public FieldAttribute(string strFieldName)
        {
            m_strFieldName = strFieldName;
        }

        /// <summary>
        /// 字段名
        /// </summary>
        public string FiledName
        {
            get { return m_strFieldName; }
            set { m_strFieldName = value; }
        }
    }

    /// <summary>
    /// 表主键特性
    /// </summary>
    public class PrimaryKeyAttribute : Attribute
    {
        private PrimaryKeyType m_KeyType;
        /// <summary>
        /// Stays empty with the one-argument constructor, so the column name then comes from the
        /// property name.
        /// </summary>
        private string m_strFieldName = "";

        /// <summary>
        /// 构造方法
        /// </summary>
        /// <param name="strFieldName">字段名</param>
        /// <param name="keyType">主键类型</param>
        public PrimaryKeyAttribute(string strFieldName, PrimaryKeyType keyType)
        {
            m_strFieldName = strFieldName;
            m_KeyType = keyType;
        }

        /// <summary>
        /// 构造方法
        /// </summary>
        /// <param name="keyType">主键类型</param>
        public PrimaryKeyAttribute(PrimaryKeyType keyType)
        {
            // Without a field name, the mapper uses the property's own name for the key column.
            m_KeyType = keyType;
        }


        /// <summary>
        /// 字段名
        /// </summary>
        public string FieldName
        {
            get { return m_strFieldName; }
            set { m_strFieldName = value; }
        }

        /// <summary>
        /// 主键类型
        /// </summary>
        public PrimaryKeyType KeyType
        {
            get { return m_KeyType; }
            set { m_KeyType = value; }
        }
    }



    /// <summary>
    /// 主键类型
    /// </summary>
    public enum PrimaryKeyType
    {
        /// <summary>
        /// AutoGenerate keys are left out of inserts and filled from the new row id afterwards;
        /// Assigned keys are inserted like ordinary columns.
        /// </summary>
        AutoGenerate = 1,
        Assigned = 2,
    }

}
