// 替代品（stub）：产品的服务器不在本仓库中，这里是按客户端调用写成的可运行的替代服务。
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SQLite;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;

namespace FenrotiaServer
{
    /// <summary>
    /// 服务器数据库（SQLite 文件，System.Data.SQLite + 加密的本机库）。每次调用打开一个新连接，写操作串行进行。
    /// SQL 中的值一律用参数：args 是匿名对象或字典，成员名即参数名，如
    /// <c>Db.List&lt;user&gt;("SELECT * FROM users WHERE UserLogin=@UserLogin", new { UserLogin = login })</c>。
    /// 查询结果按列名（不分大小写）填入同名的公有属性或字段，类型自动转换。
    /// </summary>
    public static class Db
    {
        private static string connectionString;
        private static readonly object writeLock = new object();

        /// <summary>
        /// 数据库文件的完整路径
        /// </summary>
        public static string DbFile { get; private set; }

        /// <summary>
        /// 打开（首次运行时创建）数据库。新库先设密码（password 为空则不加密），再依次执行 schema.sql 与 seed.sql。
        /// </summary>
        public static void Initialize(string dataFolder, string password, string schemaFile, string seedFile)
        {
            Directory.CreateDirectory(dataFolder);
            DbFile = Path.Combine(dataFolder, "fenrotia.db");
            bool isNew = !File.Exists(DbFile);

            SQLiteConnectionStringBuilder builder = new SQLiteConnectionStringBuilder();
            builder.DataSource = DbFile;
            builder.Pooling = false;
            if (isNew)
            {
                SQLiteConnection.CreateFile(DbFile);
                if (!string.IsNullOrEmpty(password))
                {
                    using (SQLiteConnection conn = new SQLiteConnection(builder.ConnectionString))
                    {
                        conn.Open();
                        conn.ChangePassword(password);
                    }
                }
            }
            if (!string.IsNullOrEmpty(password))
            {
                builder.Password = password;
            }
            connectionString = builder.ConnectionString;

            if (isNew)
            {
                try
                {
                    RunScript(File.ReadAllText(schemaFile));
                    RunScript(File.ReadAllText(seedFile));
                }
                catch
                {
                    // 建库失败时不留下半成品，下次启动重新创建
                    SQLiteConnection.ClearAllPools();
                    File.Delete(DbFile);
                    throw;
                }
                Console.Error.WriteLine("数据库已创建：" + DbFile);
            }
            else
            {
                // 已有的库：确认能打开（密码正确）
                Scalar("SELECT count(*) FROM sqlite_master");
            }
        }

        /// <summary>
        /// 在一个事务中执行一段 SQL 脚本（可含多条语句）
        /// </summary>
        public static void RunScript(string sql)
        {
            InTransaction(s => s.Execute(sql));
        }

        /// <summary>
        /// 打开一个新连接
        /// </summary>
        public static SQLiteConnection Open()
        {
            if (connectionString == null)
                throw new InvalidOperationException("数据库尚未初始化");
            SQLiteConnection conn = new SQLiteConnection(connectionString);
            conn.Open();
            using (SQLiteCommand cmd = new SQLiteCommand("PRAGMA busy_timeout = 30000;", conn))
            {
                cmd.ExecuteNonQuery();
            }
            return conn;
        }

        #region 单条调用（各自一个连接）

        public static DataTable Table(string sql, object args = null)
        {
            using (DbSession s = new DbSession(false)) { return s.Table(sql, args); }
        }

        public static List<T> List<T>(string sql, object args = null) where T : new()
        {
            using (DbSession s = new DbSession(false)) { return s.List<T>(sql, args); }
        }

        /// <summary>
        /// 第一行，没有时为 null（值类型为默认值）
        /// </summary>
        public static T First<T>(string sql, object args = null) where T : new()
        {
            using (DbSession s = new DbSession(false)) { return s.First<T>(sql, args); }
        }

        public static object Scalar(string sql, object args = null)
        {
            using (DbSession s = new DbSession(false)) { return s.Scalar(sql, args); }
        }

        /// <summary>
        /// 第一行第一列转成字符串，没有时为 null
        /// </summary>
        public static string ScalarString(string sql, object args = null)
        {
            using (DbSession s = new DbSession(false)) { return s.ScalarString(sql, args); }
        }

