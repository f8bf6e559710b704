/*
 * Handles the main form's iris capture results, its three-entry side menu, its window buttons and
 * some image and date helpers. The device's OnCapture event delivers a JSON string whose eye
 * images and quality scores are decoded into the picture boxes and quality labels and copied into
 * irisDataColl, where the rest of the form reads device details and scores. The three menu entries
 * share the btn_collectInfoClick, btn_collectListClick and btn_settinClick flags, and each click
 * sets exactly one of them. Hover handlers read those flags so that the active entry keeps its
 * highlight. Closing the form releases the port, deletes the .bmp files and ends the whole
 * process.
 */
using AxIrisDevCtrlLib;
using DevComponents.DotNetBar;
using BrateTro.irisDb.model;
using BrateTro.insertForm.collection;
using BrateTro.insertForm.service;
using BrateTro.insertForm.service.impl;
using BrateTro.insertForm.sysSetting;
using BrateTro.login;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Reflection;
using System.Web.Script.Serialization;
using System.Windows.Forms;

namespace BrateTro
{
    public partial class FormMain : Form
    {
        internal Person person;
        internal PersonExt personExt;
        /// <summary>
        /// Filled by axIrisDevCtrl1_OnCapture with the device type, code, maker, capture count,
        /// per-eye quality and force flag of the latest capture.
        /// </summary>
        internal IrisDataColl irisDataColl;
        internal IrisData irisData;
        /// <summary>
        /// Moves panel_Insert and swaps its content when the menu entries are clicked.
        /// </summary>
        IInsertService insertService = new InsertImpl();

