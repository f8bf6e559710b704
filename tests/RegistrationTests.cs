/*
 * Drives the registration program's Windows Forms end to end against its SQLite database: login,
 * the three entry steps, saving, and two services. Controls are found by name through UiHelper and
 * clicked in code. Message boxes are answered by UiHelper.Answering, and the tests check the texts
 * it collects. The camera cannot run here, so a capture is delivered by raising the camera
 * wrapper's event through its multicaster. Scalar queries and cleans up on the program's own
 * shared SQLite connection, and tests that change configuration or that connection put it back in
 * a finally block.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data.SQLite;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using AxIrisDevCtrlLib;
using BrateTro;
using BrateTro.insertForm.databaseAdmin.preview;
using BrateTro.irisDb;
using BrateTro.irisDb.model;
using BrateTro.irisDb.service;
using Xunit;

namespace Tests
{
    public class RegistrationTests
    {
        /// <summary>
        /// Shared by all tests; makes ID numbers and account names unlikely to clash with rows
        /// already in the database.
        /// </summary>
        static readonly Random random = new Random();

        /// <summary>
        /// An 18-digit ID number born on 1985-03-12 with a random sequence and its check digit.
        /// </summary>
        public static string NewIdCardNo(string birth = "19850312")
        {
            // 17 digits: a fixed six-digit area, the birth date, two digits from 10 to 98 and an
            // odd digit from 1 to 9, which the form reads as male.
            string body = "110101" + birth + random.Next(10, 99) + (random.Next(0, 5) * 2 + 1);
            int[] weight = { 7, 9, 10, 5, 8, 4, 2, 1, 6, 3, 7, 9, 10, 5, 8, 4, 2 };
            int sum = body.Select((c, i) => (c - '0') * weight[i]).Sum();
            // Weights each digit, sums them and uses the sum mod 11 as index into the check
            // characters: 0 gives '1', 2 gives 'X', 10 gives '2'.
            return body + "10X98765432"[sum % 11];
        }

        public static string Base64Png(Color color)
        {
            // A small one-colour PNG, enough to stand for an eye image the form can display.
            using (var bmp = new Bitmap(8, 6))
            using (var ms = new MemoryStream())
            {
                using (var g = Graphics.FromImage(bmp)) g.Clear(color);
                bmp.Save(ms, ImageFormat.Png);
                return Convert.ToBase64String(ms.ToArray());
            }
        }

        public static FormMain ShowMain()
        {
            UiHelper.Admin();
            var form = new FormMain();
            form.Show();
            // Lets the shown form handle its pending messages before the test clicks.
            Application.DoEvents();
            return form;
        }

        static T C<T>(Control form, string name) where T : Control { return UiHelper.Find<T>(form, name); }

        /// <summary>Types steps 1 and 2 and delivers a capture of both eyes through the camera's event.</summary>
        static void ToCapturedStepThree(FormMain form, string name, string idCardNo)
        {
            // Step 1 needs a name and a valid ID number; the address typed here is what later
            // lands in sys_person_ext.
            C<Button>(form, "btn_input").PerformClick();
            C<TextBox>(form, "txt_name").Text = name;
            C<TextBox>(form, "txt_IDCardNo").Text = idCardNo;
            C<TextBox>(form, "txt_addr1").Text = "北京市东城区示范路2号";
            C<Button>(form, "btn_nextStep12").PerformClick();
            C<TextBox>(form, "txt_tel1").Text = "13800138000";
            // Step 2 needs a valid mobile number; reaching tab index 2 means both checks passed.
            C<Button>(form, "btn_nextStep23").PerformClick();
            Assert.Equal(2, C<TabControl>(form, "tabControl_Main").SelectedIndex);

            // The camera is an ActiveX control that only Windows hosts: the call reports it and
            // the program goes on; the camera's result arrives through its event.
            var texts = UiHelper.Answering(() => C<Button>(form, "btn_captureIris").PerformClick());
            Assert.NotEmpty(texts);
            var camera = C<AxIrisDevCtrl>(form, "axIrisDevCtrl1");
            // Result 0 with both images, quality scores 87 and 90 and the device fields, in the
            // JSON the control sends.
            new AxIrisDevCtrlEventMulticaster(camera).OnCapture(0,
                "{\"flgResult\":\"0\",\"hmzp_zy\":\"" + Base64Png(Color.Red) + "\",\"hmzp_yy\":\"" + Base64Png(Color.Blue) +
                "\",\"zy_xxzlpf\":\"87\",\"yy_xxzlpf\":\"90\",\"sbxh\":\"IR-100\",\"sbbh\":\"SN0042\",\"sbcsdm\":\"F01\",\"cjtphs\":\"1200\"}");
        }

        static object Scalar(string sql, params object[] values)
        {
            // Runs on the program's own connection so the test sees its writes; values bind to
            // @p0, @p1 and so on in order.
            var cmd = new SQLiteCommand(sql, _SqliteHelper.sqliteConnection);
            for (int i = 0; i < values.Length; i++) cmd.Parameters.AddWithValue("@p" + i, values[i]);
            return cmd.ExecuteScalar();
        }

        [Fact]
        public void LoginWithAGoodPairOpensTheMainWindowAndAWrongPasswordIsTold()
        {
            var login = new FormLogin();
            login.Show();
            C<TextBox>(login, "txt_userId").Text = "admin";
            C<TextBox>(login, "txt_password").Text = "wrong";
            // A refused login shows a message and keeps the form open.
            var texts = UiHelper.Answering(() => C<Button>(login, "btn_login").PerformClick());
            Assert.Contains(texts, t => t.Contains("用户名或密码错误"));
            Assert.True(login.Visible);

            // An account whose password was never stored is refused whatever is typed.
            string noPassword = "nopw" + random.Next(100000, 999999);
            // The row has no password; the password box still holds the wrong text from above.
            Scalar("INSERT INTO sys_user (user_id, name, active) VALUES (@p0, '无密码', 1)", noPassword);
            C<TextBox>(login, "txt_userId").Text = noPassword;
            texts = UiHelper.Answering(() => C<Button>(login, "btn_login").PerformClick());
            // Deleted before the asserts so a failing assert does not leave the account behind.
            Scalar("DELETE FROM sys_user WHERE user_id=@p0", noPassword);
            Assert.Contains(texts, t => t.Contains("用户名或密码错误"));
            Assert.True(login.Visible);

            C<TextBox>(login, "txt_userId").Text = "admin";

            C<TextBox>(login, "txt_password").Text = "123456";
            // The correct pair closes the login and shows the main window, which is hidden again
            // afterwards.
            C<Button>(login, "btn_login").PerformClick();
            Assert.False(login.Visible);
            Assert.Equal("管理员", FormLogin.user.Name);
            Assert.True(FormMain.formMain.Visible);
            FormMain.formMain.Hide();
        }

        [Fact]
        public void StepOneChecksTheIdNumberAndTakesTheBirthdayFromIt()
        {
            var form = ShowMain();
            C<Button>(form, "btn_input").PerformClick();
            var id = C<TextBox>(form, "txt_IDCardNo");
            // A 15-digit number carries a two-digit year; the birthday still comes out with its
            // full year.
            id.Text = "110101850312001";
            Assert.Equal("1985-03-12", C<TextBox>(form, "txt_birthday").Text);
            string good = NewIdCardNo("19900101");
            id.Text = good;
            Assert.Equal("1990-01-01", C<TextBox>(form, "txt_birthday").Text);
            Assert.True(C<RadioButton>(form, "radio_male").Checked);

            C<TextBox>(form, "txt_name").Text = "张三";
            // Replaces the check character with a different one so the number fails only its
            // check: '0' becomes '1', anything else including 'X' becomes '0'.
            id.Text = good.Substring(0, 17) + (good[17] == '0' ? '1' : '0');
            var texts = UiHelper.Answering(() => C<Button>(form, "btn_nextStep12").PerformClick());
            Assert.Contains(texts, t => t.Contains("请输入正确的身份证号"));
            // The error keeps the form on step 1.
            Assert.Equal(0, C<TabControl>(form, "tabControl_Main").SelectedIndex);

            id.Text = good;
            C<Button>(form, "btn_nextStep12").PerformClick();
            Assert.Equal(1, C<TabControl>(form, "tabControl_Main").SelectedIndex);
            // Five digits is not a mobile number, so the form stays on step 2.
            C<TextBox>(form, "txt_tel1").Text = "12345";
            texts = UiHelper.Answering(() => C<Button>(form, "btn_nextStep23").PerformClick());
            Assert.Contains(texts, t => t.Contains("请输入正确的手机号1"));
            Assert.Equal(1, C<TabControl>(form, "tabControl_Main").SelectedIndex);
            form.Hide();
        }

        [Fact]
        public void ARegistrationGoesThroughTheThreeStepsToTheDatabaseAndItsDetail()
        {
            var form = ShowMain();
            string idCardNo = NewIdCardNo();
            ToCapturedStepThree(form, "李四", idCardNo);
            // The score 87 from the capture is shown divided by ten.
            Assert.Equal("质量：8.7", C<Label>(form, "label_qualityL").Text);
            Assert.NotNull(C<PictureBox>(form, "pic_imageR1").Image);

            // Boxes are answered No, after which the form shows one detail control for the new
            // record.
            var texts = UiHelper.Answering(() => C<Button>(form, "btn_save").PerformClick(), DialogResult.No);
            Assert.Contains(texts, t => t.Contains("保存成功"));
            Assert.Single(form.panel_Insert.Controls.OfType<CtrlDetail>());

            long sId = (long)Scalar("SELECT ID FROM sys_person WHERE ID_CARD_NO=@p0", idCardNo);
            Assert.Equal("李四", Scalar("SELECT NAME FROM sys_person WHERE ID=@p0", sId));
            Assert.Equal("北京市东城区示范路2号", Scalar("SELECT COLUMN_3 FROM sys_person_ext WHERE TARGET_ID=@p0", sId));
            // DEV_CODE comes from the capture's sbbh; collection type 3 and the zeros are what the
            // form writes when step 3 is left unchanged.
            Assert.Equal("SN0042|3|0|0", Scalar("SELECT DEV_CODE||'|'||COLL_TYPE||'|'||DEF_REASON||'|'||FLG_UPLOAD FROM iris_data_coll WHERE S_ID=@p0", sId));
            // The right eye's score 90 is stored as 9.0.
            Assert.Equal(9.0, Convert.ToDouble(Scalar("SELECT Q_R FROM iris_data_coll WHERE S_ID=@p0", sId)));
            // The image stored from the camera's PNG starts with a BMP data-URL prefix.
            Assert.StartsWith("data:image/bmp;base64,", (string)Scalar("SELECT IMAGE_L1_DATA FROM iris_data WHERE S_ID=@p0", sId));
            form.Hide();
        }

        [Fact]
        public void AFailedSaveIsToldLeavesNoRecordAndTheCameraIsStartedAgain()
        {
            var form = ShowMain();
            string idCardNo = NewIdCardNo();
            ToCapturedStepThree(form, "王五", idCardNo);
            // As after a capture on a camera that started.
            FieldInfo devInited = typeof(FormMain).GetField("devInited", BindingFlags.NonPublic | BindingFlags.Instance);
            // Marks the camera as started, so the test can see the failure path clear the flag.
            devInited.SetValue(form, true);

            // No department name in the settings: the save fails after the person is written.
            string deptName = ConfigHelper.GetAppConfig("DeptName");
            var config = ConfigurationManager.OpenMappedExeConfiguration(new ExeConfigurationFileMap
                { ExeConfigFilename = AppDomain.CurrentDomain.SetupInformation.ConfigurationFile }, ConfigurationUserLevel.None);
            // Removed from the file itself; the finally block restores it even when the click
            // throws.
            config.AppSettings.Settings.Remove("DeptName");
            config.Save(ConfigurationSaveMode.Modified);
            List<string> texts;
            try
            {
                // With no camera control here, stopping the camera after the failure throws.
                texts = UiHelper.Answering(() => Assert.Throws<AxHost.InvalidActiveXStateException>(
                    () => C<Button>(form, "btn_save").PerformClick()));
            }
            finally
            {
                ConfigHelper.UpdateAppConfig("DeptName", deptName);
            }
            Assert.Contains(texts, t => t.Contains("注册失败"));
            // The person written before the failure did not stay.
            Assert.Equal(0L, Scalar("SELECT COUNT(*) FROM sys_person WHERE ID_CARD_NO=@p0", idCardNo));
            // The failure path reset the flag set above.
            Assert.False((bool)devInited.GetValue(form));
            form.Hide();
        }

        [Fact]
        public void StepThreeTakesAClearedCollectionTypeOrReason()
        {
            var form = ShowMain();
            var type = C<ComboBox>(form, "comboBox_collType");
            var reason = C<ComboBox>(form, "comboBox_defReason");
            // Both boxes start cleared.
            type.SelectedIndex = -1;
            reason.SelectedIndex = -1;
            reason.SelectedItem = defReason.正常;
            type.SelectedItem = collType.左眼;
            // Picking the one-eye type after a 正常 reason switched the reason to 残缺 and left the
            // box open to change.
            Assert.Equal(defReason.残缺, reason.SelectedItem);
            Assert.True(reason.Enabled);
            form.Hide();
        }

        [Fact]
        public void CountingPersonsInADatabaseWithoutTablesIsReported()
        {
            // The program's shared SQLite connection is swapped for an empty in-memory database,
            // so the count query finds no sys_person table.
            FieldInfo shared = typeof(_SqliteHelper).GetField("connection", BindingFlags.NonPublic | BindingFlags.Static);
            object program = shared.GetValue(null);
            var empty = new SQLiteConnection("Data Source=:memory:");
            empty.Open();
            shared.SetValue(null, empty);
            int count = -1;
            List<string> texts;
            try
            {
                texts = UiHelper.Answering(() => count = ((IUserIrisService)DbService.getEntity("IUserIrisService")).GetCountOfPerson());
            }
            finally
            {
                // Put back before the asserts so a failure cannot leave later tests on the empty
                // database.
                shared.SetValue(null, program);
                empty.Dispose();
            }
            // The service reports the error in a message naming the table and returns 0 instead of
            // throwing.
            Assert.Equal(0, count);
            Assert.Contains(texts, t => t.Contains("sys_person"));
        }

        [Fact]
        public void CollectionNumbersFollowEachOtherWithinTheDay()
        {
            UiHelper.Admin();
            var service = (IUserIrisService)DbService.getEntity("IUserIrisService");
            // 28 characters: a prefix of HM, the department code and today's date, with the
            // running number in the characters from index 22 on.
            string first = service.getCollNum();
            Assert.Equal(28, first.Length);
            Assert.StartsWith("HM" + ConfigHelper.GetAppConfig("DeptCode") + DateTime.Now.ToString("yyyyMMdd"), first);
            // Ticks give an IR_ID no other row uses; the record takes the number just issued.
            var coll = new IrisDataColl { irId = DateTime.Now.Ticks, sId = 1, collNum = first, collTime = DateTime.Now, flgUpload = "0" };
            Assert.Equal(0, service.AddIrisDataColl(coll));
            string next = service.getCollNum();
            // Saving a record with the first number makes the next one higher by one: a tail of
            // 000041 gives 000042.
            Assert.Equal(long.Parse(first.Substring(22)) + 1, long.Parse(next.Substring(22)));
            // Removed so other tests see no extra collection row.
            Scalar("DELETE FROM iris_data_coll WHERE IR_ID=@p0", coll.irId);
        }
    }
}