        public static long ScalarLong(string sql, object args = null)
        {
            using (DbSession s = new DbSession(false)) { return s.ScalarLong(sql, args); }
        }

        /// <summary>
        /// 执行写语句，返回受影响的行数
        /// </summary>
        public static int Execute(string sql, object args = null)
        {
            lock (writeLock)
            {
                using (DbSession s = new DbSession(false)) { return s.Execute(sql, args); }
            }
        }

        /// <summary>
        /// 在一个事务中执行多条语句：body 正常返回则提交，抛出异常则回滚
        /// </summary>
        public static void InTransaction(Action<DbSession> body)
        {
            InTransaction<object>(s => { body(s); return null; });
        }

        public static T InTransaction<T>(Func<DbSession, T> body)
        {
            lock (writeLock)
            {
                using (DbSession s = new DbSession(true))
                {
                    T result = body(s);
                    s.Commit();
                    return result;
                }
            }
        }

        /// <summary>
        /// 分页查询：maxQueryNum 每页条数（&lt;=0 为全部），pageIndex 从 1 开始（-1 为最后一页）。
        /// 返回该页的行；pageCount、dataCount 为总页数与总条数，同时写入 T 的 PageCount、DateCount 属性（如有）。
        /// sql 不要带 LIMIT。
        /// </summary>
        public static List<T> Page<T>(string sql, object args, int maxQueryNum, int pageIndex, out int pageCount, out int dataCount) where T : new()
        {
            using (DbSession s = new DbSession(false)) { return s.Page<T>(sql, args, maxQueryNum, pageIndex, out pageCount, out dataCount); }
        }

        /// <summary>
        /// 内存中的分页，规则与 Page 相同：返回 all 的一页，写入每行的 PageCount、DateCount（如有）
        /// </summary>
        public static List<T> PageOf<T>(List<T> all, int maxQueryNum, int pageIndex)
        {
            int pageCount = PageCount(all.Count, maxQueryNum, ref pageIndex);
            List<T> list = maxQueryNum <= 0 ? all : all.Skip((pageIndex - 1) * maxQueryNum).Take(maxQueryNum).ToList();
            SetPageInfo(list, pageCount, all.Count);
            return list;
        }

        /// <summary>
        /// 总页数（maxQueryNum &lt;= 0 为一页，没有数据时为 0）；pageIndex 为 -1 或超出时改为最后一页，小于 1 时为 1
        /// </summary>
        internal static int PageCount(int dataCount, int maxQueryNum, ref int pageIndex)
        {
            if (maxQueryNum <= 0)
                return dataCount == 0 ? 0 : 1;
            int pageCount = (dataCount + maxQueryNum - 1) / maxQueryNum;
            if (pageIndex == -1 || pageIndex > pageCount)
                pageIndex = pageCount;
            if (pageIndex < 1)
                pageIndex = 1;
            return pageCount;
        }

        /// <summary>
        /// 写入每行的 PageCount、DateCount 属性（如有）
        /// </summary>
        internal static void SetPageInfo<T>(List<T> list, int pageCount, int dataCount)
        {
            PropertyInfo pc = typeof(T).GetProperty("PageCount");
            PropertyInfo dc = typeof(T).GetProperty("DateCount");
            foreach (T item in list)
            {
                if (pc != null && pc.CanWrite)
                    pc.SetValue(item, Db.Convert(pageCount, pc.PropertyType), null);
                if (dc != null && dc.CanWrite)
                    dc.SetValue(item, Db.Convert(dataCount, dc.PropertyType), null);
            }
        }

        public static bool TableExists(string tableName)
        {
            return ScalarLong("SELECT count(*) FROM sqlite_master WHERE type='table' AND name=@name", new { name = tableName }) > 0;
        }

        #endregion

        #region 参数与映射

        /// <summary>
        /// 把 args（匿名对象、字典）变成命令参数
        /// </summary>
        internal static void AddParameters(SQLiteCommand cmd, object args)
        {
            if (args == null)
                return;
            IDictionary dict = args as IDictionary;
            if (dict != null)
            {
                foreach (DictionaryEntry entry in dict)
                {
                    AddParameter(cmd, entry.Key.ToString(), entry.Value);
                }
                return;
            }
            foreach (PropertyInfo p in args.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance))
            {
                AddParameter(cmd, p.Name, p.GetValue(args, null));
            }
        }

