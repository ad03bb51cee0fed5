/*
 * Runs SQL against SQLite through static methods that each create a command, pass it to
 * PrepareCommand to open the connection and attach text, type, an optional transaction and
 * parameters, then execute it and clear its parameters. Overloads without a connection argument
 * use the shared connection string, which defaults to a file named rss.dat in the application's
 * base directory and can be replaced through ConnectionString. Those overloads open and dispose
 * their own connection on each call. Overloads that take a connection or transaction use the
 * caller's connection and leave it open. ExecuteReader differs: its connection stays open until
 * the returned reader is closed.
 */
using System;
using System.Data;
using System.Data.SQLite;
using System.IO;


namespace SQLiteSimpleDB
{
    /// <summary>
    /// SQLite 数据库帮助类
    /// </summary>
    public class DBHelper
    {
        //数据库连接字符串
        protected static string connectionString = "Version = 3; Data Source =" + Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "rss.dat");

        /// <summary>
        /// Read by every overload that takes no connection. Each call builds a new SQLiteConnection
        /// from the current value, so a change affects only later calls.
        /// </summary>
        public static string ConnectionString
        {
            get { return DBHelper.connectionString; }
            set { DBHelper.connectionString = value; }
        }

        #region 插入一行 ,返回插入 自动增加ID

        /// <summary>
        /// 插入一行
        /// </summary>
        /// <param name="strSql">SQL</param>
        /// <param name="parm">参数</param>
        /// <returns></returns>
        public static int ExecuteInsert(string strSql, params SQLiteParameter[] parm)
        {
            // The appended SELECT runs on the same connection right after the insert. SQLite's
            // last_insert_rowid() is kept per connection, so the scalar read back is the rowid of
            // the row this statement inserted.
            strSql += ";SELECT last_insert_rowid ()";
            // Both objects are disposed when the block ends, which closes the connection that
            // PrepareCommand opened.
            using (SQLiteCommand cmd = new SQLiteCommand())
            using (SQLiteConnection conn = new SQLiteConnection(connectionString))
            {
                DBHelper.PrepareCommand(cmd, conn, null, CommandType.Text, strSql, parm);
                int val = 0;
                object obj = cmd.ExecuteScalar();
                // A null or DBNull scalar becomes 0, which Simples.Add takes to mean that no new
                // id was returned.
                if (obj == null || Convert.IsDBNull(obj))
                {
                    val = 0;
                }
                else
                {
                    // The rowid is a 64-bit integer, and Convert.ToInt32 throws OverflowException
                    // for values above Int32.MaxValue instead of truncating them.
                    val = Convert.ToInt32(obj);
                }

                // Detaches the caller's parameter objects from this command before the command is
                // disposed.
                cmd.Parameters.Clear();
                return val;
            }

        }

        #endregion

        #region 执行语句 ,并返回影响的行数

        /// <summary>
        /// 执行语句,并返回影响的行数
        /// </summary>
        /// <param name="strSql">SQL</param>
        /// <param name="parm">参数</param>
        /// <returns></returns>
        public static int ExecuteNonQuery(string strSql, params SQLiteParameter[] parm)
        {
            // Uses the ConnectionString property, so the statement runs on a fresh connection that
            // is opened and closed within the call.
            return DBHelper.ExecuteNonQuery(ConnectionString, CommandType.Text, strSql, parm);
        }

        /// <summary>
        /// 执行语句,并返回影响的行数
        /// </summary>
        /// <param name="cmdType">SQL类型</param>
        /// <param name="strSql">SQL</param>
        /// <param name="parm">参数</param>
        /// <returns></returns>
        public static int ExecuteNonQuery(CommandType cmdType, string strSql, params SQLiteParameter[] parm)
        {
            return DBHelper.ExecuteNonQuery(ConnectionString, cmdType, strSql, parm);
        }

