/*
 * Opens one SQLite connection on first access and hands the same object to every caller. On first
 * run it creates the schema from a script.
 */
using System;
using System.Data.SQLite;
using System.IO;

namespace BrateTro.irisDb
{
    /// <summary>
    /// 程序共用的一个 SQLite 连接。数据库文件（配置 SqliteFile，相对程序目录）不存在时，
    /// 创建它并执行 db/sqlite.sql 建表
    /// </summary>
    public class _SqliteHelper
    {
        private static SQLiteConnection connection;

        public static SQLiteConnection sqliteConnection
        {
            get
            {
                if (connection == null)
                {
                    string dir = AppDomain.CurrentDomain.BaseDirectory;
                    // Path.Combine returns the configured path unchanged if it is absolute; a
                    // relative value is resolved against the program directory.
                    string file = Path.Combine(dir, ConfigHelper.GetAppConfig("SqliteFile"));
                    // Existence must be checked before Open, because opening a missing SQLite file
                    // creates it empty.
                    bool isNew = !File.Exists(file);
                    SQLiteConnection conn = new SQLiteConnection("Data Source=" + file);
                    conn.Open();
                    if (isNew)
                    {
                        // The script is read from db/sqlite.sql under the program directory and
                        // sent as the text of one command.
                        SQLiteCommand cmd = new SQLiteCommand(File.ReadAllText(Path.Combine(dir, "db", "sqlite.sql")), conn);
                        cmd.ExecuteNonQuery();
                        cmd.Dispose();
                    }
                    // The field is set only after opening and the script have succeeded, so an
                    // exception in either leaves it null and the next access opens again.
                    connection = conn;
                }
                return connection;
            }
        }
    }
}
