/*
 * Drives the settings pages, the operator-account page and the password dialog much as a user
 * would, by typing into named text boxes and clicking named buttons. Each click runs through
 * UiHelper.Answering, which answers every message box the click opens and returns their texts, so
 * each step is checked by the message shown and then by what reached the app config or the user
 * table. Each test puts back what it changed: the config test restores every key it touched, and
 * the account tests delete the users they created, so repeated runs start from the same data.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using BrateTro;
using BrateTro.insertForm.service.impl;
using BrateTro.insertForm.sysSetting;
using BrateTro.irisDb.model;
using BrateTro.irisDb.service.sqliteImpl;
using BrateTro.login;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The settings screens driven as a user would: settings saved to the app config, operator
    /// accounts, and the password change.
    /// </summary>
    public class SettingsTests
    {
        private readonly UserService_SqliteImpl users = new UserService_SqliteImpl();
        /// <summary>
        /// Eight hex characters from a new GUID make user ids, police ids and passwords such as
        /// "st1a2b3c4d" that cannot collide with existing rows or earlier runs; xUnit builds a new
        /// instance for each test, so each test gets its own suffix.
        /// </summary>
        private readonly string suffix = Guid.NewGuid().ToString("N").Substring(0, 8);

        /// <summary>Shows control on a form, so its buttons can be clicked.</summary>
        private static Form Host(Control control)
        {
            var form = new Form();
            control.Dock = DockStyle.Fill;
            form.Controls.Add(control);
            // The form is shown because Button.PerformClick does nothing while a button cannot be
            // selected, which includes while it is not visible.
            form.Show();
            return form;
        }

        private static string Click(Control root, string button, DialogResult answer = DialogResult.OK)
        {
            // Every box the click opens gets the same answer, and their texts are joined with "|",
            // so Assert.Contains passes if any one of them holds the expected phrase.
            return string.Join("|", UiHelper.Answering(() => UiHelper.Find<Button>(root, button).PerformClick(), answer));
        }

        private static void Type(Control root, string box, string text)
        {
            UiHelper.Find<TextBox>(root, box).Text = text;
        }

        private bool LogsIn(string userId, string password)
        {
            // Any non-null result from login counts as a successful sign-in.
            return users.login(new User { UserId = userId, Password = password }) != null;
        }

        [Fact]
        public void SettingsPageOpensDeptAndServerWhichSaveToTheConfig()
        {
            string[] keys = { "DeptName", "DeptCode", "DeptAddr", "DeptIndex", "SyServerIp", "SyServerPort", "SyRequestId",
                "SyRequestKey", "GaServerIp", "GaServerPort", "GaRequestId", "GaRequestKey", "GaRequestVersion" };
            // The original values are read before anything is changed; the null check below makes
            // sure every key exists, so the finally block can write each one back.
            string[] original = keys.Select(ConfigHelper.GetAppConfig).ToArray();
            Assert.DoesNotContain(null, original);
            FormMain main = RegistrationTests.ShowMain();
            Panel panel = main.panel_Insert;
            try
            {
                // After each menu click, panel.Controls[0] is checked to see which page is now
                // shown.
                new InsertImpl().SetPanelControl(panel, "sys");
                Click(panel, "btn_dept");
                Assert.IsType<CtrlDept>(panel.Controls[0]);
                Assert.Equal(original[0], UiHelper.Find<TextBox>(panel, "txt_deptName").Text);
                Type(panel, "txt_deptName", "测试派出所" + suffix);
                // Eleven digits are rejected with a message about 12 digits, and the stored
                // DeptCode stays the same.
                Type(panel, "txt_deptCode", "11010200000");
                Assert.Contains("12位", Click(panel, "btn_save"));
                Assert.Equal(original[1], ConfigHelper.GetAppConfig("DeptCode"));
                // An empty address blocks the save even though the other fields are valid.
                Type(panel, "txt_deptAddr", "");
                Assert.Contains("单位地址不能为空", Click(panel, "btn_save"));
                Type(panel, "txt_deptAddr", "测试地址");
                Type(panel, "txt_deptCode", "110102000001");
                Assert.Contains("保存成功", Click(panel, "btn_save"));
                Assert.Equal("测试派出所" + suffix, ConfigHelper.GetAppConfig("DeptName"));
                Assert.Equal("110102000001", ConfigHelper.GetAppConfig("DeptCode"));
                Assert.Equal("测试地址", ConfigHelper.GetAppConfig("DeptAddr"));

                Click(panel, "btn_back");
                Click(panel, "btn_server");
                Assert.IsType<CtrlServer>(panel.Controls[0]);
                Assert.Equal(original[5], UiHelper.Find<TextBox>(panel, "txt_SyServerPort").Text);
                // A port that is not a number is rejected, and the stored value stays as it was.
                Type(panel, "txt_SyServerPort", "port");
                Assert.Contains("数字", Click(panel, "btn_save"));
                Assert.Equal(original[5], ConfigHelper.GetAppConfig("SyServerPort"));
                Type(panel, "txt_SyServerPort", "18090");
                Type(panel, "txt_GaRequestVersion", "2.0");
                Assert.Contains("保存成功", Click(panel, "btn_save"));
                Assert.Equal("18090", ConfigHelper.GetAppConfig("SyServerPort"));
                Assert.Equal("2.0", ConfigHelper.GetAppConfig("GaRequestVersion"));

                Click(panel, "btn_back");
                Click(panel, "btn_user");
                Assert.IsType<CtrlUser>(panel.Controls[0]);
            }
            finally
            {
                // This runs even when an assertion fails, so later tests and runs see the original
                // config.
                for (int i = 0; i < keys.Length; i++)
                    ConfigHelper.UpdateAppConfig(keys[i], original[i]);
                main.Hide();
            }
        }

        [Fact]
        public void AccountIsAddedOnceLogsInIsResetAndDeleted()
        {
            string id = "st" + suffix;
            // Disposing the host form also disposes the CtrlUser it holds.
            using (Form form = Host(new CtrlUser()))
            {
                Type(form, "txt_userId", id);
                // The name is left empty first, so the first click tests only that check.
                Type(form, "txt_name", "");
                Type(form, "txt_policeId", "J" + suffix);
                Type(form, "txt_userNumber", "110101198001010011");
                Type(form, "txt_password", "pw" + suffix);
                Assert.Contains("姓名不能为空", Click(form, "btn_add"));
                Type(form, "txt_name", "测试员");
                Assert.Contains("添加成功", Click(form, "btn_add"));
                Assert.True(LogsIn(id, "pw" + suffix));

                // Adding the same id again, even with another password, is refused, and the table
                // still holds one row for it.
                Type(form, "txt_userId", id);
                Type(form, "txt_password", "other");
                Assert.Contains("已存在", Click(form, "btn_add"));
                Assert.Equal(1, users.GetUserCountByUserId(id));

                var grid = UiHelper.Find<DataGridView>(form, "dataGridView_user");
                Assert.False(grid.Columns["col_id"].Visible);
                // Selecting a cell in the user's row loads that user into the text boxes, as the
                // next assert shows, and the reset and delete buttons then act on that user.
                grid.CurrentCell = grid.Rows.Cast<DataGridViewRow>()
                    .Single(r => (string)r.Cells["col_userId"].Value == id).Cells["col_userId"];
                Assert.Equal("测试员", UiHelper.Find<TextBox>(form, "txt_name").Text);
                // The confirmation prompt is answered Yes; after the reset, the password 123456
                // works.
                Assert.Contains("重置", Click(form, "btn_resetPassword", DialogResult.Yes));
                Assert.True(LogsIn(id, "123456"));

                grid.CurrentCell = grid.Rows.Cast<DataGridViewRow>()
                    .Single(r => (string)r.Cells["col_userId"].Value == id).Cells["col_userId"];
                Assert.Contains("删除成功", Click(form, "btn_delete", DialogResult.Yes));
                Assert.False(LogsIn(id, "123456"));
            }
        }

        [Fact]
        public void PasswordIsChangedThroughEditPassWord()
        {
            string id = "pw" + suffix;
            // The user is added through the service, not the UI, and the test expects AddUser to
            // return 0.
            Assert.Equal(0, users.AddUser(new User { UserId = id, Name = "测试员", UserNumber = "1", Password = "old" + suffix,
                CreatTime = DateTime.Now, Active = 1, IsSynch = "1" }));
            // The logged-in User supplies the old password to the dialog and the Id used for
            // cleanup.
            User user = users.login(new User { UserId = id, Password = "old" + suffix });
            try
            {
                var form = new EditPassWord(user);
                form.Show();
                Type(form, "txt_oldPassword", "wrong");
                Type(form, "txt_newPassword", "new" + suffix);
                Type(form, "txt_confirmPassword", "new" + suffix);
                // The wrong old password is rejected while the new password and its confirmation
                // still match.
                Assert.Contains("原密码错误", Click(form, "btn_ok"));
                Type(form, "txt_oldPassword", "old" + suffix);
                Type(form, "txt_confirmPassword", "typo");
                Assert.Contains("不一致", Click(form, "btn_ok"));
                Type(form, "txt_confirmPassword", "new" + suffix);
                Assert.Contains("修改成功", Click(form, "btn_ok"));
                // After a successful change the dialog closes, and only the new password signs in.
                Assert.True(form.IsDisposed);

                Assert.True(LogsIn(id, "new" + suffix));
                Assert.False(LogsIn(id, "old" + suffix));
            }
            finally
            {
                users.Delete(user.Id);
            }
        }
    }
}
