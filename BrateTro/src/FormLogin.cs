/*
 * Shows a login window that checks the entered user ID and password through the user service. On
 * success it stores the returned user in the static user field, logs the login, hides itself and
 * opens the main window. The constructor records the instance in formLogin before
 * InitializeComponent builds the controls.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using BrateTro.irisDb;
using BrateTro.irisDb.model;
using BrateTro.irisDb.service;

namespace BrateTro
{
    /// <summary>
    /// 登录界面
    /// </summary>
    public partial class FormLogin : Form
    {
        /// <summary>
        /// Holds the user returned by the service after a successful login, and stays null until
        /// one succeeds.
        /// </summary>
        public static User user;          //登录用户
        public static FormLogin formLogin;
        IUserService userService = (IUserService)DbService.getEntity("IUserService");

        private Label label_title;
        private Label label_userId;
        private Label label_password;
        private TextBox txt_userId;
        private TextBox txt_password;
        private Button btn_login;
        private Button btn_exit;

        public FormLogin()
        {
            formLogin = this;
            InitializeComponent();
        }

        private void btn_login_Click(object sender, EventArgs e)
        {
            // The user ID is trimmed both here and when it is sent, but the password is sent as
            // typed, so its spaces count.
            if (txt_userId.Text.Trim() == "")
            {
                MessageBox.Show(this, "用户名不能为空！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            if (txt_password.Text == "")
            {
                MessageBox.Show(this, "密码不能为空！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            User loginUser = new User();
            loginUser.UserId = txt_userId.Text.Trim();
            loginUser.Password = txt_password.Text;
            // A null result means the credentials were rejected. The returned object replaces the
            // request object.
            loginUser = userService.login(loginUser);
            if (loginUser == null)
            {
                MessageBox.Show(this, "用户名或密码错误！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            user = loginUser;
            LogHelper.WriteLog(typeof(FormLogin), user.UserId + "登录");
            // The form is hidden, not closed, so it and the static formLogin reference stay
            // usable.
            this.Hide();
            new FormMain().Show();
        }

        private void btn_exit_Click(object sender, EventArgs e)
        {
            Application.Exit();
        }

        private void InitializeComponent()
        {
            this.label_title = new Label();
            this.label_userId = new Label();
            this.label_password = new Label();
            this.txt_userId = new TextBox();
            this.txt_password = new TextBox();
            this.btn_login = new Button();
            this.btn_exit = new Button();
            this.SuspendLayout();
            this.label_title.Font = new Font("Microsoft YaHei", 16F, FontStyle.Bold);
            this.label_title.ForeColor = Color.White;
            this.label_title.BackColor = ColorTranslator.FromHtml("#2b5ca8");
            this.label_title.Location = new Point(0, 0);
            this.label_title.Size = new Size(420, 70);
            this.label_title.Text = "虹膜信息采集系统";
            this.label_title.TextAlign = ContentAlignment.MiddleCenter;
            this.label_userId.Location = new Point(50, 103);
            this.label_userId.Size = new Size(70, 20);
            this.label_userId.Text = "用户名：";
            this.txt_userId.Location = new Point(125, 100);
            this.txt_userId.Name = "txt_userId";
            this.txt_userId.Size = new Size(230, 25);
            this.label_password.Location = new Point(50, 148);
            this.label_password.Size = new Size(70, 20);
            this.label_password.Text = "密  码：";
            this.txt_password.Location = new Point(125, 145);
            this.txt_password.Name = "txt_password";
            this.txt_password.PasswordChar = '*';
            this.txt_password.Size = new Size(230, 25);
            this.btn_login.Location = new Point(125, 195);
            this.btn_login.Name = "btn_login";
            this.btn_login.Size = new Size(105, 32);
            this.btn_login.Text = "登录";
            this.btn_login.Click += new EventHandler(this.btn_login_Click);
            this.btn_exit.Location = new Point(250, 195);
            this.btn_exit.Name = "btn_exit";
            this.btn_exit.Size = new Size(105, 32);
            this.btn_exit.Text = "退出";
            this.btn_exit.Click += new EventHandler(this.btn_exit_Click);
            this.AcceptButton = this.btn_login;
            this.ClientSize = new Size(420, 260);
            this.Controls.Add(this.label_title);
            this.Controls.Add(this.label_userId);
            this.Controls.Add(this.txt_userId);
            this.Controls.Add(this.label_password);
            this.Controls.Add(this.txt_password);
            this.Controls.Add(this.btn_login);
            this.Controls.Add(this.btn_exit);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "登录";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
