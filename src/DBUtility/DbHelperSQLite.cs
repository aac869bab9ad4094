/*
 * Wraps SQLite access in two static calls: one runs a statement and one fills a DataSet. Each call
 * opens its own connection from the shared connectionString and disposes it before returning.
 * Because the string is a public static field, changing it redirects every later call, which is
 * how the tests point at a temp copy.
 */
using System.Data;
using Mono.Data.Sqlite;

namespace Maticsoft.DBUtility
{
    /// <summary>
    /// SQLite数据访问类
    /// </summary>
    public abstract class DbHelperSQLite
    {
        /// <summary>
        /// 数据库连接字符串，默认为程序目录下的GaoKao.db
        /// </summary>
        public static string connectionString = "Data Source=|DataDirectory|GaoKao.db";

        /// <summary>
        /// 执行SQL语句，返回影响的记录数
        /// </summary>
        public static int ExecuteSql(string SQLString)
        {
            using (SqliteConnection connection = new SqliteConnection(connectionString))
            {
                using (SqliteCommand cmd = new SqliteCommand(SQLString, connection))
                {
                    connection.Open();
                    return cmd.ExecuteNonQuery();
                }
            }
        }

        /// <summary>
        /// 执行查询语句，返回DataSet
        /// </summary>
        public static DataSet Query(string SQLString, params SqliteParameter[] cmdParms)
        {
            using (SqliteConnection connection = new SqliteConnection(connectionString))
            {
                using (SqliteCommand cmd = new SqliteCommand(SQLString, connection))
                {
                    // When no parameters are passed, params gives an empty array and nothing is
                    // added.
                    cmd.Parameters.AddRange(cmdParms);
                    DataSet ds = new DataSet();
                    using (SqliteDataAdapter da = new SqliteDataAdapter(cmd))
                    {
                        // The adapter opens and closes the connection itself. The filled table is
                        // named "ds", but callers reach it as Tables[0].
                        da.Fill(ds, "ds");
                    }
                    return ds;
                }
            }
        }
    }
}
