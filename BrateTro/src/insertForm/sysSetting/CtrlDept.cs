/*
 * Edits the four unit settings and writes them to the application configuration. The boxes are
 * prefilled from a new Dept instance after the controls exist. Save requires every field and a
 * 12-character code, then writes the keys through ConfigHelper. Back asks the insert service to
 * show the "sys" page in the main form's insert panel.
 */
using BrateTro.insertForm.data.dto;
using BrateTro.insertForm.service;
using BrateTro.insertForm.service.impl;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace BrateTro.insertForm.sysSetting
{
    /// <summary>
    /// 单位设置：单位名称、单位代码、单位地址、单位序号，保存到配置文件
    /// </summary>
    public class CtrlDept : UserControl
    {
        /// <summary>
        /// Each settings page creates its own InsertImpl to switch pages.
        /// </summary>
        IInsertService insertService = new InsertImpl();

        private Label label_title;
        private TextBox txt_deptName;
        private TextBox txt_deptCode;
        private TextBox txt_deptAddr;
        private TextBox txt_deptIndex;
        private Button btn_save;
        private Button btn_back;

        public CtrlDept()
        {
            InitializeComponent();
            // The boxes are filled after InitializeComponent because they are null until AddRow
            // creates them.
            Dept dept = new Dept();
            txt_deptName.Text = dept.DeptName;
            txt_deptCode.Text = dept.DeptCode;
            txt_deptAddr.Text = dept.DeptAddr;
            txt_deptIndex.Text = dept.DeptIndex;
        }

        private void btn_save_Click(object sender, EventArgs e)
        {
            string deptName = txt_deptName.Text.Trim();
            string deptCode = txt_deptCode.Text.Trim();
            string deptAddr = txt_deptAddr.Text.Trim();
            string deptIndex = txt_deptIndex.Text.Trim();
            // The || chain short-circuits, so only the first empty field gets a message.
            if (IsEmpty(deptName, "单位名称") || IsEmpty(deptCode, "单位代码") || IsEmpty(deptAddr, "单位地址") || IsEmpty(deptIndex, "单位序号"))
                return;
            //采集编号按固定位置截取单位代码，必须为12位
            if (deptCode.Length != 12)
            {
                MessageBox.Show("单位代码必须为12位！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            try
            {
                // The keys are written one at a time, so a failure part way through leaves the
                // earlier keys already updated.
                ConfigHelper.UpdateAppConfig("DeptName", deptName);
                ConfigHelper.UpdateAppConfig("DeptCode", deptCode);
                ConfigHelper.UpdateAppConfig("DeptAddr", deptAddr);
                ConfigHelper.UpdateAppConfig("DeptIndex", deptIndex);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(CtrlDept), "单位设置保存失败：" + ex.Message);
                MessageBox.Show("保存失败：" + ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            MessageBox.Show("保存成功！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        //为空时提示
        private bool IsEmpty(string value, string title)
        {
            // Returns true after showing a warning, which tells the caller to stop saving.
            if (value != "")
                return false;
            MessageBox.Show(title + "不能为空！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            return true;
        }

        private void btn_back_Click(object sender, EventArgs e)
        {
            insertService.SetPanelControl(FormMain.formMain.panel_Insert, "sys");
        }

        //一行：标签与输入框
        private TextBox AddRow(string name, string text, int row)
        {
            Label label = new Label();
            // Rows are 45 px apart, and the label sits 3 px below its box. Example: row 3 puts the
            // box at y 215 and the label at y 218.
            label.Location = new Point(40, 83 + row * 45);
            label.Size = new Size(100, 20);
            label.Text = text;
            label.TextAlign = ContentAlignment.MiddleRight;
            TextBox textBox = new TextBox();
            textBox.Name = name;
            textBox.Location = new Point(145, 80 + row * 45);
            textBox.Size = new Size(300, 25);
            this.Controls.Add(label);
            this.Controls.Add(textBox);
            return textBox;
        }

        private void InitializeComponent()
        {
            this.label_title = new Label();
            this.btn_save = new Button();
            this.btn_back = new Button();
            this.SuspendLayout();
            this.label_title.Font = new Font("Microsoft YaHei", 14F, FontStyle.Bold);
            this.label_title.ForeColor = ColorTranslator.FromHtml("#2b5ca8");
            this.label_title.Location = new Point(40, 25);
            this.label_title.Size = new Size(300, 35);
            this.label_title.Text = "单位设置";
            this.Controls.Add(this.label_title);
            this.txt_deptName = AddRow("txt_deptName", "单位名称：", 0);
            this.txt_deptCode = AddRow("txt_deptCode", "单位代码：", 1);
            this.txt_deptAddr = AddRow("txt_deptAddr", "单位地址：", 2);
            this.txt_deptIndex = AddRow("txt_deptIndex", "单位序号：", 3);
            this.btn_save.Location = new Point(145, 270);
            this.btn_save.Name = "btn_save";
            this.btn_save.Size = new Size(105, 32);
            this.btn_save.Text = "保存";
            this.btn_save.Click += new EventHandler(this.btn_save_Click);
            this.btn_back.Location = new Point(270, 270);
            this.btn_back.Name = "btn_back";
            this.btn_back.Size = new Size(105, 32);
            this.btn_back.Text = "返回";
            this.btn_back.Click += new EventHandler(this.btn_back_Click);
            this.Controls.Add(this.btn_save);
            this.Controls.Add(this.btn_back);
            this.BackColor = Color.White;
            this.Name = "CtrlDept";
            this.Size = new Size(640, 420);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
