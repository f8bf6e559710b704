/*
 * Opens one shared MySQL connection the first time mySqlConnection is read, then returns that same
 * object to every later caller.
 */
using System.Configuration;
using MySql.Data.MySqlClient;

namespace IrisCollect_LANVOTRO
{
    /// <summary>
    /// MySQL 连接，连接串取自配置文件的 connectionStrings 中的 MySql
    /// </summary>
    public class _MySqlHelper
    {
        private static MySqlConnection connection;

        public static MySqlConnection mySqlConnection
        {
            get
            {
                if (connection == null)
                {
                    // If the MySql entry is absent, ConnectionStrings returns null and reading
                    // ConnectionString throws NullReferenceException.
                    connection = new MySqlConnection(ConfigurationManager.ConnectionStrings["MySql"].ConnectionString);
                    connection.Open();
                }
                return connection;
            }
        }
    }
}
