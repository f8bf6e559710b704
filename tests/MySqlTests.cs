/*
 * Runs the MySQL implementations of the collection services against a real server. MySqlDb is
 * shared by every test in the MySQL collection. It builds the iris_test database and account
 * through an admin login and loads db/mysql.sql. It then rewrites the app's configuration file so
 * DbType and the MySql connection string point at that database; disposing it restores both and
 * drops the database. The configuration and the helper's connection are cached in statics, so it
 * clears both after each switch. Each MySqlTests instance reseeds four tables before a test reads
 * pages, counts, upload lists and request data.
 */
using System;
using System.Configuration;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using BrateTro;
using BrateTro.insertForm.data.dataConvert;
using BrateTro.irisDb;
using BrateTro.irisDb.service;
using IrisCollect_LANVOTRO;
using MySql.Data.MySqlClient;
using Xunit;

namespace Tests
{
    /// <summary>Through .ci/run's admin account: database and account iris_test with db/mysql.sql;
    /// points the app at it (DbType, MySql connection string) and puts the old settings back.</summary>
    public sealed class MySqlDb : IDisposable
    {
        /// <summary>
        /// Admin login used only to create, grant and drop; the app and the seeding use App, whose
        /// rights on iris_test come from the grants below.
        /// </summary>
        const string Admin = "Server=127.0.0.1;Port=3306;Uid=brate_test;Pwd=brate_test;Charset=utf8;";
        public const string App = "Server=127.0.0.1;Port=3306;Database=iris_test;Uid=iris_test;Pwd=iris_test;Charset=utf8;";
        /// <summary>
        /// Settings found before the switch, written back by Dispose.
        /// </summary>
        readonly string oldDbType, oldConn;