        /// <summary>
        /// 执行语句,并返回影响的行数
        /// </summary>
        /// <param name="connectionString">连接字符串</param>
        /// <param name="cmdType">SQL类型</param>
        /// <param name="cmdText">SQL</param>
        /// <param name="commandParameters">参数</param>
        /// <returns></returns>
        public static int ExecuteNonQuery(string connectionString, CommandType cmdType, string cmdText, params SQLiteParameter[] commandParameters)
        {

            // The connectionString parameter shadows the static field, so the connection is built
            // from the argument and not from the shared setting.
            using (SQLiteCommand cmd = new SQLiteCommand())
            using (SQLiteConnection conn = new SQLiteConnection(connectionString))
            {
                DBHelper.PrepareCommand(cmd, conn, null, cmdType, cmdText, commandParameters);
                int val = cmd.ExecuteNonQuery();
                cmd.Parameters.Clear();
                return val;
            }
        }

        /// <summary>
        /// 执行语句,并返回影响的行数
        /// </summary>
        /// <param name="connection">连接</param>
        /// <param name="cmdType">SQL类型</param>
        /// <param name="cmdText">SQL</param>
        /// <param name="commandParameters">参数</param>
        /// <returns></returns>
        public static int ExecuteNonQuery(SQLiteConnection connection, CommandType cmdType, string cmdText, params SQLiteParameter[] commandParameters)
        {

            // Only the command is disposed here. PrepareCommand opens the caller's connection if
            // needed, and that connection stays open for further calls.
            using (SQLiteCommand cmd = new SQLiteCommand())
            {
                DBHelper.PrepareCommand(cmd, connection, null, cmdType, cmdText, commandParameters);
                int val = cmd.ExecuteNonQuery();
                cmd.Parameters.Clear();
                return val;
            }
        }

        /// <summary>
        /// 执行语句,并返回影响的行数
        /// </summary>
        /// <param name="trans">事务</param>
        /// <param name="cmdType">SQL类型</param>
        /// <param name="cmdText">SQL</param>
        /// <param name="commandParameters">参数</param>
        /// <returns></returns>
        public static int ExecuteNonQuery(SQLiteTransaction trans, CommandType cmdType, string cmdText, params SQLiteParameter[] commandParameters)
        {

            using (SQLiteCommand cmd = new SQLiteCommand())
            {
                // The command runs on the transaction's own connection and is enlisted in it, so
                // its effect is kept or discarded with that transaction's commit or rollback.
                DBHelper.PrepareCommand(cmd, trans.Connection, trans, cmdType, cmdText, commandParameters);
                int val = cmd.ExecuteNonQuery();
                cmd.Parameters.Clear();
                return val;
            }
        }

        #endregion

        #region 获取 DataReader

        /// <summary>
        /// 获取 DataReader
        /// </summary>
        /// <param name="strSql">SQL语句</param>
        /// <param name="parm">参数</param>
        /// <returns></returns>
        public static SQLiteDataReader ExecuteReader(string strSql, params SQLiteParameter[] parm)
        {
            return DBHelper.ExecuteReader(ConnectionString, CommandType.Text, strSql, parm);
        }

        /// <summary>
        /// 获取 DataReader
        /// </summary>
        /// <param name="cmdType">SQL类型</param>
        /// <param name="strSql">SQL语句</param>
        /// <param name="parm">参数</param>
        /// <returns></returns>
        public static SQLiteDataReader ExecuteReader(CommandType cmdType, string strSql, params SQLiteParameter[] parm)
        {
            return DBHelper.ExecuteReader(ConnectionString, cmdType, strSql, parm);
        }

