/*
 * A dialog that changes the password of the user passed in. Clicking OK checks the old password by
 * calling login with it, then checks that the new password is not empty and matches its
 * confirmation, and only then calls editPassword. A successful change is logged and closes the
 * dialog; each failed check shows a message and leaves the dialog open.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using BrateTro.irisDb;
using BrateTro.irisDb.model;
using BrateTro.irisDb.service;

namespace BrateTro.login
{
    /// <summary>
    /// 修改当前登录用户的密码
    /// </summary>
    public class EditPassWord : Form
    {
        /// <summary>
        /// Read for UserId when checking the old password and for Id when saving; the dialog never
        /// modifies it.
        /// </summary>
        User user;  //要修改密码的用户
        IUserService userService = (IUserService)DbService.getEntity("IUserService");

        private Label label_oldPassword;
        private Label label_newPassword;
        private Label label_confirmPassword;
        private TextBox txt_oldPassword;
        private TextBox txt_newPassword;
        private TextBox txt_confirmPassword;
        private Button btn_ok;
        private Button btn_cancel;

        public EditPassWord(User user)
        {
            this.user = user;
            InitializeComponent();
        }

        private void btn_ok_Click(object sender, EventArgs e)
        {
            if (txt_oldPassword.Text == "")
            {
                MessageBox.Show(this, "原密码不能为空！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            //用原密码登录一次来校验
            User check = new User();
            // A new User with only the name and the typed old password is sent to login, so the
            // caller's user object is left as it was.
            check.UserId = user.UserId;
            check.Password = txt_oldPassword.Text;
            // A null result means no account matched this name and password.
            if (userService.login(check) == null)
            {
                MessageBox.Show(this, "原密码错误！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // Checked after the old password, so an empty new password is reported only once the
            // old one has passed.
            if (txt_newPassword.Text == "")
            {
                MessageBox.Show(this, "新密码不能为空！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // Compared exactly, with no trimming, so a trailing space counts as a difference.
            if (txt_newPassword.Text != txt_confirmPassword.Text)
            {
                MessageBox.Show(this, "两次输入的新密码不一致！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // Here a result of 1 or more means success, unlike the handlers in CtrlUser, which
            // treat 0 as success.
            if (userService.editPassword(user.Id, txt_newPassword.Text) <= 0)
            {
                MessageBox.Show(this, "修改失败！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // The log line holds the account name only, never the password.
            LogHelper.WriteLog(typeof(EditPassWord), user.UserId + "修改密码");
            MessageBox.Show(this, "修改成功！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            this.Close();
        }

        private void btn_cancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void InitializeComponent()
        {
            this.label_oldPassword = new Label();
            this.label_newPassword = new Label();
            this.label_confirmPassword = new Label();
            this.txt_oldPassword = new TextBox();
            this.txt_newPassword = new TextBox();
            this.txt_confirmPassword = new TextBox();
            this.btn_ok = new Button();
            this.btn_cancel = new Button();
            this.SuspendLayout();
            this.label_oldPassword.Location = new Point(30, 33);
            this.label_oldPassword.Size = new Size(90, 20);
            this.label_oldPassword.Text = "原密码：";
            this.txt_oldPassword.Location = new Point(125, 30);
            this.txt_oldPassword.Name = "txt_oldPassword";
            this.txt_oldPassword.PasswordChar = '*';
            this.txt_oldPassword.Size = new Size(230, 25);
            this.label_newPassword.Location = new Point(30, 78);
            this.label_newPassword.Size = new Size(90, 20);
            this.label_newPassword.Text = "新密码：";
            this.txt_newPassword.Location = new Point(125, 75);
            this.txt_newPassword.Name = "txt_newPassword";
            this.txt_newPassword.PasswordChar = '*';
            this.txt_newPassword.Size = new Size(230, 25);
            this.label_confirmPassword.Location = new Point(30, 123);
            this.label_confirmPassword.Size = new Size(90, 20);
            this.label_confirmPassword.Text = "确认新密码：";
            this.txt_confirmPassword.Location = new Point(125, 120);
            this.txt_confirmPassword.Name = "txt_confirmPassword";
            this.txt_confirmPassword.PasswordChar = '*';
            this.txt_confirmPassword.Size = new Size(230, 25);
            this.btn_ok.Location = new Point(125, 170);
            this.btn_ok.Name = "btn_ok";
            this.btn_ok.Size = new Size(105, 32);
            this.btn_ok.Text = "确定";
            this.btn_ok.Click += new EventHandler(this.btn_ok_Click);
            this.btn_cancel.Location = new Point(250, 170);
            this.btn_cancel.Name = "btn_cancel";
            this.btn_cancel.Size = new Size(105, 32);
            this.btn_cancel.Text = "取消";
            this.btn_cancel.Click += new EventHandler(this.btn_cancel_Click);
            this.AcceptButton = this.btn_ok;
            this.ClientSize = new Size(400, 230);
            this.Controls.Add(this.label_oldPassword);
            this.Controls.Add(this.txt_oldPassword);
            this.Controls.Add(this.label_newPassword);
            this.Controls.Add(this.txt_newPassword);
            this.Controls.Add(this.label_confirmPassword);
            this.Controls.Add(this.txt_confirmPassword);
            this.Controls.Add(this.btn_ok);
            this.Controls.Add(this.btn_cancel);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "修改密码";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
