/*
 * Wraps SQLite access: each Execute method opens its own connection for one statement unless the
 * calling thread has begun a transaction, in which case the statement runs on that transaction's
 * shared connection. PrepareCommand makes that choice and maps REAL columns to Decimal on each
 * connection it opens. The static constructor runs once before first use, registering the
 * CHARINDEX and LEN SQL functions, building the connection string and creating the database from a
 * script when the file is absent.
 */
using System;
using System.Configuration;
using System.Data;
using System.Data.SQLite;
using System.IO;

namespace TortaVo.Common.Function
{
    /// <summary>
    /// 数据库访问 (SQLite)
    /// </summary>
    public static class SqlHelper
    {
        private static readonly string connectionString;

        //BeginTransaction 之后, 本线程的语句都走这一连接与事务, 直到 CommitTransaction 或 RollbackTransaction
        [ThreadStatic]
        private static SQLiteTransaction transaction;

        static SqlHelper()
        {
            SQLiteFunction.RegisterFunction(typeof(CharIndex));
            SQLiteFunction.RegisterFunction(typeof(Len));

            //连接字符串: App.config 的 TortaVo, 相对路径以程序目录为准
            SQLiteConnectionStringBuilder builder = new SQLiteConnectionStringBuilder(ConfigurationManager.ConnectionStrings["TortaVo"].ConnectionString);
            // Path.Combine returns the second path unchanged when it is absolute, so only a
            // relative file name is resolved against the program directory.
            builder.DataSource = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, builder.DataSource);
            //金额列 (REAL) 按连接上的类型映射读成 Decimal
            builder.Flags |= SQLiteConnectionFlags.UseConnectionTypes;
            connectionString = builder.ConnectionString;