        /// <summary>
        /// 获取 DataReader
        /// </summary>
        /// <param name="connectionString">连接字符串</param>
        /// <param name="cmdType">SQL类型</param>
        /// <param name="cmdText">SQL语句</param>
        /// <param name="commandParameters">参数</param>
        /// <returns></returns>
        public static SQLiteDataReader ExecuteReader(string connectionString, CommandType cmdType, string cmdText, params SQLiteParameter[] commandParameters)
        {
            // Neither object is in a using block, because the connection must outlive this method
            // while the returned reader reads from it.
            SQLiteCommand cmd = new SQLiteCommand();
            SQLiteConnection conn = new SQLiteConnection(connectionString);

            // 在这里使用 try/catch 处理是因为如果方法出现异常，则 SQLiteDataReader 就不存在，
            //CommandBehavior.CloseConnection 的语句就不会执行，触发的异常由 catch 捕获。
            //关闭数据库连接，并通过 throw 再次引发捕捉到的异常。
            try
            {
                DBHelper.PrepareCommand(cmd, conn, null, cmdType, cmdText, commandParameters);
                // CommandBehavior.CloseConnection makes closing the returned reader also close
                // conn. The caller therefore owns the reader and must close or dispose it to
                // release the connection.
                SQLiteDataReader reader = cmd.ExecuteReader(CommandBehavior.CloseConnection);
                cmd.Parameters.Clear();
                return reader;
            }
            catch
            {
                conn.Close();
                throw;
            }

        }
        #endregion

        #region 获取一个值的第一行第一列

        /// <summary>
        /// 获取结果集中的第一行的第一列
        /// </summary>
        /// <param name="cmdText">SQL语句</param>
        /// <param name="commandParameters">参数</param>
        /// <returns></returns>
        public static object ExecuteScalar(string cmdText, params SQLiteParameter[] commandParameters)
        {
            // Passes the static field directly instead of the ConnectionString property; both hold
            // the same value.
            return DBHelper.ExecuteScalar(connectionString, CommandType.Text, cmdText, commandParameters);
        }

        /// <summary>
        /// 获取结果集中的第一行的第一列
        /// </summary>
        /// <param name="cmdType">SQL类型</param>
        /// <param name="cmdText">SQL语句</param>
        /// <param name="commandParameters">参数</param>
        /// <returns></returns>
        public static object ExecuteScalar(CommandType cmdType, string cmdText, params SQLiteParameter[] commandParameters)
        {
            return DBHelper.ExecuteScalar(connectionString, cmdType, cmdText, commandParameters);
        }

        /// <summary>
        /// 获取结果集中的第一行的第一列
        /// </summary>
        /// <param name="connectionString">连接字符串</param>
        /// <param name="cmdType">SQL类型</param>
        /// <param name="cmdText">SQL语句</param>
        /// <param name="commandParameters">参数</param>
        /// <returns></returns>
        public static object ExecuteScalar(string connectionString, CommandType cmdType, string cmdText, params SQLiteParameter[] commandParameters)
        {
            using (SQLiteCommand cmd = new SQLiteCommand())
            using (SQLiteConnection conn = new SQLiteConnection(connectionString))
            {
                PrepareCommand(cmd, conn, null, cmdType, cmdText, commandParameters);
                // Returns null when the query returns no rows, and DBNull.Value when the first
                // column of the first row is NULL, so callers must handle both.
                object val = cmd.ExecuteScalar();
                cmd.Parameters.Clear();
                return val;
            }
        }

        /// <summary>
        /// 获取结果集中的第一行的第一列
        /// </summary>
        /// <param name="connection">连接</param>
        /// <param name="cmdType">SQL类型</param>
        /// <param name="cmdText">SQL语句</param>
        /// <param name="commandParameters">参数</param>
        /// <returns></returns>
        public static object ExecuteScalar(SQLiteConnection connection, CommandType cmdType, string cmdText, params SQLiteParameter[] commandParameters)
        {

            // As in the connection overload of ExecuteNonQuery, the caller's connection is left
            // open after the call.
            using (SQLiteCommand cmd = new SQLiteCommand())
            {
                PrepareCommand(cmd, connection, null, cmdType, cmdText, commandParameters);
                object val = cmd.ExecuteScalar();
                cmd.Parameters.Clear();
                return val;
            }

        }
        #endregion