        private static void AddParameter(SQLiteCommand cmd, string name, object value)
        {
            if (!name.StartsWith("@") && !name.StartsWith(":") && !name.StartsWith("$"))
                name = "@" + name;
            if (value is bool)
                value = ((bool)value) ? 1 : 0;
            cmd.Parameters.AddWithValue(name, value ?? DBNull.Value);
        }

        /// <summary>
        /// 把一行按列名填入 T 的同名属性/字段
        /// </summary>
        internal static T Map<T>(DataRow row) where T : new()
        {
            T item = new T();
            Type type = typeof(T);
            foreach (DataColumn col in row.Table.Columns)
            {
                object raw = row[col];
                PropertyInfo p = type.GetProperty(col.ColumnName, BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase);
                if (p != null && p.CanWrite)
                {
                    p.SetValue(item, Convert(raw, p.PropertyType), null);
                    continue;
                }
                FieldInfo f = type.GetField(col.ColumnName, BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase);
                if (f != null)
                {
                    f.SetValue(item, Convert(raw, f.FieldType));
                }
            }
            return item;
        }

        /// <summary>
        /// 数据库值转成目标类型：DBNull 为 null/默认值；bool 接受 1/0、"是"/"否"、"True"/"False"
        /// </summary>
        public static object Convert(object raw, Type target)
        {
            Type underlying = Nullable.GetUnderlyingType(target) ?? target;
            if (raw == null || raw is DBNull)
            {
                return target.IsValueType && Nullable.GetUnderlyingType(target) == null ? Activator.CreateInstance(target) : null;
            }
            if (underlying.IsInstanceOfType(raw))
                return raw;
            if (underlying == typeof(string))
            {
                // Unlike System.Convert.ToString, which formats a DateTime by culture, a date here
                // always becomes fixed yyyy-MM-dd HH:mm:ss text.
                if (raw is DateTime)
                    return ((DateTime)raw).ToString("yyyy-MM-dd HH:mm:ss");
                // System.Convert.ToString gives only the type name for a byte array; here the
                // bytes are decoded as UTF-8 text instead.
                if (raw is byte[])
                    return System.Text.Encoding.UTF8.GetString((byte[])raw);
                return System.Convert.ToString(raw, CultureInfo.InvariantCulture);
            }
            if (underlying == typeof(bool))
            {
                // System.Convert.ChangeType turns only "True"/"False" text into a bool, throws on
                // other text and maps any nonzero number to true. Here only 1, 是 or true in any
                // case give true, and every other value gives false without throwing; for example,
                // the integer 2 becomes "2" and so false.
                string s = System.Convert.ToString(raw, CultureInfo.InvariantCulture).Trim();
                return s == "1" || s == "是" || string.Equals(s, "true", StringComparison.OrdinalIgnoreCase);
            }
            // System.Convert.ChangeType cannot produce an enum and throws InvalidCastException.
            // Here the value's text is parsed as a member name or a number, and unknown text
            // throws from Enum.Parse.
            if (underlying.IsEnum)
                return Enum.Parse(underlying, raw.ToString());
            if (underlying == typeof(DateTime))
                return DateTime.Parse(raw.ToString(), CultureInfo.InvariantCulture);
            string text = raw as string;
            // System.Convert.ChangeType throws FormatException on blank text for a number. Here
            // empty or all-space text gives null for a nullable target and the type's default,
            // such as 0, otherwise.
            if (text != null && text.Trim() == "")
                return Nullable.GetUnderlyingType(target) != null ? null : Activator.CreateInstance(underlying);
            return System.Convert.ChangeType(raw, underlying, CultureInfo.InvariantCulture);
        }

