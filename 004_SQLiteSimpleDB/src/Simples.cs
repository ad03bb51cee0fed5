/*
 * Maps objects of class T to one SQLite table by reflection and builds parameterized INSERT,
 * UPDATE and DELETE statements from their public properties. GetTableName gives the table name and
 * GetFiledName gives each column name: a primary-key attribute's field name comes first, then a
 * field attribute, with the property name as fallback. IsPrimaryKey decides whether a property is
 * skipped on insert or placed in a WHERE clause. Statements go to DBHelper on its default
 * connection string. GetInfoBySql, GetByReader and GetByDataRow turn result rows back into new T
 * instances by the same column names.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Data;

using System.Data.SQLite;


namespace SQLiteSimpleDB
{
    /// <summary>
    /// 简易数据层
    /// </summary>
    public class Simples<T> where T : class, new()
    {

        #region 增删改

        #region 插入一条记录
        /// <summary>
        /// 插入一条记录
        /// </summary>
        /// <param name="info">要插入的数据</param>
        public virtual bool Add(T info)
        {
            List<SQLiteParameter> parmList = new List<SQLiteParameter>();
            string strColumName = "";
            string strParmName = "";

            Type t = info.GetType();

            PropertyInfo idProperty = null;

            foreach (PropertyInfo p in t.GetProperties())
            {
                //如果是自动增长型主键,则不插入
                if (IsPrimaryKey(p) == 2)
                {
                    idProperty = p;
                    continue;
                }

                object value = p.GetValue(info, null);
                // Null properties are left out, so their columns get the database default.
                // Value-type properties are boxed and are never null, so they are always written,
                // for example an int of 0.
                if (value != null)
                {
                    string filedname = GetFiledName(p);
                    if (strColumName == "")
                    {
                        strColumName = filedname;
                        strParmName = MakeParameterName(filedname);
                    }
                    else
                    {
                        strColumName = strColumName + "," + filedname;
                        strParmName = strParmName + "," + MakeParameterName(filedname);
                    }
                    SQLiteParameter par;
                    // DateTime values are tagged DbType.DateTime, so the provider binds them with
                    // its date-time conversion.
                    if (p.PropertyType == typeof(DateTime))
                    {
                        par = new SQLiteParameter(MakeParameterName(filedname), value);
                        par.DbType = DbType.DateTime;
                    }
                    else
                    {
                        par = new SQLiteParameter(MakeParameterName(filedname), value);
                    }
                    parmList.Add(par);
                }
            }

            SQLiteParameter[] parms = new SQLiteParameter[parmList.Count];
            for (int i = 0; i < parmList.Count; i++)
            {
                parms[i] = parmList[i];
            }

            string tableName = GetTableName(t);

            // Table and column names are joined into the SQL text as they are, while the values
            // travel only as parameters.
            string strSql = "insert into " + tableName + " (" + strColumName + ") values(" + strParmName + ")";
            
            //执行插入, 并获得新插入的id
            int newId = DBHelper.ExecuteInsert(strSql, parms);

            //如果获得了新id且有自动增长型主键,则设置id
            if (newId != 0 && idProperty != null)
            {
                // newId is 0 when no rowid was read back. The boxed int is assigned directly, so
                // the key property must accept an Int32 value.
                idProperty.SetValue(info, newId, null);
            }

            // Add returns true whenever it gets this far; a failed insert comes back as an
            // exception from DBHelper.
            return true;
        }
        #endregion

        #region 更新一条数据
        /// <summary>
        /// 更新一条数据
        /// </summary>
        /// <param name="info">要更新的数据</param>
        public virtual bool Update(T info)
        {
            // Every non-null key property, of either key kind, goes into the WHERE clause joined
            // by and, and every other non-null property goes into the SET list. For example, key
            // Id = 5 and Name = "x" give update T set Name=@Name where Id=@Id.
            List<SQLiteParameter> parmList = new List<SQLiteParameter>();

            string strColumName = "";
            string strWhere = "";

            Type t = info.GetType();

            foreach (PropertyInfo p in t.GetProperties())
            {
                string filedname = GetFiledName(p);
                object value = p.GetValue(info, null);
                // Null properties are neither set nor matched, so Update cannot write NULL to a
                // column.
                if (value != null)
                {
                    if (IsPrimaryKey(p) != 0)
                    {
                        if (strWhere == "")
                        {
                            strWhere = " where " + filedname + "=" + MakeParameterName(filedname);
                        }
                        else
                        {
                            strWhere = strWhere + " and " + filedname + "=" + MakeParameterName(filedname);
                        }
                    }
                    else
                    {
                        if (strColumName == "")
                        {
                            strColumName = filedname + "=" + MakeParameterName(filedname);
                        }
                        else
                        {
                            strColumName = strColumName + "," + filedname + "=" + MakeParameterName(filedname);
                        }
                    }
                    // Key and non-key values both become parameters, each named after its column.
                    SQLiteParameter par = new SQLiteParameter(MakeParameterName(filedname), value);
                    if (p.PropertyType == typeof(DateTime))
                    {
                        par.DbType = DbType.DateTime;
                    }
                    parmList.Add(par);
                }
            }

            SQLiteParameter[] parms = new SQLiteParameter[parmList.Count];
            for (int i = 0; i < parmList.Count; i++)
            {
                parms[i] = parmList[i];
            }

            string tableName = GetTableName(t);

            // With no non-null key no row is named, so nothing is updated.
            if (strWhere == "")
            {
                return false;
            }
            string strSql = "update " + tableName + " set " + strColumName + strWhere;

            // Returns true only when at least one row matched the key values.
            return DBHelper.ExecuteNonQuery(strSql, parms) > 0;
        }
        #endregion

        #region 根据对象的主键删除一条记录
        /// <summary>
        /// 根据对象的信息删除一条记录
        /// </summary>
        /// <param name="info"></param>
        public virtual int Delete(T info)
        {
            // Finds keys the same way Update does, but only key properties reach the WHERE clause.
            // Non-key values are still bound as parameters, even though the SQL never names them.
            List<SQLiteParameter> parmList = new List<SQLiteParameter>();
            string strWhere = "";

            Type t = info.GetType();


            foreach (PropertyInfo p in t.GetProperties())
            {
                string filedname = GetFiledName(p);
                object value = p.GetValue(info, null);
                if (value != null)
                {
                    if (IsPrimaryKey(p) != 0)
                    {
                        if (strWhere == "")
                        {
                            strWhere = " where " + filedname + "=" + MakeParameterName(filedname);
                        }
                        else
                        {
                            strWhere = strWhere + " and " + filedname + "=" + MakeParameterName(filedname);
                        }
                    }
                    SQLiteParameter par = new SQLiteParameter(MakeParameterName(filedname), value);
                    if (p.PropertyType == typeof(DateTime))
                    {
                        par.DbType = DbType.DateTime;
                    }
                    parmList.Add(par);
                }
            }

            SQLiteParameter[] parms = new SQLiteParameter[parmList.Count];
            for (int i = 0; i < parmList.Count; i++)
            {
                parms[i] = parmList[i];
            }

            string tableName = GetTableName(t);

            // If no key has a value, no row is named and nothing is deleted.
            if (strWhere == "")
            {
                return 0;
            }
            string strSql = "delete from " + tableName + strWhere;

            // Returns the number of rows removed, which is 0 when no row matched.
            return DBHelper.ExecuteNonQuery(strSql, parms);
        }

        #endregion

        #endregion

        #region 其他方法

        #region 根据sql得到信息
        /// <summary>
        /// 根据SQL得到信息
        /// </summary>
        /// <param name="strSql">sql</param>
        /// <returns>对象信息</returns>
        protected T GetInfoBySql(string strSql, params SQLiteParameter[] parm)
        {
            // Stays null when the query returns no rows. Only the first row is mapped, and any
            // later rows are ignored.
            T info = null;

            // This reader owns its own connection, which the finally block below releases.
            SQLiteDataReader reader = DBHelper.ExecuteReader(strSql, parm);

            try
            {
                if (reader.Read())
                {
                    info = GetByReader(reader);
                }
            }
            finally
            {
                // Closing the reader also closes its connection, because ExecuteReader opened it
                // with CommandBehavior.CloseConnection; this runs even when mapping the row throws.
                reader.Close();
                reader.Dispose();
            }

            return info;
        }
        #endregion

        #region 根据 DataRow 获取对象
        /// <summary>
        /// 根据 DataRow 获取对象
        /// </summary>
        /// <param name="dr"></param>
        /// <returns></returns>
        protected T GetByDataRow(DataRow dr)
        {
            T info = null;
            if (dr != null)
            {
                info = new T();
                Type t = info.GetType();
                foreach (PropertyInfo p in t.GetProperties())
                {
                    // Every public property needs a column with its mapped name in the row's
                    // table, because the DataRow indexer throws ArgumentException for a missing
                    // column.
                    string strFieldName = GetFiledName(p);
                    if (dr[strFieldName] != null && !Convert.IsDBNull(dr[strFieldName]))
                    {
                        // The value is assigned without conversion, so its runtime type from the
                        // provider must be assignable to the property type. NULL columns are
                        // skipped and leave the property at its default.
                        p.SetValue(info, dr[strFieldName], null);
                    }
                }
            }

            return info;
        }
        #endregion

        #region 根据 SQLiteDataReader 获取对象
        /// <summary>
        /// 根据 SQLiteDataReader 获取对象
        /// </summary>
        /// <param name="reader"></param>
        /// <returns></returns>
        protected T GetByReader(SQLiteDataReader reader)
        {
            T info = null;
            if (reader != null)
            {
                info = new T();
                Type t = info.GetType();
                foreach (PropertyInfo p in t.GetProperties())
                {
                    // Works like GetByDataRow but reads the reader's current row, so the caller
                    // must have called Read first. Every property also needs a column with its
                    // mapped name.
                    string strFieldName = GetFiledName(p);
                    if (reader[strFieldName] != null && !Convert.IsDBNull(reader[strFieldName]))
                    {
                        p.SetValue(info, reader[strFieldName], null);
                    }
                }
            }

            return info;
        }
        #endregion

        #endregion

        #region 一些静态方法


        #region 获取表名
        /// <summary>
        /// 获取表名
        /// </summary>
        public string GetTableName()
        {
            // A new instance is created only to get its runtime type, which for new T() is T
            // itself.
            T info = new T();
            Type t = info.GetType();

            return GetTableName(t);
        }

        /// <summary>
        /// 获取表名
        /// </summary>
        /// <param name="t"></param>
        /// <returns></returns>
        protected string GetTableName(Type t)
        {

            //如果有表名特性，则用特性里面的表名
            object[] attrs = t.GetCustomAttributes(typeof(TableAttribute), true);        //获取类特性

            // Attributes are searched with inherit set to true, so a TableAttribute on a base
            // class also applies. A missing or blank name falls back to the class name; for
            // example, class Feed without the attribute maps to table Feed.
            if (attrs == null || attrs.Length == 0)
            {
                return t.Name;
            }

            TableAttribute tableattr = (TableAttribute)attrs[0];

            if (tableattr == null || tableattr.TableName == null || tableattr.TableName.Trim() == "")
            {
                return t.Name;
            }
            return tableattr.TableName;
        }
        #endregion

        #region 获取字段的名称
        /// <summary>
        /// 获取字段的名称
        /// </summary>
        /// <param name="p">属性信息</param>
        /// <returns></returns>
        protected string GetFiledName(PropertyInfo p)
        {
            // 如果是主键
            object[] attrs = p.GetCustomAttributes(typeof(PrimaryKeyAttribute), true);        //获取类特性
            PrimaryKeyAttribute filedattr;
            // A PrimaryKeyAttribute decides the column name whenever it is present. With a blank
            // FieldName the property name is used even if a FieldAttribute is also present, so
            // [PrimaryKey(PrimaryKeyType.AutoGenerate)] on Id maps to column Id.
            if (attrs != null && attrs.Length != 0)
            {
                filedattr = (PrimaryKeyAttribute)attrs[0];
                if (filedattr != null)
                {
                    if (filedattr.FieldName == null || filedattr.FieldName.Trim() == "")
                    {
                        return p.Name;
                    }
                    else
                    {
                        return filedattr.FieldName;
                    }
                }
            }

            // 如果有属性特性，则用特性里面的值
            attrs = p.GetCustomAttributes(typeof(FieldAttribute), true);        //获取类特性
            // Without either attribute, the column name is the property name.
            if (attrs == null || attrs.Length == 0)
            {
                return p.Name;
            }

            FieldAttribute fieldattr = (FieldAttribute)attrs[0];

            if (fieldattr != null && fieldattr.FiledName != null && fieldattr.FiledName.Trim() != "")
            {
                return fieldattr.FiledName;
            }
            return p.Name;
        }
        #endregion

        #region 获取对应数据库的别名形式
        /// <summary>
        /// 获取对应数据库的别名形式
        /// </summary>
        /// <param name="strFieldName"></param>
        /// <returns></returns>
        protected string MakeParameterName(string strFieldName)
        {
            // Produces the placeholder that DBHelper binds; for example, column Title becomes
            // @Title.
            return "@" + strFieldName;
        }

        #endregion

        #region 判断属性是否主键
        /// <summary>
        /// 判断属性是否主键
        /// (0 表示普通属性, 1 表示手工主键, 2 表示自动增长型主键)
        /// </summary>
        /// <param name="p"></param>
        /// <returns></returns>
        protected int IsPrimaryKey(PropertyInfo p)
        {

            // 如果是主键
            object[] attrs = p.GetCustomAttributes(typeof(PrimaryKeyAttribute), true);        //获取类特性

            if (attrs == null || attrs.Length == 0)
            {
                return 0;
            }

            PrimaryKeyAttribute filedattr = (PrimaryKeyAttribute)attrs[0];

            if (filedattr == null)
            {
                return 0;
            }

            if (filedattr.KeyType == PrimaryKeyType.Assigned)
            {
                return 1;
            }
            else if (filedattr.KeyType == PrimaryKeyType.AutoGenerate)
            {
                return 2;
            }

            return 1;
        }
        #endregion


        #endregion

    }
}