        #region 执行并获取DataSet

        /// <summary>
        /// 执行并获取DataSet
        /// </summary>
        /// <param name="strSql">SQL语句</param>
        /// <param name="parm">参数</param>
        /// <returns></returns>
        public static DataSet ExecuteDataset(string strSql, params SQLiteParameter[] parm)
        {
            return ExecuteDataset(ConnectionString, CommandType.Text, strSql, parm);
        }

        /// <summary>
        /// 执行并获取DataSet
        /// </summary>
        /// <param name="cmdType">SQL类型</param>
        /// <param name="strSql">SQL语句</param>
        /// <param name="parm">参数</param>
        /// <returns></returns>
        public static DataSet ExecuteDataset(CommandType cmdType, string strSql, params SQLiteParameter[] parm)
        {
            return ExecuteDataset(ConnectionString, cmdType, strSql, parm);
        }

        /// <summary>
        /// 执行并获取DataSet
        /// </summary>
        /// <param name="connectionString">连接字符串</param>
        /// <param name="cmdType">SQL类型</param>
        /// <param name="cmdText">SQL语句</param>
        /// <param name="commandParameters">参数</param>
        /// <returns></returns>
        public static DataSet ExecuteDataset(string connectionString, CommandType cmdType, string cmdText, params SQLiteParameter[] commandParameters)
        {
            using (SQLiteCommand cmd = new SQLiteCommand())
            using (SQLiteConnection connection = new SQLiteConnection(connectionString))
            {
                DBHelper.PrepareCommand(cmd, connection, null, cmdType, cmdText, commandParameters);
                DataSet val = new DataSet();
                SQLiteDataAdapter dadapter = new SQLiteDataAdapter(cmd);
                // Fill adds one DataTable for each result set the SQL returns. The connection is
                // already open at this point, so Fill leaves it open until the using block
                // disposes it.
                dadapter.Fill(val);
                cmd.Parameters.Clear();
                return val;
            }
        }


        /// <summary>
        /// 执行并获取DataSet
        /// </summary>
        /// <param name="connection"> 连接 </param>
        /// <param name="cmdType">SQL类型</param>
        /// <param name="cmdText">SQL语句</param>
        /// <param name="commandParameters">参数</param>
        /// <returns></returns>
        public static DataSet ExecuteDataset(SQLiteConnection connection, CommandType cmdType, string cmdText, params SQLiteParameter[] commandParameters)
        {

            // Only the command is disposed, so the caller's connection stays open after the fill.
            using (SQLiteCommand cmd = new SQLiteCommand())
            {
                DBHelper.PrepareCommand(cmd, connection, null, cmdType, cmdText, commandParameters);
                SQLiteDataAdapter dadapter = new SQLiteDataAdapter(cmd);
                DataSet val = new DataSet();
                dadapter.Fill(val);
                return val;
            }

        }
        #endregion

        #region 私有方法

        /// <summary>
        /// 准备执行
        /// </summary>
        private static void PrepareCommand(SQLiteCommand cmd, SQLiteConnection conn, SQLiteTransaction trans, CommandType cmdType, string cmdText, SQLiteParameter[] cmdParms)
        {

            // Opens the connection only when it is not already Open, so a connection the caller
            // passes in again is not reopened.
            if (conn.State != ConnectionState.Open)
            {
                conn.Open();
            }
            cmd.Connection = conn;
            cmd.CommandText = cmdText;

            // Without a transaction the command runs in SQLite's autocommit mode, where each
            // statement is committed on its own.
            if (trans != null)
            {
                cmd.Transaction = trans;
            }

            cmd.CommandType = cmdType;

            // A null array is accepted and adds nothing. Parameters are added in array order and
            // bound by the names used in cmdText, such as @Name.
            if (cmdParms != null)
            {
                foreach (SQLiteParameter p in cmdParms)
                {
                    cmd.Parameters.Add(p);
                }
            }
        }

        #endregion


    }
}
