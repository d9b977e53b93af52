/*
 * Static helpers that open a new password-protected SQLite connection for each call, run one
 * statement or one batch, and dispose the connection. CreateDBFile creates the file or sets its
 * password, and it must run before other calls, because every later connection supplies that
 * password through CreateConnectionString. ExecuteNonQuery and ExecuteNonQueryList run inside a
 * transaction and turn any failure into a rollback with a result of 0. ExecuteScalar,
 * GetDataTable, GetDataTable1, CreateTable and ExecuteDB use no explicit transaction and let
 * exceptions reach the caller. Every connection is opened through OpenConnection.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.IO;
using System.Threading;


namespace Fenrotia
{
    public class SQLiteHelper
    {

        /// <summary>
        /// 打开连接。Mono 的 WCF 客户端调用之后，调用线程上会留下一个已完成的环境事务（TransactionScope），
        /// SQLiteConnection.Open 读取 Transaction.Current 时因此抛出异常；本地库不参与任何事务，
        /// 所以连接在一个没有环境事务的新线程上打开，之后的命令仍在调用线程上执行。
        /// </summary>
        private static void OpenConnection(SQLiteConnection conn)
        {
            // Captured by the lambda because an exception thrown on the worker thread would not
            // reach the caller. Join makes the caller wait until the connection is open or the
            // error is known.
            Exception error = null;
            Thread thread = new Thread(() =>
            {
                try
                {
                    conn.Open();
                }
                catch (Exception ex)
                {
                    error = ex;
                }
            });
            thread.Start();
            thread.Join();
            if (error != null)
            {
                throw error;
            }
        }

        /// <summary>
        /// 创建数据库文件
        /// </summary>
        public static void CreateDBFile(string dbPath)
        {
            string dbFile = dbPath;
            // A new file is opened without a password and then encrypted by ChangePassword. An
            // existing file is opened with the password and then set to that same value. If an
            // existing file has a different password, opening it throws out of this method.
            if (!File.Exists(dbFile))
            {
                SQLiteConnection.CreateFile(dbFile);

                using (SQLiteConnection connection = new SQLiteConnection("Data Source=" + dbFile))
                {
                    OpenConnection(connection);
                    //设置密码  
                    connection.ChangePassword("YOUR_DB_PASSWORD");
                    connection.Close();
                }
            }
            else
            {
                using (SQLiteConnection connection = new SQLiteConnection(CreateConnectionString(dbFile)))
                {
                    OpenConnection(connection);
                    //设置密码  
                    connection.ChangePassword("YOUR_DB_PASSWORD");
                    connection.Close();
                }
            }
        }

        /// <summary>
        /// Produces a connection string carrying both Data Source and Password, so every helper
        /// opens the file with the password CreateDBFile set.
        /// </summary>
        private static string CreateConnectionString(string dbPath)
        {
            SQLiteConnectionStringBuilder connectionString = new SQLiteConnectionStringBuilder();
            connectionString.DataSource = dbPath;
            connectionString.Password = "YOUR_DB_PASSWORD";
            return connectionString.ToString();
        }

        /// <summary>
        /// Maps null to DBNull.Value for use as a parameter value.
        /// </summary>
        public static object ToDbValue(object value)
        {
            if (value == null)
                return DBNull.Value;
            else
                return value;
        }
        /// <summary>
        /// Maps DBNull.Value back to null, for example on a value returned by ExecuteScalar or read
        /// from a DataTable cell.
        /// </summary>
        public static object FromDbValue(object value)
        {
            if (value == DBNull.Value)
                return null;
            else
                return value;
        }

        public static int ExecuteNonQuery(string dbPath, string sqlString, params SQLiteParameter[] parameters)
        {
            string connectionString = CreateConnectionString(dbPath);
            using (SQLiteConnection conn = new SQLiteConnection(connectionString))
            {
                OpenConnection(conn);
                // Wrapping the single command in a transaction means a failure leaves the file
                // unchanged.
                using (SQLiteTransaction tran = conn.BeginTransaction())
                {
                    try
                    {
                        int res = 0;
                        using (var cmd = conn.CreateCommand())
                        {
                            cmd.CommandText = sqlString;
                            // Passing null explicitly skips parameters. Calling with no arguments
                            // gives an empty array.
                            if (parameters != null)
                            {
                                cmd.Parameters.AddRange(parameters);
                            }
                            res = cmd.ExecuteNonQuery();
                        }
                        tran.Commit();//提交  
                        return res;
                    }
                    catch (Exception)
                    {
                        tran.Rollback();//回滚
                        // A failure reports 0, the same value a statement that matched no rows
                        // returns.
                        return 0;
                    }
                }
            }

        }

        /// <summary>
        /// Runs the same SQL once per item, using that item's parameters, all in one transaction.
        /// For example, three items that each update one row return 3. If any item fails, the
        /// earlier items are rolled back too and the result is 0. An empty list commits nothing and
        /// returns 0.
        /// </summary>
        public static int ExecuteNonQueryList(string dbPath, string sqlString, List<ResultCollection> list)
        {
            string connectionString = CreateConnectionString(dbPath);
            using (SQLiteConnection conn = new SQLiteConnection(connectionString))
            {
                OpenConnection(conn);
                int res = 0;
                using (SQLiteTransaction tran = conn.BeginTransaction())
                {
                    try
                    {
                        using (var cmd = conn.CreateCommand())
                        {
                            cmd.CommandText = sqlString;
                            foreach (var items in list)
                            {
                                cmd.Parameters.AddRange(items.parameters);
                                int k = cmd.ExecuteNonQuery();
                                res += k;
                                // Clearing is needed because the next AddRange adds to the same
                                // command; without it the previous item's parameters would remain
                                // alongside the new ones.
                                cmd.Parameters.Clear();
                            }
                        }
                        tran.Commit();//提交  
                        return res;
                    }
                    catch (Exception)
                    {
                        tran.Rollback();//回滚
                        return 0;
                    }
                }
            }
        }

        /// <summary>
        /// Returns the first column of the first row, or null when the query yields no rows. It
        /// runs without a transaction, and errors propagate.
        /// </summary>
        public static object ExecuteScalar(string dbPath, string sqlString, params SQLiteParameter[] parameters)
        {
            string connectionString = CreateConnectionString(dbPath);
            using (SQLiteConnection conn = new SQLiteConnection(connectionString))
            {
                OpenConnection(conn);
                using (var cmd = conn.CreateCommand())
                {
                    cmd.CommandText = sqlString;
                    foreach (var item in parameters)
                    {
                        cmd.Parameters.Add(item);
                    }
                    return cmd.ExecuteScalar();//一条语句
                }
            }

        }

        public static DataTable GetDataTable(string dbPath, string sqlString, params SQLiteParameter[] parameters)
        {
            string connectionString = CreateConnectionString(dbPath);
            using (SQLiteConnection conn = new SQLiteConnection(connectionString))
            {
                OpenConnection(conn);
                using (var cmd = conn.CreateCommand())
                {
                    cmd.CommandText = sqlString;
                    foreach (var item in parameters)
                    {
                        cmd.Parameters.Add(item);
                    }
                    DataSet ds = new DataSet();
                    SQLiteDataAdapter da = new SQLiteDataAdapter(cmd);
                    da.Fill(ds);//填充数据集
                    return ds.Tables[0];
                }
            }
        }
        /// <summary>
        /// Same as GetDataTable but takes no parameters, so any values must already be in
        /// sqlString.
        /// </summary>
        public static DataTable GetDataTable1(string dbPath,  string sqlString)
        {
            string connectionString = CreateConnectionString(dbPath);
            using (SQLiteConnection conn = new SQLiteConnection(connectionString))
            {
                OpenConnection(conn);
                using (var cmd = conn.CreateCommand())
                {
                    cmd.CommandText = sqlString;
                   
                    DataSet ds = new DataSet();
                    SQLiteDataAdapter da = new SQLiteDataAdapter(cmd);
                    da.Fill(ds);//填充数据集
                    return ds.Tables[0];
                }
            }
        }

        /// <summary>
        /// 创建表
        /// </summary>
        public static void CreateTable(string dbPath, string sqlString)
        {
            // Runs the DDL with no transaction and no result; errors propagate to the caller.
            string connectionString = CreateConnectionString(dbPath);
            using (SQLiteConnection cnn = new SQLiteConnection(connectionString))
            {
                OpenConnection(cnn);
                using (var cmd = cnn.CreateCommand())
                {
                    cmd.CommandText = sqlString;
                    cmd.Connection = cnn;
                    cmd.ExecuteNonQuery();
                }
                cnn.Close();
            }
        }

        /// <summary>
        /// 插入与更新数据
        /// </summary>
        public static void ExecuteDB(string dbPath, string sqlString)
        {
            // Like CreateTable, it discards the affected-row count and lets failures propagate,
            // unlike ExecuteNonQuery.
            string connectionString = CreateConnectionString(dbPath);
            using (SQLiteConnection cnn = new SQLiteConnection(connectionString))
            {
                OpenConnection(cnn);
                using (var cmd = cnn.CreateCommand())
                {
                    cmd.CommandText = sqlString;
                    cmd.Connection = cnn;
                    cmd.ExecuteNonQuery();
                }
                cnn.Close();
            }
        }

        /// <summary>
        /// 批量sql处理类
        /// </summary>
        public class ResultCollection
        {

            /// <summary>
            /// 参数
            /// </summary>
            public SQLiteParameter[] parameters { get; set; }
        }
    }
}
