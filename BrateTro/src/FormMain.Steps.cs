/*
 * Drives a three-tab wizard on FormMain that registers a person and their iris images. Step 1
 * checks identity fields and builds person and personExt, step 2 checks collection details and
 * builds irisDataColl, and step 3 runs the iris device and saves everything. These objects, plus
 * devInited and isCaptureForce, are form fields shared by the handlers, so the steps must run in
 * order: step 2 reads person.cardType and writes personExt, and saving uses all of them. Date
 * pickers write yyyy-MM-dd text into text boxes that the steps later parse, and the small drop
 * buttons only open the matching list or calendar.
 */
using BrateTro.irisDb.model;
using BrateTro.irisDb.service;
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using BrateTro.insertForm.service;
using DevComponents.DotNetBar;
using AxIrisDevCtrlLib;
using System.Drawing.Imaging;

namespace BrateTro
{
    public partial class FormMain : Form
    {
        /// <summary>
        /// Step 1 "next": runs the checks in a fixed order, and the first failure shows a warning
        /// and returns, leaving the tab unchanged. Only when every check passes are new person and
        /// personExt objects built, replacing any earlier ones.
        /// </summary>
        private void btn_nextStep12_Click(object sender, EventArgs e)
        {
            try
            {
                if (txt_name.Text.Trim() == "")
                {
                    MessageBox.Show(this,"姓名不能为空！","提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                if (!Validation.CheckName(txt_name.Text.Trim()))
                {
                    MessageBox.Show(this, "请输入真实姓名！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                // Casts the selection to cardType, so comboBox_cardType must hold cardType values;
                // a number is required for every type except cardType.无证件.
                if ((cardType)comboBox_cardType.SelectedItem != cardType.无证件 && txt_IDCardNo.Text.Trim() == "")
                {
                    MessageBox.Show(this, "证件号码不能为空！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                // Only the two resident ID types are checked with Validation.CheckIDCard; other
                // card types accept any non-empty number.
                if (comboBox_cardType.Text == "身份证" || comboBox_cardType.Text == "临时居民身份证")
                {
                    if (!Validation.CheckIDCard(txt_IDCardNo.Text.Trim()))
                    {
                        MessageBox.Show(this, "请输入正确的身份证号！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }
                }
                
                if (!radio_male.Checked && !radio_female.Checked)
                {
                    MessageBox.Show(this, "请选择性别！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                // Runs after the "choose a sex" check, so the user must still pick one, but an
                // 18-character ID overrides it. The 17th character (index 16) decides: odd gives
                // male, even gives female. For example, a digit 3 checks radio_male.
                if (comboBox_cardType.Text == "身份证" || comboBox_cardType.Text == "临时居民身份证")
                {
                    if (txt_IDCardNo.Text.Length == 18)
                    {
                        if (Convert.ToInt16(txt_IDCardNo.Text.Substring(16, 1)) % 2 == 1)
                        {
                            radio_male.Checked = true;
                        }
                        else
                            radio_female.Checked = true;
                    }
                }
                if (txt_birthday.Text == "")
                {
                    MessageBox.Show(this, "生日不能为空！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                // Rebuilds the birth date from the ID and compares it as a string with
                // txt_birthday. This works because both sides use the yyyy-MM-dd form. For an
                // 18-character ID, "19900512" at index 6 becomes "1990-05-12". For a 15-character
                // ID, "900512" becomes "19900512" and then "1990-05-12".
                if (comboBox_cardType.Text == "身份证" || comboBox_cardType.Text == "临时居民身份证")
                {
                    string birth = "";

                    if (txt_IDCardNo.Text.Length == 15)
                        birth = ("19" + txt_IDCardNo.Text.Substring(6, 6)).Insert(4, "-").Insert(7, "-");
                    else if (txt_IDCardNo.Text.Length == 18)
                    {
                        birth = txt_IDCardNo.Text.Substring(6, 8).Insert(4, "-").Insert(7, "-");

                    }
                    // For any other ID length, birth stays "". The birthday was already required
                    // to be non-empty, so such an ID always ends here with the mismatch warning.
                    if (birth != txt_birthday.Text)
                    {
                        MessageBox.Show(this, "所选生日与身份证号中的生日不一致！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }
                }
                // The duplicate check runs only when a number was entered; any positive count from
                // the service counts as already present.
                if (txt_IDCardNo.Text.Trim() != "" && iUserIrisService.IsIDCardNoPresent(txt_IDCardNo.Text.Trim()) > 0)
                {
                    MessageBox.Show("已存在该证件号码！");
                    return;
                }

                person = new Person();
                person.name = txt_name.Text.Trim();
                if (radio_male.Checked)
                    person.sex = "1";
                else if (radio_female.Checked)
                    person.sex = "2";
                person.cardType = comboBox_cardType.SelectedItem.GetHashCode().ToString();
                // An empty number is stored as null rather than "".
                if (txt_IDCardNo.Text.Trim() != "")
                    person.idCardNo = txt_IDCardNo.Text.Trim();
                else
                    person.idCardNo = null;
                person.nation = comboBox_nation.SelectedItem.GetHashCode().ToString();
                // Parsed from the text box, which step 1 has already required to be non-empty.
                person.birthday = Convert.ToDateTime(txt_birthday.Text);


                personExt = new PersonExt();
                // The personExt columns take the country selection's code (column1) and the
                // trimmed txt_cerAuth and txt_addr1 text (column2, column3).
                personExt.column1 = comboBox_country.SelectedItem.GetHashCode().ToString();
                // The validity period is stored only when both ends are set, as "start,end", for
                // example "2015-01-01,2035-01-01".
                if (txt_startTime.Text != "" && txt_endTime.Text != "")
                    personExt.column6 = txt_startTime.Text + "," + txt_endTime.Text;
                personExt.column2 = txt_cerAuth.Text.Trim();
                personExt.column3 = txt_addr1.Text.Trim();
                // The ID face picture, if any, is stored in column7 as a BMP data URI, the same
                // encoding the iris images use when saving.
                if (pic_IDFace.Image != null)
                {
                    Image image = pic_IDFace.Image;
                    using (MemoryStream ms = new MemoryStream())
                    {
                        image.Save(ms, ImageFormat.Bmp);
                        byte[] arr = ms.ToArray();
                        ms.Close();
                        personExt.column7 = "data:image/bmp;base64," + Convert.ToBase64String(arr);
                    }
                }
                // Moves to tab index 1 and turns the step 2 label and connecting line black to
                // mark the step as reached.
                tabControl_Main.SelectedTab = tabControl_Main.TabPages[1];
                label_step2.ForeColor = Color.Black;
                label_step2Text.ForeColor = Color.Black;
                picture_line1.BackColor = Color.Black;
            }
            catch (Exception ex)
            {
                // Any failure in step 1 is logged and shown, and the tab does not change.
                string msg = "保存基础信息出错：" + ex.Message;
                LogHelper.WriteLog(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType, msg);
                MessageBox.Show(msg);
            }
        }
        /// <summary>
        /// A future date is rejected and the text boxes keep their old values. Otherwise the date
        /// is written in yyyy-MM-dd, the form step 1 compares against the ID.
        /// </summary>
        private void picker_birthday_ValueChanged(object sender, EventArgs e)
        {
            if (picker_birthday.Value > System.DateTime.Now)
            {
                MessageBox.Show("请选择正确的出生日期！");
                return;
            }
            txt_birthday.Text=picker_birthday.Value.ToString("yyyy-MM-dd");
            txt_age.Text = countAge(picker_birthday.Value);
        }

        /// <summary>
        /// The start date must be strictly before the end date, compared at day precision by
        /// formatting the picker value and parsing it again. When it is not, the warning shows and
        /// txt_startTime is left unchanged.
        /// </summary>
        private void picker_startTime_ValueChanged(object sender, EventArgs e)
        {
            if (txt_endTime.Text != "")
            {
                if (Convert.ToDateTime(txt_endTime.Text) <= Convert.ToDateTime(picker_startTime.Value.ToString("yyyy-MM-dd")))
                {
                    MessageBox.Show("起始日期必须在结束日期之前！");
                    return;
                }
            }
            if (picker_startTime.Text != "")
                txt_startTime.Text = picker_startTime.Value.ToString("yyyy-MM-dd");
        }

        /// <summary>
        /// Mirrors the start-date handler: the end date must be strictly after any start date
        /// already entered, or txt_endTime is not updated.
        /// </summary>
        private void picker_endTime_ValueChanged(object sender, EventArgs e)
        {
            if (txt_startTime.Text != "")
            {
                if (Convert.ToDateTime(txt_startTime.Text) >= Convert.ToDateTime(picker_endTime.Value.ToString("yyyy-MM-dd")))
                {
                    MessageBox.Show("结束日期必须在起始日期之后！");
                    return;
                }
            }
            if (picker_endTime.Text != "")
                txt_endTime.Text = picker_endTime.Value.ToString("yyyy-MM-dd");
        }

        /// <summary>
        /// Fills the birthday, age and (for 18 characters) sex from the number as it is typed. This
        /// happens only for the resident ID types and cardType.无证件, and only once
        /// Validation.CheckIDCard accepts the text.
        /// </summary>
        private void txt_IDCardNo_TextChanged(object sender, EventArgs e)
        {
            if (txt_IDCardNo.Text != "" && ((cardType)comboBox_cardType.SelectedItem ==cardType.身份证 || (cardType)comboBox_cardType.SelectedItem == cardType.临时居民身份证 || (cardType)comboBox_cardType.SelectedItem==cardType.无证件))
            {
                if(Validation.CheckIDCard(txt_IDCardNo.Text))
                {
                    string idcard = txt_IDCardNo.Text;
                    string birth = "";
                    // Here "19" is prefixed after the dashes are inserted, so "900512" becomes
                    // "90-05-12" and then "1990-05-12", the same result step 1 gets.
                    if (idcard.Length == 15)
                        birth = "19" + idcard.Substring(6, 6).Insert(2, "-").Insert(5, "-");
                    else if (idcard.Length == 18)
                    {
                        birth = idcard.Substring(6, 8).Insert(4, "-").Insert(7, "-");
                        if (Convert.ToInt16(idcard.Substring(16, 1)) % 2 == 1)
                        {
                            radio_male.Checked = true;
                        }
                        else
                            radio_female.Checked = true;
                    }
                    txt_birthday.Text = birth;
                    // Reuses the date string just built, so birth must already be a parseable date
                    // at this point.
                    txt_age.Text = countAge(Convert.ToDateTime(birth));

                }
            }
        }

        private void btn_dropCardType_Click(object sender, EventArgs e)
        {
            comboBox_cardType.DroppedDown = true;
        }

        private void btn_dropCountry_Click(object sender, EventArgs e)
        {
            comboBox_country.DroppedDown = true;
        }

        private void btn_dropNation_Click(object sender, EventArgs e)
        {
            comboBox_nation.DroppedDown = true;
        }

        /// <summary>
        /// The picker must have focus for the F4 keystroke to open its calendar drop-down; the same
        /// pattern serves the end-date, birthday and focus-end-date buttons.
        /// </summary>
        private void btn_dropStart_Click(object sender, EventArgs e)
        {
            picker_startTime.Focus();
            SendKeys.Send("{F4}");
        }

        private void btn_dropEnd_Click(object sender, EventArgs e)
        {
            picker_endTime.Focus();
            SendKeys.Send("{F4}");
        }

        private void btn_DropBirth_Click(object sender, EventArgs e)
        {
            picker_birthday.Focus();
            SendKeys.Send("{F4}");
        }

        /// <summary>
        /// Copies the chosen item's text into the companion text box; SelectedIndex -1 (nothing
        /// selected) is ignored. The nation, collection place and collection reason handlers work
        /// the same way.
        /// </summary>
        private void comboBox_country_SelectedIndexChanged_1(object sender, EventArgs e)
        {
            if (comboBox_country.SelectedIndex > -1)
                txt_country.Text = comboBox_country.SelectedItem.ToString();
        }

        private void comboBox_nation_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (comboBox_nation.SelectedIndex > -1)
                txt_nation.Text = comboBox_nation.SelectedItem.ToString();
        }
        /// <summary>
        /// Returns to tab 0 and greys the step 2 indicators, undoing what step 1's "next" set. The
        /// objects already built are kept.
        /// </summary>
        private void btn_lastStep21_Click(object sender, EventArgs e)
        {
            tabControl_Main.SelectedIndex = 0;
            label_step2.ForeColor = Color.DarkGray;
            label_step2Text.ForeColor = Color.DarkGray;
            picture_line1.BackColor = Color.DarkGray;
        }

        /// <summary>
        /// Step 2 "next": the reason and place must be chosen, and phone numbers are optional but
        /// must pass Validation.CheckMobliePhone when entered. It then builds a new irisDataColl;
        /// errors are only shown, not logged.
        /// </summary>
        private void btn_nextStep23_Click(object sender, EventArgs e)
        {
            try
            {
                if (comboBox_collReason.Text == "")
                {
                    MessageBox.Show("采集原因不能为空！");
                    return;
                }

                if (comboBox_collPlace.Text == "")
                {
                    MessageBox.Show("采集场地不能为空！");
                    return;
                }
                if (txt_tel1.Text != "")
                {
                    if (!Validation.CheckMobliePhone(txt_tel1.Text))
                    {
                        MessageBox.Show("请输入正确的手机号1！");
                        return;
                    }
                }
                if (txt_tel2.Text != "")
                {
                    if (!Validation.CheckMobliePhone(txt_tel2.Text))
                    {
                        MessageBox.Show("请输入正确的手机号2！");
                        return;
                    }
                }
                irisDataColl = new IrisDataColl();
                irisDataColl.tel1 = txt_tel1.Text.Trim();
                irisDataColl.tel2 = txt_tel2.Text.Trim();
                // The reason and place are stored as the selected items' hash codes, like the step
                // 1 selections.
                irisDataColl.collReason = comboBox_collReason.SelectedItem.GetHashCode().ToString();
                irisDataColl.collPlace = comboBox_collPlace.SelectedItem.GetHashCode().ToString();
                // Each yes/no pair is stored as "1" or "0"; if neither radio is checked, the field
                // is left unset.
                if (radio_flgForcePersonY.Checked)
                    irisDataColl.flgForcePerson = "1";
                else if (radio_flgForcePersonN.Checked)
                    irisDataColl.flgForcePerson = "0";
                if (radio_flgFocusY.Checked)
                    irisDataColl.flgFocus = "1";
                else if (radio_flgFocusN.Checked)
                    irisDataColl.flgFocus = "0";
                if (radio_flgWoY.Checked)
                    irisDataColl.flgWo = "1";
                else if (radio_flgWoN.Checked)
                    irisDataColl.flgWo = "0";
                if (txt_focusEndDate.Text != "")
                    irisDataColl.focusEndDate = Convert.ToDateTime(txt_focusEndDate.Text);
                irisDataColl.focusRemarks = txt_focusRemarks.Text.Trim();
                irisDataColl.reasonCollDesc = txt_remarks.Text.Trim();
                
                
                irisDataColl.collName = FormLogin.user.Name;
                irisDataColl.isCer = "1";
                // Marks the record as having no certificate when step 1 stored cardType.无证件's
                // number. This needs person from step 1.
                if (person.cardType == ((int)cardType.无证件).ToString())
                {
                    irisDataColl.isCer = "0";
                }
                // collWay is "1" when isReadCard is set and "2" otherwise.
                if (isReadCard)
                {
                    irisDataColl.collWay = "1";
                }
                else
                    irisDataColl.collWay = "2";
                // Writes into the personExt built in step 1, so step 1 must have succeeded first.
                personExt.column4 = txt_addr2.Text.Trim();
                tabControl_Main.SelectedIndex = 2;
                label_step3.ForeColor = Color.Black;
                label_step3Text.ForeColor = Color.Black;
                picture_line2.BackColor = Color.Black;
                // The forced-capture button starts disabled on entering step 3.
                btn_captureForce.Enabled = false;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void btn_dropCollPlace_Click(object sender, EventArgs e)
        {
            comboBox_collPlace.DroppedDown = true;
        }

        private void comboBox_collPlace_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (comboBox_collPlace.SelectedIndex > -1)
                txt_collPlace.Text = comboBox_collPlace.SelectedItem.ToString();
        }

        private void btn_dropCollReason_Click(object sender, EventArgs e)
        {
            comboBox_collReason.DroppedDown = true;
        }

        private void comboBox_collReason_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (comboBox_collReason.SelectedIndex > -1)
                txt_collReason.Text = comboBox_collReason.SelectedItem.ToString();
        }

        private void picker_focusEndDate_ValueChanged(object sender, EventArgs e)
        {
            txt_focusEndDate.Text = picker_focusEndDate.Value.ToString("yyyy-MM-dd");
        }

        private void btn_dropFocusEndDate_Click(object sender, EventArgs e)
        {
            picker_focusEndDate.Focus();
            SendKeys.Send("{F4}");
        }

        /// <summary>
        /// Shows the focus end-date and remarks fields only for "yes". It moves the general remarks
        /// label and box down 50 pixels (228 to 278, 223 to 273) to make room, and back up for
        /// "no".
        /// </summary>
        private void radio_flgFocusY_CheckedChanged(object sender, EventArgs e)
        {
            if (radio_flgFocusY.Checked)
            {
                label4.Visible = true;
                txt_focusEndDate.Visible = true;
                picker_focusEndDate.Visible = true;
                label5.Visible = true;
                txt_focusRemarks.Visible = true;
                btn_dropFocusEndDate.Visible = true;
                btn_dropFocusEndDate.BringToFront();
                label_remarks.Location = new Point(109, 278);
                txt_remarks.Location = new Point(180,273);
            }
            else if (radio_flgFocusN.Checked)
            {
                label4.Visible = false;
                txt_focusEndDate.Visible = false;
                picker_focusEndDate.Visible = false;
                label5.Visible = false;
                txt_focusRemarks.Visible = false;
                btn_dropFocusEndDate.Visible = false;
                label_remarks.Location = new Point(109, 228);
                txt_remarks.Location = new Point(180, 223);
            }
        }

        /// <summary>
        /// Returns to tab index 1 and greys the step 3 indicators.
        /// </summary>
        private void btn_lastStep32_Click(object sender, EventArgs e)
        {
            tabControl_Main.SelectedIndex = 1;
            label_step3.ForeColor = Color.DarkGray;
            label_step3Text.ForeColor = Color.DarkGray;
            picture_line2.BackColor = Color.DarkGray;
        }

        /// <summary>
        /// Needs at least one eye image; either side alone is enough.
        /// </summary>
        private void btn_save_Click(object sender, EventArgs e)
        {
            if (pic_imageL1.Image == null && pic_imageR1.Image == null)
            {
                MessageBox.Show("请先采集虹膜图片！", "提示", MessageBoxButtons.OK);
                return;
            }
                btn_save.Enabled = false;
                bool saved = false;
                try
                {
                    // Each id is a new Guid's first 8 bytes read as a long. personExt and
                    // irisDataColl point to the person through targetId and sId.
                    person.id = BitConverter.ToInt64(Guid.NewGuid().ToByteArray(), 0);
                    personExt.id = BitConverter.ToInt64(Guid.NewGuid().ToByteArray(), 0);
                    personExt.targetId = person.id;
                    // These three writes are separate calls, and a nonzero result means failure.
                    // Nothing here undoes an earlier write when a later one returns a failure; an
                    // exception does, in the catch below.
                    if (iUserIrisService.AddPerson(person, personExt) != 0)
                    {
                        MessageBox.Show("保存失败，数据库异常！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }


                    irisDataColl.irId = BitConverter.ToInt64(Guid.NewGuid().ToByteArray(), 0);
                    irisDataColl.sId = person.id;
                    // The collection number comes from the service. Department name and index come
                    // from the app config, and flgUpload "0" marks the record as not yet uploaded.
                    irisDataColl.collNum = iUserIrisService.getCollNum();
                    irisDataColl.collType = comboBox_collType.SelectedItem.GetHashCode().ToString();
                    irisDataColl.defReason = comboBox_defReason.SelectedItem.GetHashCode().ToString();
                    irisDataColl.collTime = DateTime.Now;
                    irisDataColl.stName = ConfigHelper.GetAppConfig("DeptName").Trim();
                    irisDataColl.stType = ConfigHelper.GetAppConfig("DeptIndex").Trim();
                    irisDataColl.flgUpload = "0";
                    if (iUserIrisService.AddIrisDataColl(irisDataColl) != 0)
                    {
                        MessageBox.Show("保存失败，数据库异常！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }

                    irisData = new IrisData();
                    irisData.irId = irisDataColl.irId;
                    irisData.sId = person.id;

                    // Each captured image is copied into a new Bitmap, converted to grayscale, and
                    // stored as a BMP data URI. Only the grayscale copy is disposed here.
                    if (pic_imageL1.Image != null)
                    {
                        Bitmap grimage = bmpTool.RgbToGrayScale(new Bitmap(pic_imageL1.Image));
                        using (MemoryStream ms = new MemoryStream())
                        {
                            grimage.Save(ms, ImageFormat.Bmp);
                            byte[] arr = ms.ToArray();
                            ms.Close();
                            irisData.imageL1Data = "data:image/bmp;base64," + Convert.ToBase64String(arr);
                        }
                        grimage.Dispose();
                    }
                    if (pic_imageR1.Image != null)
                    {
                        Bitmap grimage = bmpTool.RgbToGrayScale(new Bitmap(pic_imageR1.Image));
                        using (MemoryStream ms = new MemoryStream())
                        {
                            grimage.Save(ms, ImageFormat.Bmp);
                            byte[] arr = ms.ToArray();
                            ms.Close();
                            irisData.imageR1Data = "data:image/bmp;base64," + Convert.ToBase64String(arr);
                        }
                        grimage.Dispose();
                    }
                    if (iUserIrisService.AddIrisData(irisData) != 0)
                    {
                        MessageBox.Show("保存失败，数据库异常！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                    // Set before the dialog, so an exception after this point no longer deletes
                    // the saved person in the catch.
                    saved = true;
                    DialogResult dialogResult = MessageBox.Show("保存成功！\n是否继续添加人员？", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Information);
                    // "No" reloads the full saved record by person.id through the ref parameters
                    // and switches to the detail panel. "Yes" returns to tab 0 with steps 2 and 3
                    // greyed for the next person.
                    if (dialogResult == DialogResult.No)
                    {
                        iUserIrisService.GetDetail(person.id, ref person, ref personExt,ref irisDataColl, ref irisData);
                        insertService.setToFirst(panel_Insert);
                         insertService.SetPanelControl(panel_Insert, "detail");
                        panel4.Visible = false;
                        panel_steps.Visible = false;
                        panel_Insert.BringToFront();
                    }
                    else
                    {
                        tabControl_Main.SelectedIndex = 0;
                        label_step3.ForeColor = Color.DarkGray;
                        label_step3Text.ForeColor = Color.DarkGray;
                        picture_line2.BackColor = Color.DarkGray;
                        label_step2.ForeColor = Color.DarkGray;
                        label_step2Text.ForeColor = Color.DarkGray;
                        picture_line1.BackColor = Color.DarkGray;
                        panel4.Visible = true;
                        panel_steps.Visible = true;
                    }
                    // Both branches then clear the step inputs, images and quality labels and
                    // re-initialize the input items. The step objects keep their last values until
                    // the next step 1 replaces them.
                    resetStep1();
                    resetStep2();
                    pic_imageL1.Image = null;
                    pic_imageR1.Image = null;
                    label_qualityL.Text = "";
                    label_qualityR.Text = "";
                    btn_save.Enabled = true;
                    initInputItems();
                    btn_captureForce.Enabled = false;
                }
                catch (Exception ex)
                {
                    string msg = "注册失败：" + ex.Message;
                    LogHelper.WriteLog(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType, msg);
                    MessageBox.Show(msg, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    // A record that was not saved whole is removed again.
                    if (!saved) iUserIrisService.DeletePerson(person.id);
                    // After any save failure the capture is stopped and the device closed, so the
                    // next capture initializes it again.
                    devInited = false;
                    axIrisDevCtrl1.StopCapture();
                    axIrisDevCtrl1.IrisClose();
                }
                finally
                {
                    btn_save.Enabled = true;
                }
        }

        /// <summary>
        /// Locks the eye-type and reason selectors and both capture buttons while a capture runs.
        /// The device is initialized at most once until devInited is cleared, and the eye type
        /// comes from the collection-type selection.
        /// </summary>
        private void btn_captureIris_Click(object sender, EventArgs e)
        {
            try
            {
                comboBox_collType.Enabled = false;
                comboBox_defReason.Enabled = false;
                btn_captureIris.Enabled = false;
                btn_captureForce.Enabled = false;
                btn_dropCollType.Enabled = false;
                btn_dropDefReason.Enabled = false;
                txt_collType.Enabled = false;
                txt_defReason.Enabled = false;
                btn_dropCollType.BackColor = ColorTranslator.FromHtml("#ECEEF2");
                btn_dropDefReason.BackColor = ColorTranslator.FromHtml("#ECEEF2");
                if (!devInited)
                {
                    string rawdata = "{\"log\":\"0\",\"white_brightness\":\"240\"}";
                    int retInt = axIrisDevCtrl1.IrisInit(rawdata);
                    if (retInt == 0)
                    {
                        devInited = true;
                    }
                    else
                    {
                        // If initialization fails, only the normal capture button and the video
                        // panel come back. The selectors stay locked.
                        btn_captureIris.Enabled = true;
                        panel_vedioImage.Visible = true;
                        MessageBox.Show("采集设备启动失败，请重试！", "错误", MessageBoxButtons.OK);
                        return;
                    }
                }
                panel_vedioImage.Visible = false;
                label_qualityL.Text = "";
                label_qualityR.Text = "";
                pic_imageL1.Image = null;
                pic_imageR1.Image = null;
                string dataStr = "{\"eyeType\":\"" + comboBox_collType.SelectedItem.GetHashCode().ToString() + "\"}";
                axIrisDevCtrl1.StartCapture(dataStr);
                // Records which mode started the capture.
                isCaptureForce = false;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void btn_captureForce_Click(object sender, EventArgs e)
        {
            try
            {
                comboBox_collType.Enabled = false;
                comboBox_defReason.Enabled = false;
                btn_captureIris.Enabled = false;
                btn_captureForce.Enabled = false;
                btn_dropCollType.Enabled = false;
                btn_dropDefReason.Enabled = false;
                txt_collType.Enabled = false;
                txt_defReason.Enabled = false;
                btn_dropCollType.BackColor = ColorTranslator.FromHtml("#ECEEF2");
                btn_dropDefReason.BackColor = ColorTranslator.FromHtml("#ECEEF2");
                if (!devInited)
                {
                    string rawdata = "{\"log\":\"0\",\"white_brightness\":\"240\"}";
                    int retInt = axIrisDevCtrl1.IrisInit(rawdata);
                    if (retInt == 0)
                    {
                        devInited = true;
                    }
                    else
                    {
                        btn_captureForce.Enabled = true;
                        MessageBox.Show("采集设备启动失败，请重试！", "Error", MessageBoxButtons.OK);
                        return;
                    }
                }
                panel_vedioImage.Visible = false;
                label_qualityL.Text = "";
                label_qualityR.Text = "";
                pic_imageL1.Image = null;
                pic_imageR1.Image = null;
                string dataStr = "{\"eyeType\":\"" + comboBox_collType.SelectedItem.GetHashCode().ToString() + "\"}";
                // Same sequence as normal capture but in forced mode. On init failure only the
                // forced capture button is re-enabled, for a retry.
                axIrisDevCtrl1.StartCaptureForce(dataStr);
                isCaptureForce = true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Stops capture, closes the device and resets it in that order. It then disables forced
        /// capture and sets its text colour back to black.
        /// </summary>
        private void btn_resetDev_Click(object sender, EventArgs e)
        {
            axIrisDevCtrl1.StopCapture();
            axIrisDevCtrl1.IrisClose();
            axIrisDevCtrl1.ReSet();
            btn_captureForce.Enabled = false;
            btn_captureForce.ForeColor = Color.Black;
        }
    }
}