        #endregion
    }

    /// <summary>
    /// 一个连接（可带事务）上的一组操作；Db.InTransaction 把它交给调用者。
    /// </summary>
    public sealed class DbSession : IDisposable
    {
        private readonly SQLiteConnection conn;
        private SQLiteTransaction tran;

        internal DbSession(bool withTransaction)
        {
            conn = Db.Open();
            if (withTransaction)
                tran = conn.BeginTransaction();
        }

        public SQLiteConnection Connection { get { return conn; } }

        private SQLiteCommand Command(string sql, object args)
        {
            SQLiteCommand cmd = new SQLiteCommand(sql, conn);
            if (tran != null)
                cmd.Transaction = tran;
            Db.AddParameters(cmd, args);
            return cmd;
        }

        public DataTable Table(string sql, object args = null)
        {
            using (SQLiteCommand cmd = Command(sql, args))
            using (SQLiteDataReader reader = cmd.ExecuteReader())
            {
                DataTable table = new DataTable();
                // 不用 DataTable.Load 的约束推断（SQLite 的列类型可能与值不一致），逐行按值读取
                for (int i = 0; i < reader.FieldCount; i++)
                {
                    string name = reader.GetName(i);
                    string unique = name;
                    int n = 1;
                    while (table.Columns.Contains(unique))
                        unique = name + (n++);
                    table.Columns.Add(unique, typeof(object));
                }
                while (reader.Read())
                {
                    object[] values = new object[reader.FieldCount];
                    reader.GetValues(values);
                    table.Rows.Add(values);
                }
                return table;
            }
        }

        public List<T> List<T>(string sql, object args = null) where T : new()
        {
            List<T> list = new List<T>();
            foreach (DataRow row in Table(sql, args).Rows)
            {
                list.Add(Db.Map<T>(row));
            }
            return list;
        }

        public T First<T>(string sql, object args = null) where T : new()
        {
            DataTable table = Table(sql, args);
            return table.Rows.Count == 0 ? default(T) : Db.Map<T>(table.Rows[0]);
        }

        public object Scalar(string sql, object args = null)
        {
            using (SQLiteCommand cmd = Command(sql, args))
            {
                return cmd.ExecuteScalar();
            }
        }

        public string ScalarString(string sql, object args = null)
        {
            object value = Scalar(sql, args);
            return value == null || value is DBNull ? null : (string)Db.Convert(value, typeof(string));
        }

        public long ScalarLong(string sql, object args = null)
        {
            object value = Scalar(sql, args);
            return value == null || value is DBNull ? 0 : System.Convert.ToInt64(value, CultureInfo.InvariantCulture);
        }

        public int Execute(string sql, object args = null)
        {
            using (SQLiteCommand cmd = Command(sql, args))
            {
                return cmd.ExecuteNonQuery();
            }
        }

        public List<T> Page<T>(string sql, object args, int maxQueryNum, int pageIndex, out int pageCount, out int dataCount) where T : new()
        {
            dataCount = (int)ScalarLong("SELECT count(*) FROM (" + sql + ")", args);
            pageCount = Db.PageCount(dataCount, maxQueryNum, ref pageIndex);
            List<T> list;
            if (maxQueryNum <= 0)
            {
                list = List<T>(sql, args);
            }
            else
            {
                Dictionary<string, object> all = ToDictionary(args);
                all["__limit"] = maxQueryNum;
                all["__offset"] = (pageIndex - 1) * maxQueryNum;
                list = List<T>("SELECT * FROM (" + sql + ") LIMIT @__limit OFFSET @__offset", all);
            }
            Db.SetPageInfo(list, pageCount, dataCount);
            return list;
        }

        private static Dictionary<string, object> ToDictionary(object args)
        {
            Dictionary<string, object> result = new Dictionary<string, object>();
            if (args == null)
                return result;
            IDictionary dict = args as IDictionary;
            if (dict != null)
            {
                foreach (DictionaryEntry e in dict)
                    result[e.Key.ToString()] = e.Value;
                return result;
            }
            foreach (PropertyInfo p in args.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance))
                result[p.Name] = p.GetValue(args, null);
            return result;
        }

        internal void Commit()
        {
            if (tran != null)
            {
                tran.Commit();
                tran.Dispose();
                tran = null;
            }
        }

        public void Dispose()
        {
            if (tran != null)
            {
                try { tran.Rollback(); } catch { }
                tran.Dispose();
                tran = null;
            }
            conn.Dispose();
        }
    }
}
