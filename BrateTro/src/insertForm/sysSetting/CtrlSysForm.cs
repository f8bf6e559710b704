/*
 * Shows the system settings menu: three large buttons, each asking the insert service to show the
 * page for one key ("dept", "user" or "server") in the main form's insert panel. NewButton gives
 * each button the same style and row, and differs only in name, text, x position and handler.
 */
using BrateTro.insertForm.service;
using BrateTro.insertForm.service.impl;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace BrateTro.insertForm.sysSetting
{
    /// <summary>
    /// 系统设置页：进入单位设置、用户管理、服务器设置
    /// </summary>
    public class CtrlSysForm : UserControl
    {
        IInsertService insertService = new InsertImpl();

        private Label label_title;
        private Button btn_dept;
        private Button btn_user;
        private Button btn_server;

        public CtrlSysForm()
        {
            InitializeComponent();
        }

        private void btn_dept_Click(object sender, EventArgs e)
        {
            insertService.SetPanelControl(FormMain.formMain.panel_Insert, "dept");
        }

        private void btn_user_Click(object sender, EventArgs e)
        {
            insertService.SetPanelControl(FormMain.formMain.panel_Insert, "user");
        }

        private void btn_server_Click(object sender, EventArgs e)
        {
            insertService.SetPanelControl(FormMain.formMain.panel_Insert, "server");
        }

        /// <summary>
        /// All buttons share y 90 and a 160 px width. The x values 40, 230 and 420 leave a 30 px
        /// gap between buttons.
        /// </summary>
        private Button NewButton(string name, string text, int x, EventHandler click)
        {
            Button button = new Button();
            button.Name = name;
            button.Text = text;
            button.Font = new Font("Microsoft YaHei", 12F);
            button.ForeColor = Color.White;
            button.BackColor = ColorTranslator.FromHtml("#56a3f2");
            button.FlatStyle = FlatStyle.Flat;
            button.FlatAppearance.BorderSize = 0;
            button.Cursor = Cursors.Hand;
            button.Location = new Point(x, 90);
            button.Size = new Size(160, 100);
            // The handler is attached here, so each caller passes its own click method.
            button.Click += click;
            return button;
        }

        private void InitializeComponent()
        {
            this.label_title = new Label();
            this.btn_dept = NewButton("btn_dept", "单位设置", 40, new EventHandler(this.btn_dept_Click));
            this.btn_user = NewButton("btn_user", "用户管理", 230, new EventHandler(this.btn_user_Click));
            this.btn_server = NewButton("btn_server", "服务器设置", 420, new EventHandler(this.btn_server_Click));
            this.SuspendLayout();
            this.label_title.Font = new Font("Microsoft YaHei", 14F, FontStyle.Bold);
            this.label_title.ForeColor = ColorTranslator.FromHtml("#2b5ca8");
            this.label_title.Location = new Point(40, 25);
            this.label_title.Size = new Size(300, 35);
            this.label_title.Text = "系统设置";
            this.Controls.Add(this.label_title);
            this.Controls.Add(this.btn_dept);
            this.Controls.Add(this.btn_user);
            this.Controls.Add(this.btn_server);
            this.BackColor = Color.White;
            this.Name = "CtrlSysForm";
            this.Size = new Size(640, 420);
            this.ResumeLayout(false);
        }
    }
}
