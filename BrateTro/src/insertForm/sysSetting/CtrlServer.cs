/*
 * Edits nine server settings, covering the sync and upload servers' address, port, access id, key
 * and the upload interface version, and writes them to the application configuration. Three
 * parallel arrays share each index: config keys, titles and the text boxes that
 * InitializeComponent builds from them. Save requires every box to be non-empty and both ports to
 * be numbers from 1 to 65535, then writes all keys. Back returns to the "sys" page.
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
    /// 服务器设置：同步服务器与上传服务器的地址、端口和接入参数，保存到配置文件
    /// </summary>
    public class CtrlServer : UserControl
    {
        IInsertService insertService = new InsertImpl();

        //配置项名与输入框一一对应
        private static readonly string[] keys = { "SyServerIp", "SyServerPort", "SyRequestId", "SyRequestKey",
            "GaServerIp", "GaServerPort", "GaRequestId", "GaRequestKey", "GaRequestVersion" };
        /// <summary>
        /// Must keep the same order and length as keys, because index i links key, title and box.
        /// </summary>
        private static readonly string[] titles = { "同步服务器地址：", "同步服务器端口：", "同步接入标识：", "同步接入密钥：",
            "上传服务器地址：", "上传服务器端口：", "上传接入标识：", "上传接入密钥：", "上传接口版本：" };

        private Label label_title;
        private TextBox[] textBoxes;
        private Button btn_save;
        private Button btn_back;

        public CtrlServer()
        {
            InitializeComponent();
            SyServer server = new SyServer();
            // This order must match keys, because values[i] fills textBoxes[i].
            string[] values = { server.SyServerIp, server.SyServerPort, server.SyRequestId, server.SyRequestKey,
                server.GaServerIp, server.GaServerPort, server.GaRequestId, server.GaRequestKey, server.GaRequestVersion };
            for (int i = 0; i < keys.Length; i++)
                textBoxes[i].Text = values[i];
        }

        private void btn_save_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < keys.Length; i++)
            {
                if (textBoxes[i].Text.Trim() == "")
                {
                    // The trailing full-width colon is removed from the title so the message reads
                    // cleanly. Focus moves to the empty box.
                    MessageBox.Show(titles[i].TrimEnd('：') + "不能为空！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    textBoxes[i].Focus();
                    return;
                }
            }
            // Only the two port entries are range-checked. Example: "8080" passes, while "0",
            // "70000" and "80a" fail.
            foreach (string key in new string[] { "SyServerPort", "GaServerPort" })
            {
                // Looks up each port key's position so the check follows the keys array order.
                int i = Array.IndexOf(keys, key);
                int port;
                if (!int.TryParse(textBoxes[i].Text.Trim(), out port) || port < 1 || port > 65535)
                {
                    MessageBox.Show(titles[i].TrimEnd('：') + "必须为1-65535的数字！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    textBoxes[i].Focus();
                    return;
                }
            }
            try
            {
                // Writes happen in key order, so a failure leaves the earlier keys already saved.
                for (int i = 0; i < keys.Length; i++)
                    ConfigHelper.UpdateAppConfig(keys[i], textBoxes[i].Text.Trim());
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(CtrlServer), "服务器设置保存失败：" + ex.Message);
                MessageBox.Show("保存失败：" + ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            MessageBox.Show("保存成功！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private void btn_back_Click(object sender, EventArgs e)
        {
            insertService.SetPanelControl(FormMain.formMain.panel_Insert, "sys");
        }

        private void InitializeComponent()
        {
            this.label_title = new Label();
            this.btn_save = new Button();
            this.btn_back = new Button();
            this.textBoxes = new TextBox[keys.Length];
            this.SuspendLayout();
            this.label_title.Font = new Font("Microsoft YaHei", 14F, FontStyle.Bold);
            this.label_title.ForeColor = ColorTranslator.FromHtml("#2b5ca8");
            this.label_title.Location = new Point(40, 25);
            this.label_title.Size = new Size(300, 35);
            this.label_title.Text = "服务器设置";
            this.Controls.Add(this.label_title);
            for (int i = 0; i < keys.Length; i++)
            {
                Label label = new Label();
                label.Location = new Point(20, 78 + i * 36);
                label.Size = new Size(130, 20);
                label.Text = titles[i];
                label.TextAlign = ContentAlignment.MiddleRight;
                TextBox textBox = new TextBox();
                textBox.Name = "txt_" + keys[i];
                textBox.Location = new Point(155, 75 + i * 36);
                textBox.Size = new Size(300, 25);
                this.Controls.Add(label);
                this.Controls.Add(textBox);
                this.textBoxes[i] = textBox;
            }
            this.btn_save.Location = new Point(155, 410);
            this.btn_save.Name = "btn_save";
            this.btn_save.Size = new Size(105, 32);
            this.btn_save.Text = "保存";
            this.btn_save.Click += new EventHandler(this.btn_save_Click);
            this.btn_back.Location = new Point(280, 410);
            this.btn_back.Name = "btn_back";
            this.btn_back.Size = new Size(105, 32);
            this.btn_back.Text = "返回";
            this.btn_back.Click += new EventHandler(this.btn_back_Click);
            this.Controls.Add(this.btn_save);
            this.Controls.Add(this.btn_back);
            this.BackColor = Color.White;
            this.Name = "CtrlServer";
            this.Size = new Size(640, 460);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