            //数据库不存在时, 用 TortaVo.sql 建表并写入初始数据
            if (!File.Exists(builder.DataSource))
            {
                // The whole script runs as one command text; a failure here, or a missing script
                // file, makes the type initializer throw, and every later SqlHelper call then
                // throws TypeInitializationException.
                using (SQLiteConnection conn = new SQLiteConnection(connectionString))
                using (SQLiteCommand cmd = new SQLiteCommand(File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "TortaVo.sql")), conn))
                {
                    conn.Open();
                    cmd.ExecuteNonQuery();
                }
            }
        }

        private static SQLiteCommand PrepareCommand(SQLiteConnection conn, CommandType cmdType, string cmdText, SQLiteParameter[] parms)
        {
            // Inside a transaction the command is bound to the transaction's connection and the
            // caller's conn is never opened.
            SQLiteCommand cmd = new SQLiteCommand(cmdText, transaction == null ? conn : transaction.Connection);
            cmd.CommandType = cmdType;
            if (parms != null)
            {
                foreach (SQLiteParameter parm in parms)
                {
                    cmd.Parameters.Add(parm);
                }
            }
            // Only a connection opened here gets the REAL-to-Decimal mapping; the transaction
            // connection received it in BeginTransaction.
            if (transaction == null)
            {
                conn.Open();
                conn.AddTypeMapping("REAL", DbType.Decimal, false);
            }
            return cmd;
        }

        /// <summary>
        /// 开始事务: 其后的语句要么在 CommitTransaction 时一起生效, 要么在 RollbackTransaction 时一起撤销
        /// </summary>
        public static void BeginTransaction()
        {
            SQLiteConnection conn = new SQLiteConnection(connectionString);
            conn.Open();
            conn.AddTypeMapping("REAL", DbType.Decimal, false);
            transaction = conn.BeginTransaction();
        }

        /// <summary>
        /// Requires a transaction begun on the calling thread; the connection is captured before
        /// the field is cleared, and clearing it sends later statements back to per-call
        /// connections.
        /// </summary>
        public static void CommitTransaction()
        {
            SQLiteConnection conn = transaction.Connection;
            transaction.Commit();
            transaction = null;
            conn.Close();
        }

        /// <summary>
        /// 撤销未提交的事务; 没有事务时什么也不做
        /// </summary>
        public static void RollbackTransaction()
        {
            if (transaction == null)
            {
                return;
            }
            SQLiteConnection conn = transaction.Connection;
            transaction.Rollback();
            transaction = null;
            conn.Close();
        }

        public static int ExecuteNonQuery(CommandType cmdType, string cmdText, params SQLiteParameter[] parms)
        {
            using (SQLiteConnection conn = new SQLiteConnection(connectionString))
            using (SQLiteCommand cmd = PrepareCommand(conn, cmdType, cmdText, parms))
            {
                int val = cmd.ExecuteNonQuery();
                cmd.Parameters.Clear();
                return val;
            }
        }

        public static object ExecuteScalar(CommandType cmdType, string cmdText, params SQLiteParameter[] parms)
        {
            using (SQLiteConnection conn = new SQLiteConnection(connectionString))
            using (SQLiteCommand cmd = PrepareCommand(conn, cmdType, cmdText, parms))
            {
                object val = cmd.ExecuteScalar();
                cmd.Parameters.Clear();
                return val;
            }
        }

        public static DataTable ExecuteTables(CommandType cmdType, string cmdText, params SQLiteParameter[] parms)
        {
            using (SQLiteConnection conn = new SQLiteConnection(connectionString))
            using (SQLiteCommand cmd = PrepareCommand(conn, cmdType, cmdText, parms))
            using (SQLiteDataAdapter da = new SQLiteDataAdapter(cmd))
            {
                DataTable dt = new DataTable();
                da.Fill(dt);
                cmd.Parameters.Clear();
                return dt;
            }
        }

        /// <summary>
        /// 读取器关闭时连接一起关闭 (事务中的连接除外)
        /// </summary>
        public static SQLiteDataReader ExecuteReader(CommandType cmdType, string cmdText, params SQLiteParameter[] parms)
        {
            SQLiteConnection conn = new SQLiteConnection(connectionString);
            try
            {
                SQLiteCommand cmd = PrepareCommand(conn, cmdType, cmdText, parms);
                // Without a transaction, closing the reader also closes its connection; inside
                // one, Default keeps the shared connection open for the statements that follow.
                return cmd.ExecuteReader(transaction == null ? CommandBehavior.CloseConnection : CommandBehavior.Default);
            }
            catch
            {
                // Closes the connection when preparing or executing fails, since no reader exists
                // to close it.
                conn.Close();
                throw;
            }
        }

        /// <summary>
        /// CHARINDEX(子串, 字符串): 从 1 起的位置, 找不到为 0
        /// </summary>
        [SQLiteFunction(Name = "CHARINDEX", Arguments = 2, FuncType = FunctionType.Scalar)]
        private class CharIndex : SQLiteFunction
        {
            public override object Invoke(object[] args)
            {
                if (args[0] == null || args[0] is DBNull || args[1] == null || args[1] is DBNull)
                {
                    return null;
                }
                // IndexOf is 0-based and returns -1 when absent, so adding 1 gives
                // CHARINDEX('b','abc') = 2 and CHARINDEX('x','abc') = 0; the comparison is
                // ordinal, so case matters. A NULL argument returns SQL NULL.
                return Convert.ToString(args[1]).IndexOf(Convert.ToString(args[0]), StringComparison.Ordinal) + 1;
            }
        }

        /// <summary>
        /// LEN(字符串): 去掉尾部空格后的长度
        /// </summary>
        [SQLiteFunction(Name = "LEN", Arguments = 1, FuncType = FunctionType.Scalar)]
        private class Len : SQLiteFunction
        {
            public override object Invoke(object[] args)
            {
                if (args[0] == null || args[0] is DBNull)
                {
                    return null;
                }
                // Only trailing spaces are removed: LEN('ab  ') is 2 but LEN('  ab') is 4.
                return Convert.ToString(args[0]).TrimEnd(' ').Length;
            }
        }
    }
}