        /// <summary>
        /// A nonzero e.result, or a flgResult other than "0" in the JSON, leaves the per-eye images
        /// untouched, sets both labels to the low-quality text and enables forced capture.
        /// Otherwise the selected eyes' images and scores are shown and stored.
        /// </summary>
        private void axIrisDevCtrl1_OnCapture(object sender, _DIrisDevCtrlEvents_OnCaptureEvent e)
        {
            //更新采集界面显示放大虹膜
            panel_vedioImage.Visible = true;
            panel_vedioImage.BringToFront();

            //初始化虹膜数据
            irisDataColl.devType = "";
            irisDataColl.devCode = "";
            irisDataColl.devFirm = "";
            irisDataColl.collSpend = "";
            irisDataColl.qL = 0;
            irisDataColl.qR = 0;
            irisDataColl.flgForce = "0";

            //虹膜采集之后，采集控件全部启用
            comboBox_collType.Enabled = true;
            comboBox_defReason.Enabled = true;
            btn_captureIris.Enabled = true;
            btn_dropCollType.Enabled = true;
            btn_dropDefReason.Enabled = true;
            txt_collType.Enabled = true;
            txt_defReason.Enabled = true;
            btn_dropCollType.BackColor = Color.White;
            btn_dropDefReason.BackColor = Color.White;
            btn_captureForce.HoverForeColor = Color.White;
            //强制采集按钮上色

            if (e.result != 0)
            {
                label_qualityL.Text = "质量：<5";
                label_qualityR.Text = "质量：<5";
                label_qualityL.ForeColor = Color.OrangeRed;
                label_qualityR.ForeColor = Color.OrangeRed;
                btn_captureForce.Enabled = true;
                
            }
            else
            {
                try
                {
                    Bitmap bmpimgl = null;
                    Bitmap bmpimgr = null;
                    JavaScriptSerializer js = new JavaScriptSerializer();
                    // For a JSON object the serializer returns a Dictionary<string, object>. Any
                    // other shape makes the cast throw, and the catch below reports it.
                    Dictionary<string, object> outputs = (Dictionary<string, object>)js.DeserializeObject(e.sIrisInfo);
                    object objload;
                    object hmzp_zy = null;
                    object hmzp_yy = null;
                    object cjtphs = null;
                    object sbxh = null;
                    object sbbh = null;
                    object zy_xxzlpf = null;
                    object yy_xxzlpf = null;
                    object sbcsdm = null;
                    // TryGetValue leaves a value null when its key is absent. Every later use is
                    // null-checked except objload, so a reply without flgResult throws and ends up
                    // in the catch.
                    outputs.TryGetValue("flgResult", out objload);
                    outputs.TryGetValue("hmzp_zy", out hmzp_zy);
                    outputs.TryGetValue("hmzp_yy", out hmzp_yy);
                    outputs.TryGetValue("cjtphs", out cjtphs);
                    outputs.TryGetValue("sbxh", out sbxh);
                    outputs.TryGetValue("sbbh", out sbbh);
                    outputs.TryGetValue("zy_xxzlpf", out zy_xxzlpf);
                    outputs.TryGetValue("yy_xxzlpf", out yy_xxzlpf);
                    outputs.TryGetValue("sbcsdm", out sbcsdm);
                    if (objload.ToString() == "0")
                    {
                        //show image in pic_imageL,pic_imageR
                        if (comboBox_collType.Text == "双眼" || comboBox_collType.Text == "左眼")
                        {
                            // A missing or empty image for a required eye shows a message and
                            // returns. The other eye, the scores and the device fields are then
                            // not processed.
                            if (hmzp_zy != null && hmzp_zy.ToString() != "")
                            {
                                bmpimgl = Base64StringToImage(hmzp_zy.ToString());
                                if (bmpimgl != null)
                                {
                                    // The decoded image is drawn at the origin of a fresh 640x480
                                    // bitmap, which crops anything larger. The decoded bitmap is
                                    // then disposed, so the picture box owns only the copy.
                                    Bitmap img = new Bitmap(640, 480);
                                    Graphics g = Graphics.FromImage(img);
                                    g.DrawImage(bmpimgl, 0, 0);
                                    pic_imageL1.Image = img;
                                    g.Dispose();
                                    bmpimgl.Dispose();
                                }
                            }
                            else
                            {
                                MessageBox.Show("左眼采集失败！");
                                return;
                            }
                        }

                        if (comboBox_collType.Text == "双眼" || comboBox_collType.Text == "右眼")
                        {
                            if (hmzp_yy != null && hmzp_yy.ToString() != "")
                            {
                                bmpimgr = Base64StringToImage(hmzp_yy.ToString());
                                if (bmpimgr != null)
                                {
                                    Bitmap img = new Bitmap(640, 480);
                                    Graphics g = Graphics.FromImage(img);
                                    g.DrawImage(bmpimgr, 0, 0);
                                    pic_imageR1.Image = img;
                                    g.Dispose();
                                    bmpimgr.Dispose();
                                }
                            }
                            else
                            {
                                MessageBox.Show("右眼采集失败！");
                                return;
                            }
                        }

                        

                        //show quality in label
                        string zy_xxzlpf_2 = "";
                        string yy_xxzlpf_2 = "";
                        // The device score is read as tenths. A raw 87 becomes 8.7 and is
                        // formatted "8.7". A missing score or the string "0" leaves the text
                        // empty, so qL or qR keeps the 0 set above and the label is not changed.
                        if (zy_xxzlpf != null && zy_xxzlpf.ToString() != "0")
                            zy_xxzlpf_2 = (Convert.ToDouble(zy_xxzlpf) / 10.0).ToString("0.0");
                        if (yy_xxzlpf != null && yy_xxzlpf.ToString() != "0")
                            yy_xxzlpf_2 = (Convert.ToDouble(yy_xxzlpf) / 10.0).ToString("0.0"); 

                        //钩子参数赋值
                        if (sbxh != null) irisDataColl.devType = sbxh.ToString();
                        if (sbbh != null) irisDataColl.devCode = sbbh.ToString();
                        if (sbcsdm != null) irisDataColl.devFirm = sbcsdm.ToString();
                        if (cjtphs != null) irisDataColl.collSpend = cjtphs.ToString();
                        // The text was produced by ToString("0.0") under the current culture, and
                        // Convert.ToDecimal parses it under the same culture, so 8.7 round-trips.
                        if (zy_xxzlpf_2 != "") irisDataColl.qL = Convert.ToDecimal(zy_xxzlpf_2);
                        if (yy_xxzlpf_2 != "") irisDataColl.qR = Convert.ToDecimal(yy_xxzlpf_2);
                        // The flag stays "1" only when isCaptureForce is set. In that case the
                        // quality labels are also not turned green.
                        irisDataColl.flgForce = "1";

                        if (!isCaptureForce)
                        {
                            irisDataColl.flgForce = "0";
                            if (zy_xxzlpf_2 != "")
                            {
                                label_qualityL.Text = "质量：" + zy_xxzlpf_2;
                                label_qualityL.ForeColor = Color.LawnGreen;
                            }
                            if (yy_xxzlpf_2 != "")
                            {
                                label_qualityR.Text = "质量：" + yy_xxzlpf_2;
                                label_qualityR.ForeColor = Color.LawnGreen;
                            }
                        }
                            
                    }
                    else
                    {
                        label_qualityL.Text = "质量：<5";
                        label_qualityR.Text = "质量：<5";
                        label_qualityL.ForeColor = Color.OrangeRed;
                        label_qualityR.ForeColor = Color.OrangeRed;
                        btn_captureForce.Enabled = true;
                    }
                }
                catch (Exception ex)
                {
                    // Covers a malformed JSON string, a missing flgResult and failed number
                    // conversions. irisDataColl keeps whatever had been assigned before the
                    // exception.
                    MessageBox.Show("虹膜采集错误：" + ex.Message);
                }

            }
        }