        public MySqlDb()
        {
            // MySql.Data 6.9 fails on any statement that leaves a warning on MariaDB (SHOW WARNINGS
            // comes back in utf8mb3), so no IF [NOT] EXISTS here.
            DropDatabase();
            using (var c = Open(Admin))
                new MySqlCommand("CREATE DATABASE iris_test CHARACTER SET utf8mb4;"
                    + "GRANT ALL ON iris_test.* TO 'iris_test'@'127.0.0.1' IDENTIFIED BY 'iris_test';"
                    + "GRANT ALL ON iris_test.* TO 'iris_test'@'localhost' IDENTIFIED BY 'iris_test';", c).ExecuteNonQuery();
            // The script is read from the test output folder and run on App, whose Database is
            // iris_test, so the tables are created there.
            string script = File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "db", "mysql.sql"));
            using (var c = Open(App)) new MySqlScript(c, script).Execute();
            oldDbType = ConfigHelper.GetAppConfig("DbType");
            oldConn = ConfigurationManager.ConnectionStrings["MySql"].ConnectionString;
            // The helper's cached connection is closed before the switch so the next query opens
            // one with the new string instead of reusing the old database.
            ResetHelper();
            SetConnectionString(App);
            ConfigHelper.UpdateAppConfig("DbType", "MySQL");
            // Without this the configuration already read would still give the old DbType and
            // connection string.
            Reload();
        }

        public void Dispose()
        {
            // When the old settings had no DbType, SQLite is written, so the entry exists after
            // the run either way.
            ConfigHelper.UpdateAppConfig("DbType", oldDbType ?? "SQLite");
            SetConnectionString(oldConn);
            Reload();
            // Reset after Reload so the next connection the helper opens uses the restored string.
            ResetHelper();
            DropDatabase();
        }

        static void DropDatabase()
        {
            // Counts the schema instead of using IF EXISTS, which the constructor's comment rules
            // out; with no database the drop is skipped.
            using (var c = Open(Admin))
                if (Convert.ToInt32(new MySqlCommand("SELECT COUNT(*) FROM information_schema.SCHEMATA WHERE SCHEMA_NAME = 'iris_test'", c).ExecuteScalar()) > 0)
                    new MySqlCommand("DROP DATABASE iris_test", c).ExecuteNonQuery();
        }

        public static MySqlConnection Open(string cs) { var c = new MySqlConnection(cs); c.Open(); return c; }

        /// <summary>_MySqlHelper keeps its first connection: close it so the next use opens anew.</summary>
        static void ResetHelper()
        {
            // Reads the private static by name; if the field is absent, neither the close nor the
            // reset does anything.
            var f = typeof(_MySqlHelper).GetField("connection", BindingFlags.NonPublic | BindingFlags.Static);
            (f?.GetValue(null) as MySqlConnection)?.Close();
            f?.SetValue(null, null);
        }

        /// <summary>Mono's RefreshSection does nothing: forget the configuration it read first.</summary>
        static void Reload()
        {
            var sys = typeof(ConfigurationManager).GetField("configSystem", BindingFlags.NonPublic | BindingFlags.Static)?.GetValue(null);
            // If either the configuration system or its field is missing, nothing is cleared.
            sys?.GetType().GetField("cfg", BindingFlags.NonPublic | BindingFlags.Instance)?.SetValue(sys, null);
        }

        static void SetConnectionString(string cs)
        {
            // Edits the running program's configuration file on disk, so the change stays in the
            // file until Dispose writes the old value back.
            var map = new ExeConfigurationFileMap { ExeConfigFilename = AppDomain.CurrentDomain.SetupInformation.ConfigurationFile };
            var config = ConfigurationManager.OpenMappedExeConfiguration(map, ConfigurationUserLevel.None);
            config.ConnectionStrings.ConnectionStrings["MySql"].ConnectionString = cs;
            config.Save(ConfigurationSaveMode.Modified);
            ConfigurationManager.RefreshSection("connectionStrings");
        }
    }

    /// <summary>
    /// One fixture for every class in this collection, built before its first test and disposed
    /// after its last; parallel runs are off because all of them share one database and the
    /// process-wide configuration.
    /// </summary>
    [CollectionDefinition("MySQL", DisableParallelization = true)]
    public class MySqlCollection : ICollectionFixture<MySqlDb> { }

    [Collection("MySQL")]
    public class MySqlTests
    {
        /// <summary>
        /// xUnit builds a new instance per test, so this constructor reseeds before each test; the
        /// two asserts confirm the fixture's switch took effect.
        /// </summary>
        public MySqlTests(MySqlDb db)
        {
            Assert.Equal("MySQL", ConfigHelper.GetAppConfig("DbType"));
            Assert.Equal(MySqlDb.App, ConfigurationManager.ConnectionStrings["MySql"].ConnectionString);
            using (var c = MySqlDb.Open(MySqlDb.App))
            {
                // Emptied so each test sees only the rows inserted below.
                foreach (var t in new[] { "iris_data_coll", "iris_data", "sys_person_ext", "sys_person" })
                    new MySqlCommand("DELETE FROM " + t, c).ExecuteNonQuery();
                // Index i gives the i-th person: card types 1, 2 and 999 and upload flags 0, 1 and
                // 2 let one run check each label the listing maps them to.
                string[] names = { "张三", "李四", "王五" }, cards = { "1", "2", "999" }, flags = { "0", "1", "2" };
                for (int i = 0; i < 3; i++)
                {
                    // The ID numbers end in the index, so the three differ; collection times fall
                    // one day apart, the first person's latest.
                    Insert(c, "sys_person", "ID", i + 1, "DELFLAG", "0", "NAME", names[i], "SEX", "1",
                        "ID_CARD_NO", "11010119850312001" + i, "NATION", "1", "BIRTHDAY", new DateTime(1985 + i, 3, 12), "CARD_TYPE", cards[i]);
                    Insert(c, "iris_data_coll", "IR_ID", i + 1, "S_ID", i + 1, "TEL1", "13800000000", "TEL2", "", "COLL_NAME", "管理员",
                        "Q_L", 8.5m, "Q_R", 9.0m, "REASON_COLL_DESC", "测试", "COLL_TYPE", "3", "COLL_REASON", "1", "DEF_REASON", "0",
                        "FLG_FORCE", "0", "FLG_UPLOAD", flags[i], "COLL_PLACE", "1", "COLL_WAY", "1", "IS_CER", "1",
                        "COLL_TIME", new DateTime(2024, 5, 3 - i, 10, 0, 0), "ST_X", "116.4", "ST_Y", "39.9", "DEV_TYPE", "IKEMB",
                        "DEV_CODE", "DEV0001", "DEV_FIRM", "BRATE", "COLL_NUM", "C00" + (i + 1), "COLL_SPEND", "12");
                }
                Insert(c, "sys_person", "ID", 4, "NAME", "赵六", "CARD_TYPE", "1"); // no collection: not counted
                Insert(c, "sys_person_ext", "TARGET_ID", 1, "COLUMN_1", "156", "COLUMN_2", "北京市公安局东城分局",
                    "COLUMN_3", "北京市东城区示范路1号", "COLUMN_4", "北京市东城区示范路2号", "COLUMN_6", "20200101-20400101", "COLUMN_7", "UEhPVE8=");
                Insert(c, "iris_data", "IR_ID", 1, "S_ID", 1, "IMAGE_L1_DATA", "data:image/bmp;base64,TEVGVA==",
                    "IMAGE_R1_DATA", "data:image/bmp;base64,UklHSFQ=");
            }
        }

        static void Insert(MySqlConnection c, string table, params object[] nv)
        {
            // nv alternates column name and value, and an odd trailing name is dropped by the
            // integer division. For Insert(c, "t", "A", 1, "B", "x") the command is INSERT INTO t
            // (A,B) VALUES (@A,@B) with 1 and "x" bound.
            var names = Enumerable.Range(0, nv.Length / 2).Select(i => (string)nv[2 * i]).ToList();
            var cmd = new MySqlCommand("INSERT INTO " + table + " (" + string.Join(",", names) + ") VALUES ("
                + string.Join(",", names.Select(n => "@" + n)) + ")", c);
            // Values go in as parameters; only the table and column names are spliced into the
            // text.
            for (int i = 0; i < names.Count; i++) cmd.Parameters.AddWithValue("@" + names[i], nv[2 * i + 1]);
            cmd.ExecuteNonQuery();
        }

        /// <summary>Runs f, failing on any message box (the services report their errors in one).</summary>
        static T Quiet<T>(Func<T> f)
        {
            T r = default(T);
            // r is set inside the callback, so a value comes back only if f ran to its end.
            Assert.Empty(UiHelper.Answering(() => r = f()));
            return r;
        }

        /// <summary>
        /// getEntity picks the implementation by interface name; with DbType set to MySQL the tests
        /// expect the MySQL class.
        /// </summary>
        static IIrisCollViewService View() { return (IIrisCollViewService)DbService.getEntity("IIrisCollViewService"); }

        [Fact]
        public void ListPagesCountsAndNames()
        {
            var view = View();
            Assert.Equal("IrisCollViewService_MysqlImpl", view.GetType().Name);
            // Person 4 has no collection row, so the count is three; the second call narrows it
            // with an SQL condition fragment.
            Assert.Equal(3, Quiet(() => view.GetCollCount("")));
            Assert.Equal(1, Quiet(() => view.GetCollCount(" and NAME = '李四'")));
            // The helper's connection was reopened on iris_test, which shows ResetHelper took
            // effect.
            Assert.Equal("iris_test", _MySqlHelper.mySqlConnection.Database);

            // Page size first, then page number: three rows give two on page 1 and one on page 2.
            DataTable page1 = Quiet(() => view.GetColl(2, 1, "")), page2 = Quiet(() => view.GetColl(2, 2, ""));
            Assert.Equal(new[] { "张三", "李四" }, page1.Rows.Cast<DataRow>().Select(r => (string)r["NAME"]));
            // The full first row: IDs come back as 64-bit longs, card type and upload flag as
            // labels, and the address from the person's extension row.
            Assert.Equal(new object[] { 1L, 1L, "张三", "身份证", "110101198503120010", "北京市东城区示范路1号",
                new DateTime(2024, 5, 3, 10, 0, 0), "普通人员", "未上传" }, page1.Rows[0].ItemArray);
            Assert.Equal(new[] { "临时居民身份证", "普通人员", "已上传" }, new[] { 3, 7, 8 }.Select(k => page1.Rows[1][k]));
            Assert.Equal(1, page2.Rows.Count);
            Assert.Equal(new[] { "王五", "无证件", "上传失败允许继续上传" }, new[] { 2, 3, 8 }.Select(k => page2.Rows[0][k]));
        }

        [Fact]
        public void UploadListRequestAndFlag()
        {
            var view = View();
            // Flags 0 and 2 (not uploaded, and failed but open to retry) are listed; person 2,
            // already uploaded, is not.
            Assert.Equal(new[] { "1", "3" }, Quiet(() => view.GetIrIdList()).OrderBy(s => s));

            var v = Quiet(() => view.GetIrisCollViewByIrid(1));
            Assert.Equal(1L, v.ir_id);
            Assert.Equal(new DateTime(1985, 3, 12), v.birthday);
            Assert.Equal(8.5m, v.q_l);
            Assert.Equal("UEhPVE8=", v.photo_data);

            var admin = UiHelper.Admin();
            var req = Quiet(() => ConvertTool.GetRequestDataBy(1));
            var b = req.RequestDataBody;
            Assert.Equal(1L, req.IrId);
            // Quality 8.5 and 9.0 appear as 85 and 90, the birthday as its year, and the left
            // image as stored minus its data-URL prefix; user_id is the UserNumber of the account
            // UiHelper.Admin returns.
            Assert.Equal(new[] { "张三", "01", "001", "1985", "156", "85", "90", "TEVGVA==", "北京市东城区示范路2号", admin.UserNumber },
                new[] { b.bcjr_xm, b.bcjr_zjlxdm, b.bcjr_rylb, b.bcjr_csrq, b.bcjr_gj, b.zy_xxzlpf, b.yy_xxzlpf, b.hmzp_zy, b.bcjr_jzdz, b.user_id });
            Assert.StartsWith("HMCJ-110101000000-BRATE-", b.request_id);

            var data = (IIrisDataCollService)DbService.getEntity("IIrisDataCollService");
            Assert.Equal("IrisDataCollService_MysqlImpl", data.GetType().Name);
            // 0 means success; the row is then flagged uploaded and drops out of the upload list
            // checked at the end.
            Assert.Equal(0, Quiet(() => data.UpdateColldata(1, "1", "admin", "成功")));
            using (var c = MySqlDb.Open(MySqlDb.App))
            using (var r = new MySqlCommand("SELECT FLG_UPLOAD, UPLOAD_USER, RES_UPLOAD, UPLOAD_TIME FROM iris_data_coll WHERE IR_ID = 1", c).ExecuteReader())
            {
                Assert.True(r.Read());
                Assert.Equal(new object[] { "1", "admin", "成功" }, new[] { r[0], r[1], r[2] });
                // UPLOAD_TIME is set by the update, so it must lie within minutes of now.
                Assert.True((DateTime.Now - r.GetDateTime(3)).Duration() < TimeSpan.FromMinutes(5));
            }
            // A reply longer than RES_UPLOAD is refused by the database, and the update says so.
            int refused = 0;
            // Answering is called directly because a message is expected here.
            var texts = UiHelper.Answering(() => refused = data.UpdateColldata(3, "1", "admin", new string('长', 201)));
            Assert.NotEqual(0, refused);
            Assert.Contains(texts, t => t.Contains("RES_UPLOAD"));
            // Record 1 left the list after its upload; record 3 stays because its update was
            // refused.
            Assert.Equal(new[] { "3" }, Quiet(() => view.GetIrIdList()));
        }
    }
}
