/*
 * Drives a three-step registration screen: step 1 gathers identity-document details, either typed
 * in or read from an ID card reader, step 2 gathers collection details, and step 3 holds iris
 * capture choices, eye images and quality labels. When the form is first shown, the combo boxes
 * are filled from enum values and then given defaults. Selecting the default card type fires the
 * card-type handler, which wipes and unlocks step 1, and the Shown handler then locks it again. A
 * card read calls sdtapi.dll in a fixed order (find, select, read), decodes fixed UTF-16 byte
 * ranges into the step 1 controls, and turns the photo bytes into a bitmap through a temporary
 * file passed to GetBmp. The reset methods each clear one step, while inputBoxDisable and
 * inputBoxEnable switch step 1 between locked and editable, and static fields expose the form and
 * the logged-in user.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using AxIrisDevCtrlLib;
using System.Collections;
using BrateTro.irisDb;
using BrateTro.irisDb.model;
using BrateTro.irisDb.service;
using System.IO;
using log4net;

namespace BrateTro
{
    public partial class FormMain : Form
    {
        /// <summary>
        /// Native entry points for the ID card reader, called in the order find, select, read, each
        /// with the port number; the byte buffers are marshalled [In, Out] so data the reader
        /// writes comes back in the same arrays, and the two ref lengths in the read call return
        /// how many bytes each buffer received.
        /// </summary>
        [DllImport("sdtapi.dll")]
        static extern int SDT_OpenPort(int iPort);
        [DllImport("sdtapi.dll")]
        static extern int SDT_ClosePort(int iPort);
        [DllImport("sdtapi.dll")]
        static extern int SDT_StartFindIDCard(int iPort, [In, Out] byte[] pucManaInfo, int iIfOpen);
        [DllImport("sdtapi.dll")]
        static extern int SDT_SelectIDCard(int iPort, [In, Out] byte[] pucManaMsg, int iIfOpen);
        [DllImport("sdtapi.dll")]
        static extern int SDT_ReadBaseMsg(int iPort, [In, Out] Byte[] pucCHMsg, ref uint puiCHMsgLen, [In, Out] Byte[] pucPHMsg, ref uint puiPHMsgLen, int iIfOpen);

        /*解码 照片*/
        [DllImport("WltRS.dll")]
        static extern int GetBmp(string Wlt_File, int intf);

        /// <summary>
        /// Set in the constructor to the newest instance so other code can reach this form without
        /// holding a reference; user is copied from FormLogin.user at the same moment.
        /// </summary>
        public static FormMain formMain;
        private FormLogin formLogin;
        public static irisDb.model.User user;     //用户信息
        private Point mouseOff;//鼠标移动位置变量
        private bool leftFlag;//标签是否为左键
        private bool devInited = false;//设备初始化
        private bool cardReaderInited = false; //OCR初始化
        private bool isICSConnected = false;  // 设备是否断开连接
        /// <summary>
        /// Set to true in btn_readCard_Click once the reader's find step succeeds, and back to
        /// false when the user chooses manual entry.
        /// </summary>
        private bool isReadCard = false;  // 是否已读取过身份证
        private bool isCaptureForce = false;  // 是否强行采集--采集图像质量需达到60
        private bool btn_collectInfoClick = true;
        private bool btn_collectListClick = false;
        private bool btn_settinClick = false;
        /// <summary>
        /// Field initializers run before the constructor body, so an exception from
        /// DbService.getEntity or from this cast is not caught by the constructor's try block; the
        /// cast throws InvalidCastException if the returned object does not implement
        /// IUserIrisService.
        /// </summary>
        IUserIrisService iUserIrisService = (IUserIrisService)DbService.getEntity("IUserIrisService");

        private IContainer components = null;
        private Panel panel_title;
        private Label label_wellcome;
        private Button btn_close;
        private Label label2;
        private Panel panel_tab;
        private DevComponents.DotNetBar.TabControlPanel tabControlPanel2;
        private DevComponents.DotNetBar.TabItem tabItem3;
        private PictureBox picture_line2;
        private PictureBox picture_line1;
        private Label label_step3Text;
        private Label label_step2Text;
        private Label label_step1Text;
        private Label label_step2;
        private Label label_step1;
        private Label label_step3;
        public Panel panel_Insert;
        private Label label20;
        private Label label_collInfo;
        private PictureBox pic_collInfo;
        private RoundPanel btn_collectInfo;
        private RoundPanel btn_setting;
        private PictureBox pic_setting;
        private Label label_setting;
        private RoundPanel btn_collectList;
        private PictureBox pic_collList;
        private Label label_collList;
        private Button btn_editPassword;
        private Button btn_logout;
        private Button btn_min;
        public Panel panel_steps;
        public Panel panel4;
        private Label label_tip2;
        private Label label_tip1;
        private Label label_tip3;
        private Label label_tip4;
        private MyTabControl tabControl_Main;
        private TabPage tabPage1;
        private TabPage tabPage2;
        private DevComponents.DotNetBar.ButtonX btn_dropStart;
        private DevComponents.DotNetBar.Controls.TextBoxX txt_addr1;
        private DevComponents.DotNetBar.Controls.TextBoxX txt_age;
        private DevComponents.DotNetBar.Controls.TextBoxX txt_cerAuth;
        private Button btn_dropNation;
        private DevComponents.DotNetBar.Controls.TextBoxX txt_nation;
        private ComboBox comboBox_nation;
        private DevComponents.DotNetBar.Controls.TextBoxX txt_IDCardNo;
        private DevComponents.DotNetBar.Controls.TextBoxX txt_name;
        private DevComponents.DotNetBar.Controls.TextBoxX txt_cardType;
        private Button btn_dropCountry;
        private RadioButton radio_male;
        private Label label25;
        private RadioButton radio_female;
        private Label label24;
        private ComboBox comboBox_cardType;
        private Label label8;
        private Label label14;
        private Label label12;
        private Label label10;
        private Label label3;
        private Label label19;
        private Label label18;
        private Label lbGender;
        private Label lbName;
        public Label lblLastname;
        private Label label6;
        private Label label7;
        private Label label9;
        private Label label16;
        private PictureBox pic_IDFace;
        private DevComponents.DotNetBar.Controls.TextBoxX txt_country;
        private ComboBox comboBox_country;
        private DevComponents.DotNetBar.Controls.TextBoxX txt_startTime;
        private DateTimePicker picker_startTime;
        private DevComponents.DotNetBar.Controls.TextBoxX txt_endTime;
        private Label label1;
        private DateTimePicker picker_endTime;
        private DevComponents.DotNetBar.Controls.TextBoxX txt_birthday;
        private DateTimePicker picker_birthday;
        private RoundButton btn_readCard;
        private RoundButton btn_input;
        private RoundButton btn_nextStep12;
        private DevComponents.DotNetBar.Controls.TextBoxX txt_collReason;
        private ComboBox comboBox_collReason;
        private Button btn_dropCollPlace;
        private DevComponents.DotNetBar.Controls.TextBoxX txt_collPlace;
        private ComboBox comboBox_collPlace;
        private DevComponents.DotNetBar.Controls.TextBoxX txt_focusRemarks;
        private DevComponents.DotNetBar.ButtonX btn_dropFocusEndDate;
        private DevComponents.DotNetBar.Controls.TextBoxX txt_focusEndDate;
        private DateTimePicker picker_focusEndDate;
        private DevComponents.DotNetBar.Controls.TextBoxX txt_remarks;
        private DevComponents.DotNetBar.Controls.TextBoxX txt_tel2;
        private DevComponents.DotNetBar.Controls.TextBoxX txt_addr2;
        private DevComponents.DotNetBar.Controls.TextBoxX txt_tel1;
        private Label label91;
        private Panel panel3;
        private RadioButton radio_flgWoY;
        private RadioButton radio_flgWoN;
        private Panel panel1;
        private RadioButton radio_flgFocusY;
        private RadioButton radio_flgFocusN;
        private Label label5;
        private Label label4;
        private Label label_remarks;
        private Label label31;
        private Label label30;
        private Label label29;
        private Label label28;
        private Label label27;
        private Label label26;
        private Label label17;
        private Label label13;
        private Label label11;
        private Label label15;
        private Panel panel2;
        private RadioButton radio_flgForcePersonY;
        private RadioButton radio_flgForcePersonN;
        private RoundButton btn_lastStep21;
        private RoundButton btn_nextStep23;
        private TabPage tabPage3;
        private RoundButton btn_captureIris;
        private RoundButton btn_captureForce;
        private Button btn_dropDefReason;
        private DevComponents.DotNetBar.Controls.TextBoxX txt_defReason;
        private ComboBox comboBox_defReason;
        private Button btn_dropCollType;
        private DevComponents.DotNetBar.Controls.TextBoxX txt_collType;
        private ComboBox comboBox_collType;
        private Panel panel_vedioImage;
        private Panel panel9;
        private PictureBox pictureBox2;
        private Panel panel8;
        private PictureBox pictureBox1;
        private Panel panel6;
        private PictureBox pic_imageL1;
        private Panel panel5;
        private PictureBox pic_imageR1;
        private Label label_qualityL;
        private Label label_qualityR;
        private AxIrisDevCtrl axIrisDevCtrl1;
        private RoundButton btn_lastStep32;
        private RoundButton btn_save;
        private Button btn_dropCardType;
        private DevComponents.DotNetBar.ButtonX btn_dropEnd;
        private DevComponents.DotNetBar.ButtonX btn_DropBirth;
        private Button btn_dropCollReason;
        private PictureBox pictureBox3;

        public FormMain()
        {
            try
            {
                // formMain and user are assigned before InitializeComponent, so they hold their
                // values even if building the controls throws.
                formMain = this;
                user = FormLogin.user;
                InitializeComponent();
                // UserPaint together with AllPaintingInWmPaint and OptimizedDoubleBuffer makes
                // WinForms paint the form into an off-screen buffer in a single pass, which
                // reduces flicker when its many controls redraw.
                this.SetStyle(ControlStyles.UserPaint, true);
                this.SetStyle(ControlStyles.AllPaintingInWmPaint, true); // 禁止擦除背景.
                this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true); // 双缓冲
                Control.CheckForIllegalCrossThreadCalls = false;  // 跨进程 访问控件
            }
            catch (Exception e)
            {
                // The exception is only logged, so construction still completes and the caller
                // receives the form.
                LogHelper.WriteLog(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType, "注册界面初始化错误：" + e.Message);

            }
        }
        // 初始化窗体控件
        private void FormMain_Load(object sender, EventArgs e)
        {
            label_wellcome.Text = "欢迎您，" + FormLogin.user.Name + "！";
            btn_collectInfo.Back = ColorTranslator.FromHtml("#56a3f2");
            // Places the tab control 16 pixels above the top of its container, so its top strip
            // lies outside the visible area.
            tabControl_Main.Location = new Point(24, -16);//重新定位tabControl

        }

        private void FormMain_Shown(object sender, EventArgs e)
        {
            // The lists must be filled first, because initInputItems picks defaults through
            // SelectedItem, which only matches items already in a list, and then calls ToString on
            // the selected collection type and defect reason, which needs those selections to
            // exist.
            initComboBoxList();   // 初始化下拉框
            initInputItems();  // 初始化输入框
            // initInputItems sets the card type, which fires
            // comboBox_cardType_SelectedIndexChanged; that handler selects China and Han and
            // unlocks step 1, so these lines and inputBoxDisable must run afterwards to leave
            // country and nation empty and step 1 locked until the user picks manual entry or
            // reads a card.
            comboBox_country.SelectedIndex = -1;
            comboBox_nation.SelectedIndex = -1;
            inputBoxDisable(); // 证件信息输入框状态禁用
            btn_collectInfo.Visible = true;
            btn_collectList.Visible = true;
            btn_setting.Visible = true;
        }
        
        private void initComboBoxList()
        {
            // 证件类型列表
            object[] cardTypeArray = new ArrayList(Enum.GetValues(typeof(cardType))).ToArray();
            // Enum.GetValues returns members sorted by underlying value and they are added as
            // boxed enum values, so each list shows member names in that order and SelectedItem
            // casts straight back to the enum, as btn_readCard_Click and the card-type handler
            // rely on.
            this.comboBox_cardType.Items.Clear();
            this.comboBox_cardType.Items.AddRange(cardTypeArray);

            // 国家列表
            object[] countryArray = new ArrayList(Enum.GetValues(typeof(country))).ToArray();
            this.comboBox_country.Items.Clear();
            this.comboBox_country.Items.AddRange(countryArray);

            // 民族列表
            object[] nationArray = new ArrayList(Enum.GetValues(typeof(nation))).ToArray();
            this.comboBox_nation.Items.Clear();
            this.comboBox_nation.Items.AddRange(nationArray);

            // 采集原因列表
            object[] collReasonArray = new ArrayList(Enum.GetValues(typeof(collReason))).ToArray();
            this.comboBox_collReason.Items.Clear();
            this.comboBox_collReason.Items.AddRange(collReasonArray);

            // 采集地点列表
            object[] collPlaceArray = new ArrayList(Enum.GetValues(typeof(collPlace))).ToArray();
            this.comboBox_collPlace.Items.Clear();
            this.comboBox_collPlace.Items.AddRange(collPlaceArray);

            // 采集类型列表
            object[] collTypeArray = new ArrayList(Enum.GetValues(typeof(collType))).ToArray();
            this.comboBox_collType.Items.Clear();
            this.comboBox_collType.Items.AddRange(collTypeArray);


            // 采集缺失原因列表
            object[] defReasonArray = new ArrayList(Enum.GetValues(typeof(defReason))).ToArray();
            this.comboBox_defReason.Items.Clear();
            this.comboBox_defReason.Items.AddRange(defReasonArray);

        }
        private void initInputItems()
        {
            // The inputs are locked here, but assigning the card type on the next line raises the
            // card-type handler, which clears step 1 and unlocks it again; FormMain_Shown locks it
            // once more afterwards.
            inputBoxDisable();
            comboBox_cardType.SelectedItem = cardType.身份证;
            comboBox_collReason.SelectedItem = collReason.普通人员;
            comboBox_collPlace.SelectedItem = collPlace.标采室;
            comboBox_collType.SelectedItem = collType.双眼;
            comboBox_defReason.SelectedItem = defReason.正常;
            // Each yes/no pair starts on No, whereas resetStep2 later unchecks both buttons of
            // every pair.
            radio_flgForcePersonN.Checked = true;
            radio_flgWoN.Checked = true;
            radio_flgFocusN.Checked = true;
            
            // These boxes mirror the combo text; with nothing selected, SelectedItem would be null
            // and ToString would throw, which is why the lists must already hold these defaults.
            txt_collType.Text = comboBox_collType.SelectedItem.ToString();
            txt_defReason.Text = comboBox_defReason.SelectedItem.ToString();
            label_remarks.Location = new Point(109,228);
            txt_remarks.Location = new Point(180,223);
        }


        // 重置  指证件信息 输入框
        private void resetStep1()
        {
            // Clears only the identity fields and photo, leaving the chosen card type untouched;
            // gender is cleared by unchecking both radio buttons.
            txt_name.Clear();
            radio_female.Checked = false;
            radio_male.Checked = false;
            comboBox_nation.SelectedIndex = -1;
            txt_addr1.Clear();
            picker_birthday.Text = "";
            txt_birthday.Clear();
            txt_IDCardNo.Clear();
            txt_age.Clear();
            txt_startTime.Clear();
            txt_endTime.Clear();
            comboBox_country.SelectedIndex = -1;
            txt_cerAuth.Text = "";

            pic_IDFace.Image = null;
            btn_nextStep12.Enabled = true;
            txt_country.Clear();
            txt_nation.Clear();
        }

        //重置 信息采集 输入框
        private void resetStep2()
        {
            // Combos at index -1 show no selection, and unchecking both buttons of each pair
            // leaves the three yes/no questions unanswered rather than set to No as initInputItems
            // does.
            txt_tel1.Clear();
            txt_tel2.Clear();
            txt_addr2.Clear();
            comboBox_collReason.SelectedIndex = -1;
            comboBox_collPlace.SelectedIndex = -1;
            radio_flgFocusN.Checked = false;
            radio_flgFocusY.Checked = false;
            radio_flgForcePersonN.Checked = false;
            radio_flgForcePersonY.Checked = false;
            radio_flgWoN.Checked = false;
            radio_flgWoY.Checked = false;
            txt_focusEndDate.Clear();
            txt_focusRemarks.Clear();
            txt_remarks.Clear();
        }

        // 重置 虹膜采集 输入框
        private void resetStep3()
        {
            // Unlike the other resets, step 3 returns to its defaults, both eyes and normal,
            // instead of blank, and the mirror text boxes are refreshed from them; the
            // forced-capture button is disabled and both eye images and quality labels are
            // cleared.
            comboBox_collType.SelectedItem = collType.双眼;
            comboBox_defReason.SelectedItem = defReason.正常;
            txt_collType.Text = comboBox_collType.SelectedItem.ToString();
            txt_defReason.Text = comboBox_defReason.SelectedItem.ToString();
            
            
            btn_captureForce.Enabled = false;
            pic_imageL1.Image = null;
            pic_imageR1.Image = null;
            label_qualityL.Text = "";
            label_qualityR.Text = "";
        }
        
        // 使文本框 处于禁用状态
        private void inputBoxDisable()
        {
            
            // Locks every step 1 input including the card-type combo, clears the photo, keeps the
            // next-step button enabled and greys the five drop buttons with one shared colour.
            txt_name.Enabled = false;
            radio_female.Enabled = false;
            radio_male.Enabled = false;
            comboBox_nation.Enabled = false;
            txt_addr1.Enabled = false;
            picker_birthday.Enabled = false;
            txt_birthday.Enabled = false;
            txt_IDCardNo.Enabled = false;
            picker_startTime.Enabled = false;
            txt_startTime.Enabled = false;
            picker_endTime.Enabled = false;
            txt_endTime.Enabled = false;
            comboBox_country.Enabled = false;
            txt_cerAuth.Enabled = false;
            comboBox_cardType.Enabled = false;
            btn_DropBirth.Enabled = false;
            btn_dropStart.Enabled = false;
            btn_dropEnd.Enabled = false;
            btn_dropCountry.Enabled = false;
            btn_dropNation.Enabled = false;
            txt_nation.Enabled = false;
            txt_country.Enabled = false;
            txt_age.Enabled = false;

            pic_IDFace.Image = null;
            btn_nextStep12.Enabled = true;

            btn_dropNation.BackColor = ColorTranslator.FromHtml("#ECEEF2");
            btn_dropCountry.BackColor = ColorTranslator.FromHtml("#ECEEF2");
            btn_dropStart.BackColor = ColorTranslator.FromHtml("#ECEEF2");
            btn_dropEnd.BackColor = ColorTranslator.FromHtml("#ECEEF2");
            btn_DropBirth.BackColor = ColorTranslator.FromHtml("#ECEEF2");
        }

        // 使文本框 处于可输入状态
        private void inputBoxEnable()
        {
            // Unlocks the same inputs as inputBoxDisable plus btn_dropCardType, clears the photo
            // and turns the five drop buttons white.
            txt_name.Enabled = true;
            radio_female.Enabled = true;
            radio_male.Enabled = true;
            comboBox_nation.Enabled = true;
            txt_addr1.Enabled = true;
            picker_birthday.Enabled = true;
            txt_birthday.Enabled = true;
            txt_IDCardNo.Enabled = true;
            picker_startTime.Enabled = true;
            txt_startTime.Enabled = true;
            picker_endTime.Enabled = true;
            txt_endTime.Enabled = true;
            comboBox_country.Enabled = true;
            txt_cerAuth.Enabled = true;
            comboBox_cardType.Enabled = true;
            btn_dropCardType.Enabled = true;
            btn_DropBirth.Enabled = true;
            btn_dropStart.Enabled = true;
            btn_dropEnd.Enabled = true;
            btn_dropCountry.Enabled = true;
            btn_dropNation.Enabled = true;
            txt_nation.Enabled = true;
            txt_country.Enabled = true;
            txt_age.Enabled = true;

            pic_IDFace.Image = null;
            btn_nextStep12.Enabled = true;

            btn_dropNation.BackColor = Color.White;
            btn_dropCountry.BackColor = Color.White;
            btn_dropStart.BackColor = Color.White;
            btn_dropEnd.BackColor = Color.White;
            btn_DropBirth.BackColor = Color.White;
        }
        // 手动输入
        private void btn_input_Click(object sender, EventArgs e)
        {
            // Step 1 is wiped first, then China and Han are preselected before the inputs are
            // unlocked for typing.
            resetStep1(); // 重置信息
            comboBox_country.SelectedItem = country.中国;
            comboBox_nation.SelectedItem = nation.汉族;
            inputBoxEnable();
            isReadCard = false;
            
        }
        // 读取身份证
        private void btn_readCard_Click(object sender, EventArgs e)
        {
            try
            {
                // Only the 身份证 type reaches the reader: no selection or 无证件 asks the user to
                // choose a type, any other text shows a not-yet-available message, and both return
                // without touching the device.
                if (comboBox_cardType.Text == "" || (cardType)comboBox_cardType.SelectedItem == cardType.无证件)
                {
                    MessageBox.Show("请先选择证件类型！");
                    return;
                }
                else if (comboBox_cardType.Text != "身份证")
                {
                    MessageBox.Show("此功能正在开发中，敬请期待！");
                    return;
                }
                else
                {
                    // Locks step 1 and clears the old photo before the reader is queried, so card
                    // data lands in read-only fields.
                    inputBoxDisable();
                    // pucCHMsg has 255 bytes, enough for the text fields decoded below, which end
                    // at byte 220; pucPHMsg receives the raw photo data and puiPHMsgLen reports
                    // how much of it is filled.
                    byte[] pMagInfo = new byte[255];
                    byte[] puiSerial = new byte[255];
                    //身份证文字信息
                    byte[] pucCHMsg = new byte[255];
                    //身份证文字信息长度固定
                    uint puiCHMsgLen = 0;
                    //身份证照片信息
                    byte[] pucPHMsg = new byte[3024];
                    //身份证照片信息长度固定
                    uint puiPHMsgLen = 0;
                    //返回值说明：0x90则该函数被成功调用；0x80，此接口未打开；0x41，未搜索到符合条件的物理物体，无法获取物体信息；0x42，读取物体卡中信息错误，没有成功读取到卡中信息；0x50，用户取消操作；0x93，本函数被同一时刻的其他函数所占用。
                    int returnFind = 0;
                    //端口，1001表示USB第一个端口
                    //寻找阅读界面端口号
                    returnFind = SDT_StartFindIDCard(1001, pMagInfo, 1);
                    //一旦搜索到阅读端口将执行如下
                    if (returnFind == 0x9f)
                    {
                        //搜索磁卡，每次搜索都是必须步骤，否则无法读取身份证信息
                        int returnSe = SDT_SelectIDCard(1001, puiSerial, 1);
                        // The read runs only after the find call returned 0x9f and this select
                        // call returns 0x90; a select result other than 0x90 skips the read
                        // without any message.
                        if (returnSe == 0x90)
                        {
                            // Both lengths start at zero and are filled in by the call;
                            // puiPHMsgLen later decides how many photo bytes go into the temporary
                            // file.
                            int returnOI = SDT_ReadBaseMsg(1001, pucCHMsg, ref puiCHMsgLen, pucPHMsg, ref puiPHMsgLen, 1);
                            if (returnOI == 0x90)
                            {
                                //返回一个byte数组，转换为string类型方法如下
                                //解码器解码身份证信息
                                string name = System.Text.Encoding.Unicode.GetString(pucCHMsg, 0, 30).Trim(); //姓名
                                // The text is UTF-16 at two bytes per character with fields laid
                                // end to end: name 0–29 (15 chars), gender 30–31 (1), nation 32–35
                                // (2), birthday 36–51 (8), address 52–121 (35), ID number 122–157
                                // (18), issuer 158–187 (15), valid-from 188–203 and valid-to
                                // 204–219 (8 each); each start is the previous start plus its
                                // length, e.g. 36 + 16 = 52, and Trim drops padding spaces.
                                string pGender = System.Text.Encoding.Unicode.GetString(pucCHMsg, 30, 2).Trim(); //性别
                                string pNation = System.Text.Encoding.Unicode.GetString(pucCHMsg, 32, 4).Trim(); //民族
                                string pBirthDay = System.Text.Encoding.Unicode.GetString(pucCHMsg, 36, 16).Trim(); //生日
                                string pAddress = System.Text.Encoding.Unicode.GetString(pucCHMsg, 52, 70).Trim(); //地址
                                string pIdentityNum = System.Text.Encoding.Unicode.GetString(pucCHMsg, 122, 36).Trim(); //身份证
                                string pWarrantUnit = System.Text.Encoding.Unicode.GetString(pucCHMsg, 158, 30).Trim();//签发单位
                                string pValidityFrom = System.Text.Encoding.Unicode.GetString(pucCHMsg, 188, 16).Trim(); // 有此日期起始有效期限   20180227
                                string pValidityTo = System.Text.Encoding.Unicode.GetString(pucCHMsg, 204, 16).Trim(); // 有此日期截止日期   20280227
                                // ParseExact with a null provider uses the current culture and
                                // throws FormatException unless the text is exactly eight digits
                                // forming a valid date. That happens before any control is filled,
                                // and the catch below logs and shows it.
                                DateTime birthday = DateTime.ParseExact(pBirthDay, "yyyyMMdd", null);
                                DateTime validityFrom = DateTime.ParseExact(pValidityFrom, "yyyyMMdd", null);
                                DateTime validityTo = DateTime.ParseExact(pValidityTo, "yyyyMMdd", null);

                                //解码照片
                                // 返回值提示【0：文件错误，1：调用成功，-1：请检查Wltdir文件夹是否存在，-2:解码错误,-3: 版本不匹配】
                                string WltFilePath = Path.Combine(Application.StartupPath, DateTime.Now.ToString("yyyyMMddhhmmss"));
                                // The base name is the current time down to the second;
                                // File.Delete removes any leftover file with that name and does
                                // nothing if none exists, and FileMode.Append then creates a fresh
                                // file.
                                string WltFile = WltFilePath + ".wlt";
                                File.Delete(WltFile);
                                FileStream WltFileStream = System.IO.File.Open(WltFile, FileMode.Append);
                                // Only the first puiPHMsgLen bytes are written, not the whole
                                // 3024-byte buffer.
                                WltFileStream.Write(pucPHMsg, 0, ((int)puiPHMsgLen));
                                WltFileStream.Close();
                                // GetBmp is expected to write its output next to the .wlt with the
                                // same base name, which is the .bmp path built below. If that file
                                // is missing, Image.FromFile throws and the catch logs and shows it.
                                GetBmp(WltFile, 2);
                                //身份证photo  bmp格式照片路径
                                string file = WltFilePath + ".bmp";
                                
                                txt_name.Text = name;
                                // Gender code 1 checks male and 2 checks female; any other value
                                // checks neither button.
                                if (pGender == "1")
                                    radio_male.Checked = true;
                                else if (pGender == "2")
                                    radio_female.Checked = true;
                                // Enum.Parse accepts a member name or a numeric string; numeric
                                // text yields the nation value with that underlying number, and
                                // other text throws ArgumentException, which the catch below
                                // reports after name and gender are already filled.
                                comboBox_nation.SelectedItem = System.Enum.Parse(typeof(nation), pNation);
                                // Each date goes into its picker and, formatted as yyyy-MM-dd,
                                // into the matching text box; for example 20180227 is shown as
                                // 2018-02-27.
                                picker_birthday.Value = birthday;
                                txt_birthday.Text = birthday.ToString("yyyy-MM-dd");
                                txt_addr1.Text = pAddress;
                                txt_IDCardNo.Text = pIdentityNum;
                                txt_cerAuth.Text = pWarrantUnit; 
                                picker_startTime.Value = validityFrom;
                                txt_startTime.Text = validityFrom.ToString("yyyy-MM-dd");
                                picker_endTime.Value = validityTo;
                                txt_endTime.Text = validityTo.ToString("yyyy-MM-dd");
                                // A successful card read sets China as the country.
                                comboBox_country.SelectedItem =country.中国;
                                // 计算年龄
                                txt_age.Text = countAge(birthday);
                                // 头像
                                Image image1 = Image.FromFile(file);
                                // Image.FromFile keeps the file open until the image is disposed,
                                // so the pixels are copied into a new Bitmap and the original
                                // disposed, which lets the .bmp and .wlt files be deleted on the
                                // next line while the copy stays in pic_IDFace.
                                Image ig = new Bitmap(image1);
                                image1.Dispose();
                                File.Delete(file); File.Delete(WltFile);
                                pic_IDFace.Image = ig;
                            }
                            else
                            {
                                // A failed read clears step 1 without showing a message. Of the
                                // failed results, only the not-found branch below tells the user.
                                resetStep1();
                            }
                        }
                        // Set once the find step returned 0x9f, whatever the select and read calls
                        // returned.
                        isReadCard = true;
                    }
                    else
                    {
                        // Any find result other than 0x9f ends here: the user is told to check the
                        // card position and step 1 is cleared.
                        MessageBox.Show("读卡失败，请检查卡片放置位置。");
                        resetStep1();
                        return;
                    }
                }

            }
            catch (Exception ex)
            {
                // Every exception in the read path, including date, nation and file errors, is
                // logged with this form's type and shown to the user; fields filled before the
                // failure keep their values.
                String error = "读取身份证出错：" + ex.Message;
                LogHelper.WriteLog(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType, error);
                MessageBox.Show(error);
            }
        }
        private void comboBox_cardType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // This handler also runs when initInputItems sets the default card type. Each
            // card-type change wipes step 1 and re-enables manual entry with China and Han
            // selected. Nothing changes while no item is selected.
            if (comboBox_cardType.SelectedIndex < 0) return;
            // txt_cardType mirrors the selected member name of the card-type combo.
            txt_cardType.Text = comboBox_cardType.SelectedItem.ToString();
            resetStep1();
            inputBoxEnable();
            comboBox_country.SelectedItem = country.中国;
            comboBox_nation.SelectedItem = nation.汉族;

            // Here SelectedItem is non-null, since the handler returns above when it is not.
            if ((cardType)comboBox_cardType.SelectedItem == cardType.无证件)
            {
                // label9 is hidden only for 无证件 and shown for every other card type.
                label9.Visible = false;
            }
            else
            {
                label9.Visible = true;
            }
        }

       
    }
}