        /// <summary>
        /// Copies the chosen value into txt_collType. A single-eye choice unlocks the reason
        /// controls and preselects 残缺. A both-eyes choice forces 正常 and locks them. Setting
        /// SelectedItem raises comboBox_defReason_SelectedIndexChanged, which updates
        /// txt_defReason. The casts assume the items are collType and defReason enum values.
        /// </summary>
        private void comboBox_collType_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (comboBox_collType.SelectedIndex < 0) return;
            txt_collType.Text = comboBox_collType.SelectedItem.ToString();
            if ((collType)comboBox_collType.SelectedItem != collType.双眼)
            {
                comboBox_defReason.Enabled = true;
                comboBox_defReason.SelectedItem = defReason.残缺;
                txt_defReason.Enabled = true;
                btn_dropDefReason.Enabled = true;
                btn_dropDefReason.BackColor = Color.White;
            }
            else
            {
                comboBox_defReason.SelectedItem = defReason.正常;
                comboBox_defReason.Enabled = false;
                txt_defReason.Enabled = false;
                btn_dropDefReason.Enabled = false;
                btn_dropDefReason.BackColor = ColorTranslator.FromHtml("#ECEEF2");

            }
        }

        private void comboBox_defReason_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (comboBox_defReason.SelectedIndex < 0) return;
            txt_defReason.Text = comboBox_defReason.SelectedItem.ToString();
            // With a single-eye type, 正常 is refused and switched back to 残缺. That assignment
            // re-enters this handler once, which writes 残缺 into txt_defReason and stops because
            // the value is no longer 正常.
            if (comboBox_collType.SelectedIndex > -1 && (collType)comboBox_collType.SelectedItem != collType.双眼)
            {

                if ((defReason)comboBox_defReason.SelectedItem == defReason.正常)
                {
                    comboBox_defReason.SelectedItem = defReason.残缺;
                }
            }
        }

        /// <summary>
        /// The button beside the text box opens the combo box's list, and the handler below does
        /// the same for the reason list.
        /// </summary>
        private void btn_dropCollType_Click(object sender, EventArgs e)
        {
            comboBox_collType.DroppedDown = true;
        }

        private void btn_dropDefReason_Click(object sender, EventArgs e)
        {
            comboBox_defReason.DroppedDown = true;
        }

        /// <summary>
        /// Unlike the other two entries, this one does not ask about unsaved input. It resets all
        /// three steps, returns to the first tab and reinitialises the input items. Steps 2 and 3
        /// are greyed so only step 1 looks active.
        /// </summary>
        private void clickCollectInfo()
        {
            //屏蔽遗漏的选择卡操作
            txt_cardType.Enabled = true;
            comboBox_cardType.Enabled = true;

            // Exactly one of the three flags is true after any menu click. The hover handlers use
            // them to leave the active entry's highlight alone.
            btn_collectInfoClick = true;
            btn_collectListClick = false;
            btn_settinClick = false;
            btn_collectInfo.BringToFront();
            btn_collectInfo.Back = ColorTranslator.FromHtml("#56a3f2");
            btn_collectList.Back = Color.Transparent;
            btn_setting.Back = Color.Transparent;
            insertService.setToLast(this.panel_Insert);

            this.panel_steps.Visible = true;
            this.panel4.Visible = true;
            resetStep1();//回到第一任务步骤
            resetStep2();
            resetStep3();
            tabControl_Main.SelectedIndex = 0;
            this.initInputItems();
            label_step2.ForeColor = Color.DarkGray;
            label_step2Text.ForeColor = Color.DarkGray;
            picture_line1.BackColor = Color.DarkGray;
            label_step3.ForeColor = Color.DarkGray;
            label_step3Text.ForeColor = Color.DarkGray;
            picture_line2.BackColor = Color.DarkGray;
        }

        /// <summary>
        /// Highlights only while the entry is inactive, so leaving the active entry does not clear
        /// its colour.
        /// </summary>
        private void showCollectInfoHover()
        {
            if (!btn_collectInfoClick)
            {
                this.btn_collectInfo.Back = ColorTranslator.FromHtml("#56a3f2");
            }
        }

        private void hideCollectInfoHover()
        {
            if (!btn_collectInfoClick)
                this.btn_collectInfo.Back = Color.Transparent;
        }


        /// <summary>
        /// The button, the picture and the label of the entry all route to one method, so the whole
        /// entry acts as one click target.
        /// </summary>
        private void btn_collectInfo_MouseClick(object sender, MouseEventArgs e)
        {
            clickCollectInfo();
        }

        private void pic_collInfo_MouseClick(object sender, MouseEventArgs e)
        {
            clickCollectInfo();
        }

        private void label_collInfo_Click(object sender, EventArgs e)
        {
            clickCollectInfo();
        }

        private void label_collInfo_MouseClick(object sender, MouseEventArgs e)
        {
            clickCollectInfo();
        }

        private void btn_collectInfo_MouseHover(object sender, EventArgs e)
        {
            showCollectInfoHover();
        }

        private void btn_collectInfo_MouseLeave(object sender, EventArgs e)
        {
            hideCollectInfoHover();
        }

        private void pic_collInfo_MouseHover(object sender, EventArgs e)
        {
            showCollectInfoHover();
        }

        private void pic_collInfo_MouseLeave(object sender, EventArgs e)
        {
            hideCollectInfoHover();
        }

        private void label_collInfo_MouseHover(object sender, EventArgs e)
        {
            showCollectInfoHover();
        }

        private void label_collInfo_MouseLeave(object sender, EventArgs e)
        {
            hideCollectInfoHover();
        }



        /// <summary>
        /// Any text in the name or ID-card box counts as unsaved input. Answering No keeps the
        /// current page and changes nothing.
        /// </summary>
        private void clickCollectList()
        {

            if (txt_name.Text != "" || txt_IDCardNo.Text != "")
            {
                DialogResult result = MessageBox.Show("录入的信息还未保存，一旦离开数据将清空，确认离开当前页？", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Information);
                if (result == DialogResult.No)
                {
                    return;
                }
            }
            // Only step 1 is reset here. clickCollectInfo resets all three steps when the form
            // is shown again.
            resetStep1();//回到第一任务步骤

            btn_collectInfoClick = false;
            btn_collectListClick = true;
            btn_settinClick = false;
            btn_collectList.BringToFront();
            btn_collectInfo.Back = Color.Transparent;
            btn_collectList.Back = ColorTranslator.FromHtml("#56a3f2");
            btn_setting.Back = Color.Transparent;
            // Brings panel_Insert forward and loads the collection list into it, then clears the
            // grid selection so no row starts highlighted.
            insertService.setToFirst(this.panel_Insert);

            insertService.SetPanelControl(panel_Insert, "collect");
            CtrlCollectionFrom.ctrlCollectionFrom.dataGridView1.ClearSelection();

        }

        private void showCollectListHover()
        {
            if (!btn_collectListClick)
            {
                this.btn_collectList.Back = ColorTranslator.FromHtml("#56a3f2");
            }
        }

        private void hideCollectListHover()
        {
            if (!btn_collectListClick)
                this.btn_collectList.Back = Color.Transparent;
        }


        private void btn_collectList_MouseClick(object sender, MouseEventArgs e)
        {
            clickCollectList();
        }

        private void pic_collList_MouseClick(object sender, MouseEventArgs e)
        {
            clickCollectList();
        }

        private void label_collList_MouseClick(object sender, MouseEventArgs e)
        {
            clickCollectList();
        }

        private void btn_collectList_MouseHover(object sender, EventArgs e)
        {
            showCollectListHover();
        }

        private void btn_collectList_MouseLeave(object sender, EventArgs e)
        {
            hideCollectListHover();
        }

        private void pic_collList_MouseHover(object sender, EventArgs e)
        {
            showCollectListHover();
        }

        private void pic_collList_MouseLeave(object sender, EventArgs e)
        {
            hideCollectListHover();
        }

        private void label_collList_MouseHover(object sender, EventArgs e)
        {
            showCollectListHover();
        }

        private void label_collList_MouseLeave(object sender, EventArgs e)
        {
            hideCollectListHover();
        }


        /// <summary>
        /// Follows the same prompt and flag pattern as clickCollectList, but loads the settings
        /// content with the "sys" key and touches no grid.
        /// </summary>
        private void clickSetting()
        {
            if (txt_name.Text != "" || txt_IDCardNo.Text != "")
            {
                DialogResult result = MessageBox.Show("录入的信息还未保存，一旦离开数据将清空，确认离开当前页？", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Information);
                if (result == DialogResult.No)
                {
                    return;
                }
            }
            resetStep1();//回到第一任务步骤

            btn_collectInfoClick = false;
            btn_collectListClick = false;
            btn_settinClick = true;
            btn_setting.BringToFront();
            btn_collectInfo.Back = Color.Transparent;
            btn_collectList.Back = Color.Transparent;
            btn_setting.Back = ColorTranslator.FromHtml("#56a3f2");
            insertService.setToFirst(this.panel_Insert);

            insertService.SetPanelControl(panel_Insert, "sys");

        }

        private void showSettingHover()
        {
            if (!btn_settinClick)
                this.btn_setting.Back = ColorTranslator.FromHtml("#56a3f2");
        }

        private void hideSettingHover()
        {
            if (!btn_settinClick)
                this.btn_setting.Back = Color.Transparent;
        }


        private void btn_setting_MouseClick(object sender, MouseEventArgs e)
        {
            clickSetting();
        }

        private void pic_setting_MouseClick(object sender, MouseEventArgs e)
        {
            clickSetting();
        }

        private void label_setting_MouseClick(object sender, MouseEventArgs e)
        {
            clickSetting();
        }

        private void btn_setting_MouseHover(object sender, EventArgs e)
        {
            showSettingHover();
        }

        private void btn_setting_MouseLeave(object sender, EventArgs e)
        {
            hideSettingHover();
        }

        private void pic_setting_MouseHover(object sender, EventArgs e)
        {
            showSettingHover();
        }

        private void pic_setting_MouseLeave(object sender, EventArgs e)
        {
            hideSettingHover();
        }

        private void label_setting_MouseHover(object sender, EventArgs e)
        {
            showSettingHover();
        }

        private void label_setting_MouseLeave(object sender, EventArgs e)
        {
            hideSettingHover();
        }

        private void btn_editPassword_Click(object sender, EventArgs e)
        {
            // Opens the password dialog without blocking the main form, passing the logged-in user
            // held by FormLogin.
            EditPassWord form = new EditPassWord(FormLogin.user);
            form.Show();
        }


        private void btn_editPassword_MouseHover(object sender, EventArgs e)
        {
            label_tip1.Visible = true;
        }

        private void btn_editPassword_MouseLeave(object sender, EventArgs e)
        {
            label_tip1.Visible = false;
        }




        private void btn_logout_Click(object sender, EventArgs e)
        {
            // The new instance is started before this one closes, so a fresh login window appears
            // as the old process ends.
            System.Diagnostics.Process.Start(Application.ExecutablePath);
            // Closing this form ends the process in FormMain_FormClosing.
            this.Close();
        }

        private void btn_logout_MouseHover(object sender, EventArgs e)
        {
            label_tip2.Visible = true;
        }

        private void btn_logout_MouseLeave(object sender, EventArgs e)
        {
            label_tip2.Visible = false;
        }


        private void btn_min_Click(object sender, EventArgs e)
        {
            WindowState = FormWindowState.Minimized;
        }

        private void btn_min_MouseHover(object sender, EventArgs e)
        {
            label_tip3.Visible = true;
        }

        private void btn_min_MouseLeave(object sender, EventArgs e)
        {
            label_tip3.Visible = false;
        }

        private void btn_close_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Also reached from btn_close_Click. Each .bmp in the startup folder and in its TEMP
        /// subfolder is deleted, then the login form is closed and the process exits. If any step
        /// throws, for example when the TEMP folder is absent, the catch only logs the error, and
        /// the remaining deletes and the explicit exit are skipped.
        /// </summary>
        private void FormMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            try {
                SDT_ClosePort(1001);
                string[] bmpFileNames = Directory.GetFiles(Application.StartupPath, "*.bmp");
                foreach (string tmpFileName in bmpFileNames)
                {
                    File.Delete(tmpFileName);
                }
                string[] tempBmpFileNames = Directory.GetFiles(Application.StartupPath + "\\TEMP\\", "*.bmp");
                foreach (string tmpFileName in tempBmpFileNames)
                {
                    File.Delete(tmpFileName);
                }
                string sMessage = "注册界面正常关闭！";
                LogHelper.WriteLog(MethodBase.GetCurrentMethod().DeclaringType, sMessage);
                FormLogin.formLogin.Close(); Environment.Exit(0);
            }
            catch (Exception ex)
            {
                string sMessage = "注册界面去初始化出错：" + ex.Message;
                LogHelper.WriteLog(MethodBase.GetCurrentMethod().DeclaringType, sMessage);
            }
        }

        private void btn_close_MouseHover(object sender, EventArgs e)
        {
            label_tip4.Visible = true;
        }

        private void btn_close_MouseLeave(object sender, EventArgs e)
        {
            label_tip4.Visible = false;
        }

        //move form set
        private void panel_title_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // The press point inside the title panel is stored negated, so MouseMove can
                // subtract it from the screen position.
                mouseOff = new Point(-e.X, -e.Y);
                leftFlag = true;
            }
        }

        private void panel_title_MouseMove(object sender, MouseEventArgs e)
        {
            if (leftFlag)
            {
                // Pressing at panel point (30,10) and moving the mouse to screen point (500,300)
                // sets Location to (470,290), so the form follows the cursor at a fixed offset.
                Point mouseSet = Control.MousePosition;
                mouseSet.Offset(mouseOff.X, mouseOff.Y);
                Location = mouseSet;
            }
        }

        /// <summary>
        /// Releasing the button stops the drag. Without this, plain mouse movement would keep
        /// moving the form.
        /// </summary>
        private void panel_title_MouseUp(object sender, MouseEventArgs e)
        {
            if (leftFlag)
            {
                leftFlag = false;
            }
        }

        #region 将虹膜数据转化成图片
        /// <summary>
        /// Returns null when the text is not valid Base64 or the bytes are not a readable image,
        /// because the empty catch swallows the error. Callers must null-check, as
        /// axIrisDevCtrl1_OnCapture does.
        /// </summary>
        public Bitmap Base64StringToImage(string basestr)
        {
            Bitmap bmpReturn = null;
            try
            {
                byte[] arr = Convert.FromBase64String(basestr);
                MemoryStream ms = new MemoryStream(arr);
                // GDI+ reads a bitmap's stream for as long as the bitmap lives, so a copy is kept
                // and the stream can be closed.
                Bitmap read = new Bitmap(ms);
                Bitmap bmp = new Bitmap(read);
                read.Dispose();
                ms.Close();
                ms.Dispose();

                bmpReturn = bmp;
            }
            catch (Exception)
            {
            }
            return bmpReturn;
        }
        #endregion

        /// <summary>
        /// Subtracts the birth year from the current year and takes one off if this year's birthday
        /// is still ahead. A birthday on 20 May checked 24 calendar years later on 19 May gives 24
        /// − 1 = 23. A 29 February birthday counts as reached only from 1 March in non-leap years.
        /// </summary>
        private string countAge(DateTime birthday)
        {
            DateTime nowdate = DateTime.Now;
            int age = nowdate.Year - birthday.Year;
            if (nowdate.Month < birthday.Month || (nowdate.Month == birthday.Month && nowdate.Day < birthday.Day))
            {
                age--;
            }
            return age.ToString();
        }

        /// <summary>
        /// Designer-style disposal: the components container is released only on explicit disposal,
        /// then the base form cleans up.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

    }
}
