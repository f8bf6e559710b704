namespace BrateTro
{
    partial class FormMain
    {
        private RoundButton btn_resetDev;

        #region 窗体设计器生成的代码

        /// <summary>
        /// Creates the controls of the main window and wires their events.
        /// </summary>
        private void InitializeComponent()
        {
            this.tabItem3 = new DevComponents.DotNetBar.TabItem();
            this.panel_title = new System.Windows.Forms.Panel();
            this.label_tip1 = new System.Windows.Forms.Label();
            this.label_tip2 = new System.Windows.Forms.Label();
            this.label_tip3 = new System.Windows.Forms.Label();
            this.label_tip4 = new System.Windows.Forms.Label();
            this.btn_editPassword = new System.Windows.Forms.Button();
            this.btn_logout = new System.Windows.Forms.Button();
            this.btn_min = new System.Windows.Forms.Button();
            this.btn_close = new System.Windows.Forms.Button();
            this.label_wellcome = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.panel_tab = new System.Windows.Forms.Panel();
            this.btn_collectInfo = new BrateTro.RoundPanel();
            this.pic_collInfo = new System.Windows.Forms.PictureBox();
            this.label_collInfo = new System.Windows.Forms.Label();
            this.btn_collectList = new BrateTro.RoundPanel();
            this.pic_collList = new System.Windows.Forms.PictureBox();
            this.label_collList = new System.Windows.Forms.Label();
            this.btn_setting = new BrateTro.RoundPanel();
            this.pic_setting = new System.Windows.Forms.PictureBox();
            this.label_setting = new System.Windows.Forms.Label();
            this.panel_steps = new System.Windows.Forms.Panel();
            this.label_step1 = new System.Windows.Forms.Label();
            this.label_step1Text = new System.Windows.Forms.Label();
            this.picture_line1 = new System.Windows.Forms.PictureBox();
            this.label_step2 = new System.Windows.Forms.Label();
            this.label_step2Text = new System.Windows.Forms.Label();
            this.picture_line2 = new System.Windows.Forms.PictureBox();
            this.label_step3 = new System.Windows.Forms.Label();
            this.label_step3Text = new System.Windows.Forms.Label();
            this.panel4 = new System.Windows.Forms.Panel();
            this.tabControl_Main = new BrateTro.MyTabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.label8 = new System.Windows.Forms.Label();
            this.btn_dropCardType = new System.Windows.Forms.Button();
            this.txt_cardType = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.comboBox_cardType = new System.Windows.Forms.ComboBox();
            this.btn_readCard = new BrateTro.RoundButton();
            this.btn_input = new BrateTro.RoundButton();
            this.label14 = new System.Windows.Forms.Label();
            this.txt_name = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.lbName = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.radio_male = new System.Windows.Forms.RadioButton();
            this.radio_female = new System.Windows.Forms.RadioButton();
            this.lbGender = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.btn_dropNation = new System.Windows.Forms.Button();
            this.txt_nation = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.comboBox_nation = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.btn_DropBirth = new DevComponents.DotNetBar.ButtonX();
            this.txt_birthday = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.picker_birthday = new System.Windows.Forms.DateTimePicker();
            this.lblLastname = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.txt_age = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.label18 = new System.Windows.Forms.Label();
            this.btn_dropCountry = new System.Windows.Forms.Button();
            this.txt_country = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.comboBox_country = new System.Windows.Forms.ComboBox();
            this.label7 = new System.Windows.Forms.Label();
            this.txt_IDCardNo = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.label9 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.txt_cerAuth = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.label6 = new System.Windows.Forms.Label();
            this.txt_addr1 = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.label25 = new System.Windows.Forms.Label();
            this.btn_dropStart = new DevComponents.DotNetBar.ButtonX();
            this.txt_startTime = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.picker_startTime = new System.Windows.Forms.DateTimePicker();
            this.label1 = new System.Windows.Forms.Label();
            this.btn_dropEnd = new DevComponents.DotNetBar.ButtonX();
            this.txt_endTime = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.picker_endTime = new System.Windows.Forms.DateTimePicker();
            this.pic_IDFace = new System.Windows.Forms.PictureBox();
            this.label24 = new System.Windows.Forms.Label();
            this.btn_nextStep12 = new BrateTro.RoundButton();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.label31 = new System.Windows.Forms.Label();
            this.btn_dropCollReason = new System.Windows.Forms.Button();
            this.txt_collReason = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.comboBox_collReason = new System.Windows.Forms.ComboBox();
            this.label11 = new System.Windows.Forms.Label();
            this.label30 = new System.Windows.Forms.Label();
            this.btn_dropCollPlace = new System.Windows.Forms.Button();
            this.txt_collPlace = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.comboBox_collPlace = new System.Windows.Forms.ComboBox();
            this.label15 = new System.Windows.Forms.Label();
            this.label29 = new System.Windows.Forms.Label();
            this.txt_tel1 = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.label28 = new System.Windows.Forms.Label();
            this.txt_tel2 = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.label27 = new System.Windows.Forms.Label();
            this.txt_addr2 = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.label26 = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.radio_flgForcePersonY = new System.Windows.Forms.RadioButton();
            this.radio_flgForcePersonN = new System.Windows.Forms.RadioButton();
            this.label17 = new System.Windows.Forms.Label();
            this.panel3 = new System.Windows.Forms.Panel();
            this.radio_flgWoY = new System.Windows.Forms.RadioButton();
            this.radio_flgWoN = new System.Windows.Forms.RadioButton();
            this.label13 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.radio_flgFocusY = new System.Windows.Forms.RadioButton();
            this.radio_flgFocusN = new System.Windows.Forms.RadioButton();
            this.label4 = new System.Windows.Forms.Label();
            this.btn_dropFocusEndDate = new DevComponents.DotNetBar.ButtonX();
            this.txt_focusEndDate = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.picker_focusEndDate = new System.Windows.Forms.DateTimePicker();
            this.label5 = new System.Windows.Forms.Label();
            this.txt_focusRemarks = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.label_remarks = new System.Windows.Forms.Label();
            this.txt_remarks = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.btn_lastStep21 = new BrateTro.RoundButton();
            this.btn_nextStep23 = new BrateTro.RoundButton();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.label91 = new System.Windows.Forms.Label();
            this.btn_dropCollType = new System.Windows.Forms.Button();
            this.txt_collType = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.comboBox_collType = new System.Windows.Forms.ComboBox();
            this.label20 = new System.Windows.Forms.Label();
            this.btn_dropDefReason = new System.Windows.Forms.Button();
            this.txt_defReason = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.comboBox_defReason = new System.Windows.Forms.ComboBox();
            this.btn_captureIris = new BrateTro.RoundButton();
            this.btn_captureForce = new BrateTro.RoundButton();
            this.btn_resetDev = new BrateTro.RoundButton();
            this.btn_lastStep32 = new BrateTro.RoundButton();
            this.btn_save = new BrateTro.RoundButton();
            this.panel_vedioImage = new System.Windows.Forms.Panel();
            this.panel8 = new System.Windows.Forms.Panel();
            this.panel6 = new System.Windows.Forms.Panel();
            this.pic_imageL1 = new System.Windows.Forms.PictureBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.panel9 = new System.Windows.Forms.Panel();
            this.panel5 = new System.Windows.Forms.Panel();
            this.pic_imageR1 = new System.Windows.Forms.PictureBox();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.label_qualityL = new System.Windows.Forms.Label();
            this.label_qualityR = new System.Windows.Forms.Label();
            this.axIrisDevCtrl1 = new AxIrisDevCtrlLib.AxIrisDevCtrl();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.tabControlPanel2 = new DevComponents.DotNetBar.TabControlPanel();
            this.panel_Insert = new System.Windows.Forms.Panel();
            this.panel_title.SuspendLayout();
            this.panel_tab.SuspendLayout();
            this.btn_collectInfo.SuspendLayout();
            this.btn_collectList.SuspendLayout();
            this.btn_setting.SuspendLayout();
            this.panel_steps.SuspendLayout();
            this.panel4.SuspendLayout();
            this.tabControl_Main.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel1.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.panel_vedioImage.SuspendLayout();
            this.panel8.SuspendLayout();
            this.panel6.SuspendLayout();
            this.panel9.SuspendLayout();
            this.panel5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pic_collInfo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_collList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_setting)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picture_line1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picture_line2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_IDFace)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_imageL1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_imageR1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.axIrisDevCtrl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            this.SuspendLayout();
            // 
            // panel_title
            // 
            this.panel_title.Controls.Add(this.label_tip1);
            this.panel_title.Controls.Add(this.label_tip2);
            this.panel_title.Controls.Add(this.label_tip3);
            this.panel_title.Controls.Add(this.label_tip4);
            this.panel_title.Controls.Add(this.btn_editPassword);
            this.panel_title.Controls.Add(this.btn_logout);
            this.panel_title.Controls.Add(this.btn_min);
            this.panel_title.Controls.Add(this.btn_close);
            this.panel_title.Controls.Add(this.label_wellcome);
            this.panel_title.Controls.Add(this.label2);
            this.panel_title.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(43)))), ((int)(((byte)(92)))), ((int)(((byte)(168)))));
            this.panel_title.Location = new System.Drawing.Point(0, 0);
            this.panel_title.Name = "panel_title";
            this.panel_title.Size = new System.Drawing.Size(1200, 60);
            this.panel_title.TabIndex = 0;
            this.panel_title.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panel_title_MouseDown);
            this.panel_title.MouseMove += new System.Windows.Forms.MouseEventHandler(this.panel_title_MouseMove);
            this.panel_title.MouseUp += new System.Windows.Forms.MouseEventHandler(this.panel_title_MouseUp);
            // 
            // label_tip1
            // 
            this.label_tip1.AutoSize = true;
            this.label_tip1.Font = new System.Drawing.Font("微软雅黑", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_tip1.ForeColor = System.Drawing.Color.White;
            this.label_tip1.Location = new System.Drawing.Point(962, 42);
            this.label_tip1.Name = "label_tip1";
            this.label_tip1.TabIndex = 0;
            this.label_tip1.Text = "修改密码";
            this.label_tip1.Visible = false;
            // 
            // label_tip2
            // 
            this.label_tip2.AutoSize = true;
            this.label_tip2.Font = new System.Drawing.Font("微软雅黑", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_tip2.ForeColor = System.Drawing.Color.White;
            this.label_tip2.Location = new System.Drawing.Point(1026, 42);
            this.label_tip2.Name = "label_tip2";
            this.label_tip2.TabIndex = 1;
            this.label_tip2.Text = "注销";
            this.label_tip2.Visible = false;
            // 
            // label_tip3
            // 
            this.label_tip3.AutoSize = true;
            this.label_tip3.Font = new System.Drawing.Font("微软雅黑", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_tip3.ForeColor = System.Drawing.Color.White;
            this.label_tip3.Location = new System.Drawing.Point(1095, 42);
            this.label_tip3.Name = "label_tip3";
            this.label_tip3.TabIndex = 2;
            this.label_tip3.Text = "最小化";
            this.label_tip3.Visible = false;
            // 
            // label_tip4
            // 
            this.label_tip4.AutoSize = true;
            this.label_tip4.Font = new System.Drawing.Font("微软雅黑", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_tip4.ForeColor = System.Drawing.Color.White;
            this.label_tip4.Location = new System.Drawing.Point(1153, 42);
            this.label_tip4.Name = "label_tip4";
            this.label_tip4.TabIndex = 3;
            this.label_tip4.Text = "关闭";
            this.label_tip4.Visible = false;
            // 
            // btn_editPassword
            // 
            this.btn_editPassword.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(43)))), ((int)(((byte)(92)))), ((int)(((byte)(168)))));
            this.btn_editPassword.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_editPassword.FlatAppearance.BorderSize = 0;
            this.btn_editPassword.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(86)))), ((int)(((byte)(163)))), ((int)(((byte)(242)))));
            this.btn_editPassword.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_editPassword.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn_editPassword.ForeColor = System.Drawing.Color.White;
            this.btn_editPassword.Location = new System.Drawing.Point(960, 8);
            this.btn_editPassword.Name = "btn_editPassword";
            this.btn_editPassword.Size = new System.Drawing.Size(50, 32);
            this.btn_editPassword.TabIndex = 4;
            this.btn_editPassword.Text = "改密";
            this.btn_editPassword.UseVisualStyleBackColor = false;
            this.btn_editPassword.Click += new System.EventHandler(this.btn_editPassword_Click);
            this.btn_editPassword.MouseHover += new System.EventHandler(this.btn_editPassword_MouseHover);
            this.btn_editPassword.MouseLeave += new System.EventHandler(this.btn_editPassword_MouseLeave);
            // 
            // btn_logout
            // 
            this.btn_logout.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(43)))), ((int)(((byte)(92)))), ((int)(((byte)(168)))));
            this.btn_logout.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_logout.FlatAppearance.BorderSize = 0;
            this.btn_logout.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(86)))), ((int)(((byte)(163)))), ((int)(((byte)(242)))));
            this.btn_logout.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_logout.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn_logout.ForeColor = System.Drawing.Color.White;
            this.btn_logout.Location = new System.Drawing.Point(1016, 8);
            this.btn_logout.Name = "btn_logout";
            this.btn_logout.Size = new System.Drawing.Size(50, 32);
            this.btn_logout.TabIndex = 5;
            this.btn_logout.Text = "注销";
            this.btn_logout.UseVisualStyleBackColor = false;
            this.btn_logout.Click += new System.EventHandler(this.btn_logout_Click);
            this.btn_logout.MouseHover += new System.EventHandler(this.btn_logout_MouseHover);
            this.btn_logout.MouseLeave += new System.EventHandler(this.btn_logout_MouseLeave);
            // 
            // btn_min
            // 
            this.btn_min.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(43)))), ((int)(((byte)(92)))), ((int)(((byte)(168)))));
            this.btn_min.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_min.FlatAppearance.BorderSize = 0;
            this.btn_min.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(86)))), ((int)(((byte)(163)))), ((int)(((byte)(242)))));
            this.btn_min.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_min.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn_min.ForeColor = System.Drawing.Color.White;
            this.btn_min.Location = new System.Drawing.Point(1092, 8);
            this.btn_min.Name = "btn_min";
            this.btn_min.Size = new System.Drawing.Size(46, 32);
            this.btn_min.TabIndex = 6;
            this.btn_min.Text = "—";
            this.btn_min.UseVisualStyleBackColor = false;
            this.btn_min.Click += new System.EventHandler(this.btn_min_Click);
            this.btn_min.MouseHover += new System.EventHandler(this.btn_min_MouseHover);
            this.btn_min.MouseLeave += new System.EventHandler(this.btn_min_MouseLeave);
            // 
            // btn_close
            // 
            this.btn_close.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(43)))), ((int)(((byte)(92)))), ((int)(((byte)(168)))));
            this.btn_close.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_close.FlatAppearance.BorderSize = 0;
            this.btn_close.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(86)))), ((int)(((byte)(163)))), ((int)(((byte)(242)))));
            this.btn_close.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_close.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn_close.ForeColor = System.Drawing.Color.White;
            this.btn_close.Location = new System.Drawing.Point(1144, 8);
            this.btn_close.Name = "btn_close";
            this.btn_close.Size = new System.Drawing.Size(46, 32);
            this.btn_close.TabIndex = 7;
            this.btn_close.Text = "×";
            this.btn_close.UseVisualStyleBackColor = false;
            this.btn_close.Click += new System.EventHandler(this.btn_close_Click);
            this.btn_close.MouseHover += new System.EventHandler(this.btn_close_MouseHover);
            this.btn_close.MouseLeave += new System.EventHandler(this.btn_close_MouseLeave);
            // 
            // label_wellcome
            // 
            this.label_wellcome.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_wellcome.ForeColor = System.Drawing.Color.White;
            this.label_wellcome.Location = new System.Drawing.Point(700, 19);
            this.label_wellcome.Name = "label_wellcome";
            this.label_wellcome.Size = new System.Drawing.Size(250, 22);
            this.label_wellcome.TabIndex = 8;
            this.label_wellcome.Text = "欢迎您！";
            this.label_wellcome.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label2.ForeColor = System.Drawing.Color.White;
            this.label2.Location = new System.Drawing.Point(20, 14);
            this.label2.Name = "label2";
            this.label2.TabIndex = 9;
            this.label2.Text = "虹膜信息采集系统";
            // 
            // panel_tab
            // 
            this.panel_tab.Controls.Add(this.btn_collectInfo);
            this.panel_tab.Controls.Add(this.btn_collectList);
            this.panel_tab.Controls.Add(this.btn_setting);
            this.panel_tab.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(80)))), ((int)(((byte)(145)))));
            this.panel_tab.Location = new System.Drawing.Point(0, 60);
            this.panel_tab.Name = "panel_tab";
            this.panel_tab.Size = new System.Drawing.Size(180, 700);
            this.panel_tab.TabIndex = 1;
            // 
            // btn_collectInfo
            // 
            this.btn_collectInfo.Controls.Add(this.pic_collInfo);
            this.btn_collectInfo.Controls.Add(this.label_collInfo);
            this.btn_collectInfo.Back = System.Drawing.Color.Transparent;
            this.btn_collectInfo.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_collectInfo.Location = new System.Drawing.Point(10, 30);
            this.btn_collectInfo.Name = "btn_collectInfo";
            this.btn_collectInfo.Size = new System.Drawing.Size(160, 48);
            this.btn_collectInfo.TabIndex = 0;
            this.btn_collectInfo.MouseClick += new System.Windows.Forms.MouseEventHandler(this.btn_collectInfo_MouseClick);
            this.btn_collectInfo.MouseHover += new System.EventHandler(this.btn_collectInfo_MouseHover);
            this.btn_collectInfo.MouseLeave += new System.EventHandler(this.btn_collectInfo_MouseLeave);
            // 
            // pic_collInfo
            // 
            this.pic_collInfo.BackColor = System.Drawing.Color.Transparent;
            this.pic_collInfo.Location = new System.Drawing.Point(18, 12);
            this.pic_collInfo.Name = "pic_collInfo";
            this.pic_collInfo.Size = new System.Drawing.Size(24, 24);
            this.pic_collInfo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pic_collInfo.TabStop = false;
            this.pic_collInfo.MouseClick += new System.Windows.Forms.MouseEventHandler(this.pic_collInfo_MouseClick);
            this.pic_collInfo.MouseHover += new System.EventHandler(this.pic_collInfo_MouseHover);
            this.pic_collInfo.MouseLeave += new System.EventHandler(this.pic_collInfo_MouseLeave);
            // 
            // label_collInfo
            // 
            this.label_collInfo.AutoSize = true;
            this.label_collInfo.BackColor = System.Drawing.Color.Transparent;
            this.label_collInfo.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_collInfo.ForeColor = System.Drawing.Color.White;
            this.label_collInfo.Location = new System.Drawing.Point(52, 12);
            this.label_collInfo.Name = "label_collInfo";
            this.label_collInfo.Size = new System.Drawing.Size(74, 22);
            this.label_collInfo.TabIndex = 1;
            this.label_collInfo.Text = "信息采集";
            this.label_collInfo.Click += new System.EventHandler(this.label_collInfo_Click);
            this.label_collInfo.MouseClick += new System.Windows.Forms.MouseEventHandler(this.label_collInfo_MouseClick);
            this.label_collInfo.MouseHover += new System.EventHandler(this.label_collInfo_MouseHover);
            this.label_collInfo.MouseLeave += new System.EventHandler(this.label_collInfo_MouseLeave);
            // 
            // btn_collectList
            // 
            this.btn_collectList.Controls.Add(this.pic_collList);
            this.btn_collectList.Controls.Add(this.label_collList);
            this.btn_collectList.Back = System.Drawing.Color.Transparent;
            this.btn_collectList.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_collectList.Location = new System.Drawing.Point(10, 88);
            this.btn_collectList.Name = "btn_collectList";
            this.btn_collectList.Size = new System.Drawing.Size(160, 48);
            this.btn_collectList.TabIndex = 1;
            this.btn_collectList.MouseClick += new System.Windows.Forms.MouseEventHandler(this.btn_collectList_MouseClick);
            this.btn_collectList.MouseHover += new System.EventHandler(this.btn_collectList_MouseHover);
            this.btn_collectList.MouseLeave += new System.EventHandler(this.btn_collectList_MouseLeave);
            // 
            // pic_collList
            // 
            this.pic_collList.BackColor = System.Drawing.Color.Transparent;
            this.pic_collList.Location = new System.Drawing.Point(18, 12);
            this.pic_collList.Name = "pic_collList";
            this.pic_collList.Size = new System.Drawing.Size(24, 24);
            this.pic_collList.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pic_collList.TabStop = false;
            this.pic_collList.MouseClick += new System.Windows.Forms.MouseEventHandler(this.pic_collList_MouseClick);
            this.pic_collList.MouseHover += new System.EventHandler(this.pic_collList_MouseHover);
            this.pic_collList.MouseLeave += new System.EventHandler(this.pic_collList_MouseLeave);
            // 
            // label_collList
            // 
            this.label_collList.AutoSize = true;
            this.label_collList.BackColor = System.Drawing.Color.Transparent;
            this.label_collList.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_collList.ForeColor = System.Drawing.Color.White;
            this.label_collList.Location = new System.Drawing.Point(52, 12);
            this.label_collList.Name = "label_collList";
            this.label_collList.Size = new System.Drawing.Size(74, 22);
            this.label_collList.TabIndex = 1;
            this.label_collList.Text = "采集列表";
            this.label_collList.MouseClick += new System.Windows.Forms.MouseEventHandler(this.label_collList_MouseClick);
            this.label_collList.MouseHover += new System.EventHandler(this.label_collList_MouseHover);
            this.label_collList.MouseLeave += new System.EventHandler(this.label_collList_MouseLeave);
            // 
            // btn_setting
            // 
            this.btn_setting.Controls.Add(this.pic_setting);
            this.btn_setting.Controls.Add(this.label_setting);
            this.btn_setting.Back = System.Drawing.Color.Transparent;
            this.btn_setting.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_setting.Location = new System.Drawing.Point(10, 146);
            this.btn_setting.Name = "btn_setting";
            this.btn_setting.Size = new System.Drawing.Size(160, 48);
            this.btn_setting.TabIndex = 2;
            this.btn_setting.MouseClick += new System.Windows.Forms.MouseEventHandler(this.btn_setting_MouseClick);
            this.btn_setting.MouseHover += new System.EventHandler(this.btn_setting_MouseHover);
            this.btn_setting.MouseLeave += new System.EventHandler(this.btn_setting_MouseLeave);
            // 
            // pic_setting
            // 
            this.pic_setting.BackColor = System.Drawing.Color.Transparent;
            this.pic_setting.Location = new System.Drawing.Point(18, 12);
            this.pic_setting.Name = "pic_setting";
            this.pic_setting.Size = new System.Drawing.Size(24, 24);
            this.pic_setting.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pic_setting.TabStop = false;
            this.pic_setting.MouseClick += new System.Windows.Forms.MouseEventHandler(this.pic_setting_MouseClick);
            this.pic_setting.MouseHover += new System.EventHandler(this.pic_setting_MouseHover);
            this.pic_setting.MouseLeave += new System.EventHandler(this.pic_setting_MouseLeave);
            // 
            // label_setting
            // 
            this.label_setting.AutoSize = true;
            this.label_setting.BackColor = System.Drawing.Color.Transparent;
            this.label_setting.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_setting.ForeColor = System.Drawing.Color.White;
            this.label_setting.Location = new System.Drawing.Point(52, 12);
            this.label_setting.Name = "label_setting";
            this.label_setting.Size = new System.Drawing.Size(74, 22);
            this.label_setting.TabIndex = 1;
            this.label_setting.Text = "系统设置";
            this.label_setting.MouseClick += new System.Windows.Forms.MouseEventHandler(this.label_setting_MouseClick);
            this.label_setting.MouseHover += new System.EventHandler(this.label_setting_MouseHover);
            this.label_setting.MouseLeave += new System.EventHandler(this.label_setting_MouseLeave);
            // 
            // panel_steps
            // 
            this.panel_steps.Controls.Add(this.label_step1);
            this.panel_steps.Controls.Add(this.label_step1Text);
            this.panel_steps.Controls.Add(this.picture_line1);
            this.panel_steps.Controls.Add(this.label_step2);
            this.panel_steps.Controls.Add(this.label_step2Text);
            this.panel_steps.Controls.Add(this.picture_line2);
            this.panel_steps.Controls.Add(this.label_step3);
            this.panel_steps.Controls.Add(this.label_step3Text);
            this.panel_steps.BackColor = System.Drawing.Color.White;
            this.panel_steps.Location = new System.Drawing.Point(180, 60);
            this.panel_steps.Name = "panel_steps";
            this.panel_steps.Size = new System.Drawing.Size(1020, 80);
            this.panel_steps.TabIndex = 2;
            // 
            // label_step1
            // 
            this.label_step1.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_step1.ForeColor = System.Drawing.Color.Black;
            this.label_step1.Location = new System.Drawing.Point(200, 22);
            this.label_step1.Name = "label_step1";
            this.label_step1.Size = new System.Drawing.Size(32, 32);
            this.label_step1.TabIndex = 0;
            this.label_step1.Text = "1";
            this.label_step1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_step1Text
            // 
            this.label_step1Text.AutoSize = true;
            this.label_step1Text.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_step1Text.ForeColor = System.Drawing.Color.Black;
            this.label_step1Text.Location = new System.Drawing.Point(236, 27);
            this.label_step1Text.Name = "label_step1Text";
            this.label_step1Text.TabIndex = 1;
            this.label_step1Text.Text = "证件信息";
            // 
            // picture_line1
            // 
            this.picture_line1.BackColor = System.Drawing.Color.DarkGray;
            this.picture_line1.Location = new System.Drawing.Point(330, 38);
            this.picture_line1.Name = "picture_line1";
            this.picture_line1.Size = new System.Drawing.Size(160, 2);
            this.picture_line1.TabStop = false;
            // 
            // label_step2
            // 
            this.label_step2.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_step2.ForeColor = System.Drawing.Color.DarkGray;
            this.label_step2.Location = new System.Drawing.Point(505, 22);
            this.label_step2.Name = "label_step2";
            this.label_step2.Size = new System.Drawing.Size(32, 32);
            this.label_step2.TabIndex = 3;
            this.label_step2.Text = "2";
            this.label_step2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_step2Text
            // 
            this.label_step2Text.AutoSize = true;
            this.label_step2Text.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_step2Text.ForeColor = System.Drawing.Color.DarkGray;
            this.label_step2Text.Location = new System.Drawing.Point(541, 27);
            this.label_step2Text.Name = "label_step2Text";
            this.label_step2Text.TabIndex = 4;
            this.label_step2Text.Text = "采集信息";
            // 
            // picture_line2
            // 
            this.picture_line2.BackColor = System.Drawing.Color.DarkGray;
            this.picture_line2.Location = new System.Drawing.Point(635, 38);
            this.picture_line2.Name = "picture_line2";
            this.picture_line2.Size = new System.Drawing.Size(160, 2);
            this.picture_line2.TabStop = false;
            // 
            // label_step3
            // 
            this.label_step3.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_step3.ForeColor = System.Drawing.Color.DarkGray;
            this.label_step3.Location = new System.Drawing.Point(810, 22);
            this.label_step3.Name = "label_step3";
            this.label_step3.Size = new System.Drawing.Size(32, 32);
            this.label_step3.TabIndex = 6;
            this.label_step3.Text = "3";
            this.label_step3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_step3Text
            // 
            this.label_step3Text.AutoSize = true;
            this.label_step3Text.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_step3Text.ForeColor = System.Drawing.Color.DarkGray;
            this.label_step3Text.Location = new System.Drawing.Point(846, 27);
            this.label_step3Text.Name = "label_step3Text";
            this.label_step3Text.TabIndex = 7;
            this.label_step3Text.Text = "虹膜采集";
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.tabControl_Main);
            this.panel4.Controls.Add(this.tabControlPanel2);
            this.panel4.BackColor = System.Drawing.Color.White;
            this.panel4.Location = new System.Drawing.Point(180, 140);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(1020, 620);
            this.panel4.TabIndex = 3;
            // 
            // tabControl_Main
            // 
            this.tabControl_Main.Controls.Add(this.tabPage1);
            this.tabControl_Main.Controls.Add(this.tabPage2);
            this.tabControl_Main.Controls.Add(this.tabPage3);
            this.tabControl_Main.ItemSize = new System.Drawing.Size(60, 14);
            this.tabControl_Main.Location = new System.Drawing.Point(24, 0);
            this.tabControl_Main.Name = "tabControl_Main";
            this.tabControl_Main.SelectedIndex = 0;
            this.tabControl_Main.Size = new System.Drawing.Size(972, 630);
            this.tabControl_Main.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
            this.tabControl_Main.TabIndex = 0;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.label8);
            this.tabPage1.Controls.Add(this.btn_dropCardType);
            this.tabPage1.Controls.Add(this.txt_cardType);
            this.tabPage1.Controls.Add(this.comboBox_cardType);
            this.tabPage1.Controls.Add(this.btn_readCard);
            this.tabPage1.Controls.Add(this.btn_input);
            this.tabPage1.Controls.Add(this.label14);
            this.tabPage1.Controls.Add(this.txt_name);
            this.tabPage1.Controls.Add(this.lbName);
            this.tabPage1.Controls.Add(this.label12);
            this.tabPage1.Controls.Add(this.radio_male);
            this.tabPage1.Controls.Add(this.radio_female);
            this.tabPage1.Controls.Add(this.lbGender);
            this.tabPage1.Controls.Add(this.label10);
            this.tabPage1.Controls.Add(this.btn_dropNation);
            this.tabPage1.Controls.Add(this.txt_nation);
            this.tabPage1.Controls.Add(this.comboBox_nation);
            this.tabPage1.Controls.Add(this.label3);
            this.tabPage1.Controls.Add(this.btn_DropBirth);
            this.tabPage1.Controls.Add(this.txt_birthday);
            this.tabPage1.Controls.Add(this.picker_birthday);
            this.tabPage1.Controls.Add(this.lblLastname);
            this.tabPage1.Controls.Add(this.label19);
            this.tabPage1.Controls.Add(this.txt_age);
            this.tabPage1.Controls.Add(this.label18);
            this.tabPage1.Controls.Add(this.btn_dropCountry);
            this.tabPage1.Controls.Add(this.txt_country);
            this.tabPage1.Controls.Add(this.comboBox_country);
            this.tabPage1.Controls.Add(this.label7);
            this.tabPage1.Controls.Add(this.txt_IDCardNo);
            this.tabPage1.Controls.Add(this.label9);
            this.tabPage1.Controls.Add(this.label16);
            this.tabPage1.Controls.Add(this.txt_cerAuth);
            this.tabPage1.Controls.Add(this.label6);
            this.tabPage1.Controls.Add(this.txt_addr1);
            this.tabPage1.Controls.Add(this.label25);
            this.tabPage1.Controls.Add(this.btn_dropStart);
            this.tabPage1.Controls.Add(this.txt_startTime);
            this.tabPage1.Controls.Add(this.picker_startTime);
            this.tabPage1.Controls.Add(this.label1);
            this.tabPage1.Controls.Add(this.btn_dropEnd);
            this.tabPage1.Controls.Add(this.txt_endTime);
            this.tabPage1.Controls.Add(this.picker_endTime);
            this.tabPage1.Controls.Add(this.pic_IDFace);
            this.tabPage1.Controls.Add(this.label24);
            this.tabPage1.Controls.Add(this.btn_nextStep12);
            this.tabPage1.BackColor = System.Drawing.Color.White;
            this.tabPage1.Location = new System.Drawing.Point(4, 18);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Size = new System.Drawing.Size(964, 608);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "证件信息";
            this.tabPage1.UseVisualStyleBackColor = false;
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(16, 28);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(100, 20);
            this.label8.TabIndex = 0;
            this.label8.Text = "证件类型";
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btn_dropCardType
            // 
            this.btn_dropCardType.BackColor = System.Drawing.Color.White;
            this.btn_dropCardType.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_dropCardType.FlatAppearance.BorderSize = 0;
            this.btn_dropCardType.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_dropCardType.Font = new System.Drawing.Font("微软雅黑", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn_dropCardType.ForeColor = System.Drawing.Color.DimGray;
            this.btn_dropCardType.Location = new System.Drawing.Point(319, 26);
            this.btn_dropCardType.Name = "btn_dropCardType";
            this.btn_dropCardType.Size = new System.Drawing.Size(20, 21);
            this.btn_dropCardType.TabIndex = 1;
            this.btn_dropCardType.Text = "▼";
            this.btn_dropCardType.UseVisualStyleBackColor = false;
            this.btn_dropCardType.Click += new System.EventHandler(this.btn_dropCardType_Click);
            // 
            // txt_cardType
            // 
            this.txt_cardType.BackColor = System.Drawing.Color.White;
            this.txt_cardType.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txt_cardType.Location = new System.Drawing.Point(126, 28);
            this.txt_cardType.Name = "txt_cardType";
            this.txt_cardType.ReadOnly = true;
            this.txt_cardType.Size = new System.Drawing.Size(190, 19);
            this.txt_cardType.TabIndex = 2;
            // 
            // comboBox_cardType
            // 
            this.comboBox_cardType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_cardType.FormattingEnabled = true;
            this.comboBox_cardType.Location = new System.Drawing.Point(122, 24);
            this.comboBox_cardType.Name = "comboBox_cardType";
            this.comboBox_cardType.Size = new System.Drawing.Size(220, 27);
            this.comboBox_cardType.TabIndex = 3;
            this.comboBox_cardType.SelectedIndexChanged += new System.EventHandler(this.comboBox_cardType_SelectedIndexChanged);
            // 
            // btn_readCard
            // 
            this.btn_readCard.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(86)))), ((int)(((byte)(163)))), ((int)(((byte)(242)))));
            this.btn_readCard.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn_readCard.ForeColor = System.Drawing.Color.White;
            this.btn_readCard.HoverForeColor = System.Drawing.Color.Gold;
            this.btn_readCard.Location = new System.Drawing.Point(526, 20);
            this.btn_readCard.Name = "btn_readCard";
            this.btn_readCard.Size = new System.Drawing.Size(110, 34);
            this.btn_readCard.TabIndex = 4;
            this.btn_readCard.Text = "读取身份证";
            this.btn_readCard.UseVisualStyleBackColor = false;
            this.btn_readCard.Click += new System.EventHandler(this.btn_readCard_Click);
            // 
            // btn_input
            // 
            this.btn_input.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(86)))), ((int)(((byte)(163)))), ((int)(((byte)(242)))));
            this.btn_input.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn_input.ForeColor = System.Drawing.Color.White;
            this.btn_input.HoverForeColor = System.Drawing.Color.Gold;
            this.btn_input.Location = new System.Drawing.Point(646, 20);
            this.btn_input.Name = "btn_input";
            this.btn_input.Size = new System.Drawing.Size(110, 34);
            this.btn_input.TabIndex = 5;
            this.btn_input.Text = "手动输入";
            this.btn_input.UseVisualStyleBackColor = false;
            this.btn_input.Click += new System.EventHandler(this.btn_input_Click);
            // 
            // label14
            // 
            this.label14.Location = new System.Drawing.Point(16, 80);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(100, 20);
            this.label14.TabIndex = 6;
            this.label14.Text = "姓名";
            this.label14.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txt_name
            // 
            this.txt_name.BackColor = System.Drawing.Color.White;
            this.txt_name.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txt_name.Location = new System.Drawing.Point(122, 76);
            this.txt_name.MaxLength = 30;
            this.txt_name.Name = "txt_name";
            this.txt_name.Size = new System.Drawing.Size(220, 26);
            this.txt_name.TabIndex = 7;
            // 
            // lbName
            // 
            this.lbName.AutoSize = true;
            this.lbName.ForeColor = System.Drawing.Color.Red;
            this.lbName.Location = new System.Drawing.Point(346, 80);
            this.lbName.Name = "lbName";
            this.lbName.TabIndex = 8;
            this.lbName.Text = "*";
            // 
            // label12
            // 
            this.label12.Location = new System.Drawing.Point(420, 80);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(100, 20);
            this.label12.TabIndex = 9;
            this.label12.Text = "性别";
            this.label12.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // radio_male
            // 
            this.radio_male.AutoSize = true;
            this.radio_male.Location = new System.Drawing.Point(526, 77);
            this.radio_male.Name = "radio_male";
            this.radio_male.Size = new System.Drawing.Size(44, 24);
            this.radio_male.TabIndex = 10;
            this.radio_male.Text = "男";
            this.radio_male.UseVisualStyleBackColor = true;
            // 
            // radio_female
            // 
            this.radio_female.AutoSize = true;
            this.radio_female.Location = new System.Drawing.Point(596, 77);
            this.radio_female.Name = "radio_female";
            this.radio_female.Size = new System.Drawing.Size(44, 24);
            this.radio_female.TabIndex = 11;
            this.radio_female.Text = "女";
            this.radio_female.UseVisualStyleBackColor = true;
            // 
            // lbGender
            // 
            this.lbGender.AutoSize = true;
            this.lbGender.ForeColor = System.Drawing.Color.Red;
            this.lbGender.Location = new System.Drawing.Point(660, 80);
            this.lbGender.Name = "lbGender";
            this.lbGender.TabIndex = 12;
            this.lbGender.Text = "*";
            // 
            // label10
            // 
            this.label10.Location = new System.Drawing.Point(16, 132);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(100, 20);
            this.label10.TabIndex = 13;
            this.label10.Text = "民族";
            this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btn_dropNation
            // 
            this.btn_dropNation.BackColor = System.Drawing.Color.White;
            this.btn_dropNation.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_dropNation.FlatAppearance.BorderSize = 0;
            this.btn_dropNation.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_dropNation.Font = new System.Drawing.Font("微软雅黑", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn_dropNation.ForeColor = System.Drawing.Color.DimGray;
            this.btn_dropNation.Location = new System.Drawing.Point(319, 130);
            this.btn_dropNation.Name = "btn_dropNation";
            this.btn_dropNation.Size = new System.Drawing.Size(20, 21);
            this.btn_dropNation.TabIndex = 14;
            this.btn_dropNation.Text = "▼";
            this.btn_dropNation.UseVisualStyleBackColor = false;
            this.btn_dropNation.Click += new System.EventHandler(this.btn_dropNation_Click);
            // 
            // txt_nation
            // 
            this.txt_nation.BackColor = System.Drawing.Color.White;
            this.txt_nation.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txt_nation.Location = new System.Drawing.Point(126, 132);
            this.txt_nation.Name = "txt_nation";
            this.txt_nation.ReadOnly = true;
            this.txt_nation.Size = new System.Drawing.Size(190, 19);
            this.txt_nation.TabIndex = 15;
            // 
            // comboBox_nation
            // 
            this.comboBox_nation.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_nation.FormattingEnabled = true;
            this.comboBox_nation.Location = new System.Drawing.Point(122, 128);
            this.comboBox_nation.Name = "comboBox_nation";
            this.comboBox_nation.Size = new System.Drawing.Size(220, 27);
            this.comboBox_nation.TabIndex = 16;
            this.comboBox_nation.SelectedIndexChanged += new System.EventHandler(this.comboBox_nation_SelectedIndexChanged);
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(420, 132);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(100, 20);
            this.label3.TabIndex = 17;
            this.label3.Text = "出生日期";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btn_DropBirth
            // 
            this.btn_DropBirth.BackColor = System.Drawing.Color.White;
            this.btn_DropBirth.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_DropBirth.FlatAppearance.BorderSize = 0;
            this.btn_DropBirth.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_DropBirth.Font = new System.Drawing.Font("微软雅黑", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn_DropBirth.ForeColor = System.Drawing.Color.DimGray;
            this.btn_DropBirth.Location = new System.Drawing.Point(723, 130);
            this.btn_DropBirth.Name = "btn_DropBirth";
            this.btn_DropBirth.Size = new System.Drawing.Size(20, 21);
            this.btn_DropBirth.TabIndex = 18;
            this.btn_DropBirth.Text = "▼";
            this.btn_DropBirth.UseVisualStyleBackColor = false;
            this.btn_DropBirth.Click += new System.EventHandler(this.btn_DropBirth_Click);
            // 
            // txt_birthday
            // 
            this.txt_birthday.BackColor = System.Drawing.Color.White;
            this.txt_birthday.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txt_birthday.Location = new System.Drawing.Point(530, 132);
            this.txt_birthday.Name = "txt_birthday";
            this.txt_birthday.ReadOnly = true;
            this.txt_birthday.Size = new System.Drawing.Size(190, 19);
            this.txt_birthday.TabIndex = 19;
            // 
            // picker_birthday
            // 
            this.picker_birthday.CustomFormat = "yyyy-MM-dd";
            this.picker_birthday.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.picker_birthday.Location = new System.Drawing.Point(526, 128);
            this.picker_birthday.Name = "picker_birthday";
            this.picker_birthday.Size = new System.Drawing.Size(220, 26);
            this.picker_birthday.TabIndex = 20;
            this.picker_birthday.ValueChanged += new System.EventHandler(this.picker_birthday_ValueChanged);
            // 
            // lblLastname
            // 
            this.lblLastname.AutoSize = true;
            this.lblLastname.ForeColor = System.Drawing.Color.Red;
            this.lblLastname.Location = new System.Drawing.Point(750, 132);
            this.lblLastname.Name = "lblLastname";
            this.lblLastname.TabIndex = 21;
            this.lblLastname.Text = "*";
            // 
            // label19
            // 
            this.label19.Location = new System.Drawing.Point(16, 184);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(100, 20);
            this.label19.TabIndex = 22;
            this.label19.Text = "年龄";
            this.label19.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txt_age
            // 
            this.txt_age.BackColor = System.Drawing.Color.White;
            this.txt_age.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txt_age.Location = new System.Drawing.Point(122, 180);
            this.txt_age.Name = "txt_age";
            this.txt_age.ReadOnly = true;
            this.txt_age.Size = new System.Drawing.Size(220, 26);
            this.txt_age.TabIndex = 23;
            // 
            // label18
            // 
            this.label18.Location = new System.Drawing.Point(420, 184);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(100, 20);
            this.label18.TabIndex = 24;
            this.label18.Text = "国籍";
            this.label18.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btn_dropCountry
            // 
            this.btn_dropCountry.BackColor = System.Drawing.Color.White;
            this.btn_dropCountry.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_dropCountry.FlatAppearance.BorderSize = 0;
            this.btn_dropCountry.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_dropCountry.Font = new System.Drawing.Font("微软雅黑", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn_dropCountry.ForeColor = System.Drawing.Color.DimGray;
            this.btn_dropCountry.Location = new System.Drawing.Point(723, 182);
            this.btn_dropCountry.Name = "btn_dropCountry";
            this.btn_dropCountry.Size = new System.Drawing.Size(20, 21);
            this.btn_dropCountry.TabIndex = 25;
            this.btn_dropCountry.Text = "▼";
            this.btn_dropCountry.UseVisualStyleBackColor = false;
            this.btn_dropCountry.Click += new System.EventHandler(this.btn_dropCountry_Click);
            // 
            // txt_country
            // 
            this.txt_country.BackColor = System.Drawing.Color.White;
            this.txt_country.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txt_country.Location = new System.Drawing.Point(530, 184);
            this.txt_country.Name = "txt_country";
            this.txt_country.ReadOnly = true;
            this.txt_country.Size = new System.Drawing.Size(190, 19);
            this.txt_country.TabIndex = 26;
            // 
            // comboBox_country
            // 
            this.comboBox_country.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_country.FormattingEnabled = true;
            this.comboBox_country.Location = new System.Drawing.Point(526, 180);
            this.comboBox_country.Name = "comboBox_country";
            this.comboBox_country.Size = new System.Drawing.Size(220, 27);
            this.comboBox_country.TabIndex = 27;
            this.comboBox_country.SelectedIndexChanged += new System.EventHandler(this.comboBox_country_SelectedIndexChanged_1);
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(16, 236);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(100, 20);
            this.label7.TabIndex = 28;
            this.label7.Text = "证件号码";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txt_IDCardNo
            // 
            this.txt_IDCardNo.BackColor = System.Drawing.Color.White;
            this.txt_IDCardNo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txt_IDCardNo.Location = new System.Drawing.Point(122, 232);
            this.txt_IDCardNo.MaxLength = 18;
            this.txt_IDCardNo.Name = "txt_IDCardNo";
            this.txt_IDCardNo.Size = new System.Drawing.Size(220, 26);
            this.txt_IDCardNo.TabIndex = 29;
            this.txt_IDCardNo.TextChanged += new System.EventHandler(this.txt_IDCardNo_TextChanged);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.ForeColor = System.Drawing.Color.Red;
            this.label9.Location = new System.Drawing.Point(346, 236);
            this.label9.Name = "label9";
            this.label9.TabIndex = 30;
            this.label9.Text = "*";
            // 
            // label16
            // 
            this.label16.Location = new System.Drawing.Point(420, 236);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(100, 20);
            this.label16.TabIndex = 31;
            this.label16.Text = "签发机关";
            this.label16.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txt_cerAuth
            // 
            this.txt_cerAuth.BackColor = System.Drawing.Color.White;
            this.txt_cerAuth.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txt_cerAuth.Location = new System.Drawing.Point(526, 232);
            this.txt_cerAuth.MaxLength = 30;
            this.txt_cerAuth.Name = "txt_cerAuth";
            this.txt_cerAuth.Size = new System.Drawing.Size(220, 26);
            this.txt_cerAuth.TabIndex = 32;
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(16, 288);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(100, 20);
            this.label6.TabIndex = 33;
            this.label6.Text = "住址";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txt_addr1
            // 
            this.txt_addr1.BackColor = System.Drawing.Color.White;
            this.txt_addr1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txt_addr1.Location = new System.Drawing.Point(122, 284);
            this.txt_addr1.MaxLength = 70;
            this.txt_addr1.Name = "txt_addr1";
            this.txt_addr1.Size = new System.Drawing.Size(624, 26);
            this.txt_addr1.TabIndex = 34;
            // 
            // label25
            // 
            this.label25.Location = new System.Drawing.Point(16, 340);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(100, 20);
            this.label25.TabIndex = 35;
            this.label25.Text = "有效期限";
            this.label25.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btn_dropStart
            // 
            this.btn_dropStart.BackColor = System.Drawing.Color.White;
            this.btn_dropStart.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_dropStart.FlatAppearance.BorderSize = 0;
            this.btn_dropStart.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_dropStart.Font = new System.Drawing.Font("微软雅黑", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn_dropStart.ForeColor = System.Drawing.Color.DimGray;
            this.btn_dropStart.Location = new System.Drawing.Point(319, 338);
            this.btn_dropStart.Name = "btn_dropStart";
            this.btn_dropStart.Size = new System.Drawing.Size(20, 21);
            this.btn_dropStart.TabIndex = 36;
            this.btn_dropStart.Text = "▼";
            this.btn_dropStart.UseVisualStyleBackColor = false;
            this.btn_dropStart.Click += new System.EventHandler(this.btn_dropStart_Click);
            // 
            // txt_startTime
            // 
            this.txt_startTime.BackColor = System.Drawing.Color.White;
            this.txt_startTime.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txt_startTime.Location = new System.Drawing.Point(126, 340);
            this.txt_startTime.Name = "txt_startTime";
            this.txt_startTime.ReadOnly = true;
            this.txt_startTime.Size = new System.Drawing.Size(190, 19);
            this.txt_startTime.TabIndex = 37;
            // 
            // picker_startTime
            // 
            this.picker_startTime.CustomFormat = "yyyy-MM-dd";
            this.picker_startTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.picker_startTime.Location = new System.Drawing.Point(122, 336);
            this.picker_startTime.Name = "picker_startTime";
            this.picker_startTime.Size = new System.Drawing.Size(220, 26);
            this.picker_startTime.TabIndex = 38;
            this.picker_startTime.ValueChanged += new System.EventHandler(this.picker_startTime_ValueChanged);
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(420, 340);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(100, 20);
            this.label1.TabIndex = 39;
            this.label1.Text = "至";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btn_dropEnd
            // 
            this.btn_dropEnd.BackColor = System.Drawing.Color.White;
            this.btn_dropEnd.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_dropEnd.FlatAppearance.BorderSize = 0;
            this.btn_dropEnd.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_dropEnd.Font = new System.Drawing.Font("微软雅黑", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn_dropEnd.ForeColor = System.Drawing.Color.DimGray;
            this.btn_dropEnd.Location = new System.Drawing.Point(723, 338);
            this.btn_dropEnd.Name = "btn_dropEnd";
            this.btn_dropEnd.Size = new System.Drawing.Size(20, 21);
            this.btn_dropEnd.TabIndex = 40;
            this.btn_dropEnd.Text = "▼";
            this.btn_dropEnd.UseVisualStyleBackColor = false;
            this.btn_dropEnd.Click += new System.EventHandler(this.btn_dropEnd_Click);
            // 
            // txt_endTime
            // 
            this.txt_endTime.BackColor = System.Drawing.Color.White;
            this.txt_endTime.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txt_endTime.Location = new System.Drawing.Point(530, 340);
            this.txt_endTime.Name = "txt_endTime";
            this.txt_endTime.ReadOnly = true;
            this.txt_endTime.Size = new System.Drawing.Size(190, 19);
            this.txt_endTime.TabIndex = 41;
            // 
            // picker_endTime
            // 
            this.picker_endTime.CustomFormat = "yyyy-MM-dd";
            this.picker_endTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.picker_endTime.Location = new System.Drawing.Point(526, 336);
            this.picker_endTime.Name = "picker_endTime";
            this.picker_endTime.Size = new System.Drawing.Size(220, 26);
            this.picker_endTime.TabIndex = 42;
            this.picker_endTime.ValueChanged += new System.EventHandler(this.picker_endTime_ValueChanged);
            // 
            // pic_IDFace
            // 
            this.pic_IDFace.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(242)))), ((int)(((byte)(245)))));
            this.pic_IDFace.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pic_IDFace.Location = new System.Drawing.Point(800, 76);
            this.pic_IDFace.Name = "pic_IDFace";
            this.pic_IDFace.Size = new System.Drawing.Size(126, 156);
            this.pic_IDFace.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pic_IDFace.TabStop = false;
            // 
            // label24
            // 
            this.label24.Location = new System.Drawing.Point(800, 238);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(126, 20);
            this.label24.TabIndex = 44;
            this.label24.Text = "证件照片";
            this.label24.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btn_nextStep12
            // 
            this.btn_nextStep12.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(86)))), ((int)(((byte)(163)))), ((int)(((byte)(242)))));
            this.btn_nextStep12.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn_nextStep12.ForeColor = System.Drawing.Color.White;
            this.btn_nextStep12.HoverForeColor = System.Drawing.Color.Gold;
            this.btn_nextStep12.Location = new System.Drawing.Point(402, 430);
            this.btn_nextStep12.Name = "btn_nextStep12";
            this.btn_nextStep12.Size = new System.Drawing.Size(160, 42);
            this.btn_nextStep12.TabIndex = 45;
            this.btn_nextStep12.Text = "下一步";
            this.btn_nextStep12.UseVisualStyleBackColor = false;
            this.btn_nextStep12.Click += new System.EventHandler(this.btn_nextStep12_Click);
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.label31);
            this.tabPage2.Controls.Add(this.btn_dropCollReason);
            this.tabPage2.Controls.Add(this.txt_collReason);
            this.tabPage2.Controls.Add(this.comboBox_collReason);
            this.tabPage2.Controls.Add(this.label11);
            this.tabPage2.Controls.Add(this.label30);
            this.tabPage2.Controls.Add(this.btn_dropCollPlace);
            this.tabPage2.Controls.Add(this.txt_collPlace);
            this.tabPage2.Controls.Add(this.comboBox_collPlace);
            this.tabPage2.Controls.Add(this.label15);
            this.tabPage2.Controls.Add(this.label29);
            this.tabPage2.Controls.Add(this.txt_tel1);
            this.tabPage2.Controls.Add(this.label28);
            this.tabPage2.Controls.Add(this.txt_tel2);
            this.tabPage2.Controls.Add(this.label27);
            this.tabPage2.Controls.Add(this.txt_addr2);
            this.tabPage2.Controls.Add(this.label26);
            this.tabPage2.Controls.Add(this.panel2);
            this.tabPage2.Controls.Add(this.label17);
            this.tabPage2.Controls.Add(this.panel3);
            this.tabPage2.Controls.Add(this.label13);
            this.tabPage2.Controls.Add(this.panel1);
            this.tabPage2.Controls.Add(this.label4);
            this.tabPage2.Controls.Add(this.btn_dropFocusEndDate);
            this.tabPage2.Controls.Add(this.txt_focusEndDate);
            this.tabPage2.Controls.Add(this.picker_focusEndDate);
            this.tabPage2.Controls.Add(this.label5);
            this.tabPage2.Controls.Add(this.txt_focusRemarks);
            this.tabPage2.Controls.Add(this.label_remarks);
            this.tabPage2.Controls.Add(this.txt_remarks);
            this.tabPage2.Controls.Add(this.btn_lastStep21);
            this.tabPage2.Controls.Add(this.btn_nextStep23);
            this.tabPage2.BackColor = System.Drawing.Color.White;
            this.tabPage2.Location = new System.Drawing.Point(4, 18);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Size = new System.Drawing.Size(964, 608);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "采集信息";
            this.tabPage2.UseVisualStyleBackColor = false;
            // 
            // label31
            // 
            this.label31.Location = new System.Drawing.Point(66, 28);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(110, 20);
            this.label31.TabIndex = 0;
            this.label31.Text = "采集原因";
            this.label31.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btn_dropCollReason
            // 
            this.btn_dropCollReason.BackColor = System.Drawing.Color.White;
            this.btn_dropCollReason.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_dropCollReason.FlatAppearance.BorderSize = 0;
            this.btn_dropCollReason.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_dropCollReason.Font = new System.Drawing.Font("微软雅黑", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn_dropCollReason.ForeColor = System.Drawing.Color.DimGray;
            this.btn_dropCollReason.Location = new System.Drawing.Point(397, 25);
            this.btn_dropCollReason.Name = "btn_dropCollReason";
            this.btn_dropCollReason.Size = new System.Drawing.Size(20, 21);
            this.btn_dropCollReason.TabIndex = 1;
            this.btn_dropCollReason.Text = "▼";
            this.btn_dropCollReason.UseVisualStyleBackColor = false;
            this.btn_dropCollReason.Click += new System.EventHandler(this.btn_dropCollReason_Click);
            // 
            // txt_collReason
            // 
            this.txt_collReason.BackColor = System.Drawing.Color.White;
            this.txt_collReason.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txt_collReason.Location = new System.Drawing.Point(184, 27);
            this.txt_collReason.Name = "txt_collReason";
            this.txt_collReason.ReadOnly = true;
            this.txt_collReason.Size = new System.Drawing.Size(210, 19);
            this.txt_collReason.TabIndex = 2;
            // 
            // comboBox_collReason
            // 
            this.comboBox_collReason.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_collReason.FormattingEnabled = true;
            this.comboBox_collReason.Location = new System.Drawing.Point(180, 23);
            this.comboBox_collReason.Name = "comboBox_collReason";
            this.comboBox_collReason.Size = new System.Drawing.Size(240, 27);
            this.comboBox_collReason.TabIndex = 3;
            this.comboBox_collReason.SelectedIndexChanged += new System.EventHandler(this.comboBox_collReason_SelectedIndexChanged);
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.ForeColor = System.Drawing.Color.Red;
            this.label11.Location = new System.Drawing.Point(424, 28);
            this.label11.Name = "label11";
            this.label11.TabIndex = 4;
            this.label11.Text = "*";
            // 
            // label30
            // 
            this.label30.Location = new System.Drawing.Point(486, 28);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(110, 20);
            this.label30.TabIndex = 5;
            this.label30.Text = "采集场地";
            this.label30.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btn_dropCollPlace
            // 
            this.btn_dropCollPlace.BackColor = System.Drawing.Color.White;
            this.btn_dropCollPlace.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_dropCollPlace.FlatAppearance.BorderSize = 0;
            this.btn_dropCollPlace.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_dropCollPlace.Font = new System.Drawing.Font("微软雅黑", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn_dropCollPlace.ForeColor = System.Drawing.Color.DimGray;
            this.btn_dropCollPlace.Location = new System.Drawing.Point(817, 25);
            this.btn_dropCollPlace.Name = "btn_dropCollPlace";
            this.btn_dropCollPlace.Size = new System.Drawing.Size(20, 21);
            this.btn_dropCollPlace.TabIndex = 6;
            this.btn_dropCollPlace.Text = "▼";
            this.btn_dropCollPlace.UseVisualStyleBackColor = false;
            this.btn_dropCollPlace.Click += new System.EventHandler(this.btn_dropCollPlace_Click);
            // 
            // txt_collPlace
            // 
            this.txt_collPlace.BackColor = System.Drawing.Color.White;
            this.txt_collPlace.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txt_collPlace.Location = new System.Drawing.Point(604, 27);
            this.txt_collPlace.Name = "txt_collPlace";
            this.txt_collPlace.ReadOnly = true;
            this.txt_collPlace.Size = new System.Drawing.Size(210, 19);
            this.txt_collPlace.TabIndex = 7;
            // 
            // comboBox_collPlace
            // 
            this.comboBox_collPlace.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_collPlace.FormattingEnabled = true;
            this.comboBox_collPlace.Location = new System.Drawing.Point(600, 23);
            this.comboBox_collPlace.Name = "comboBox_collPlace";
            this.comboBox_collPlace.Size = new System.Drawing.Size(240, 27);
            this.comboBox_collPlace.TabIndex = 8;
            this.comboBox_collPlace.SelectedIndexChanged += new System.EventHandler(this.comboBox_collPlace_SelectedIndexChanged);
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.ForeColor = System.Drawing.Color.Red;
            this.label15.Location = new System.Drawing.Point(844, 28);
            this.label15.Name = "label15";
            this.label15.TabIndex = 9;
            this.label15.Text = "*";
            // 
            // label29
            // 
            this.label29.Location = new System.Drawing.Point(66, 78);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(110, 20);
            this.label29.TabIndex = 10;
            this.label29.Text = "联系电话1";
            this.label29.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txt_tel1
            // 
            this.txt_tel1.BackColor = System.Drawing.Color.White;
            this.txt_tel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txt_tel1.Location = new System.Drawing.Point(180, 73);
            this.txt_tel1.MaxLength = 11;
            this.txt_tel1.Name = "txt_tel1";
            this.txt_tel1.Size = new System.Drawing.Size(240, 26);
            this.txt_tel1.TabIndex = 11;
            // 
            // label28
            // 
            this.label28.Location = new System.Drawing.Point(486, 78);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(110, 20);
            this.label28.TabIndex = 12;
            this.label28.Text = "联系电话2";
            this.label28.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txt_tel2
            // 
            this.txt_tel2.BackColor = System.Drawing.Color.White;
            this.txt_tel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txt_tel2.Location = new System.Drawing.Point(600, 73);
            this.txt_tel2.MaxLength = 11;
            this.txt_tel2.Name = "txt_tel2";
            this.txt_tel2.Size = new System.Drawing.Size(240, 26);
            this.txt_tel2.TabIndex = 13;
            // 
            // label27
            // 
            this.label27.Location = new System.Drawing.Point(66, 128);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(110, 20);
            this.label27.TabIndex = 14;
            this.label27.Text = "居住地址";
            this.label27.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txt_addr2
            // 
            this.txt_addr2.BackColor = System.Drawing.Color.White;
            this.txt_addr2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txt_addr2.Location = new System.Drawing.Point(180, 123);
            this.txt_addr2.MaxLength = 100;
            this.txt_addr2.Name = "txt_addr2";
            this.txt_addr2.Size = new System.Drawing.Size(660, 26);
            this.txt_addr2.TabIndex = 15;
            // 
            // label26
            // 
            this.label26.Location = new System.Drawing.Point(56, 178);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(120, 20);
            this.label26.TabIndex = 16;
            this.label26.Text = "是否强制人员";
            this.label26.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.radio_flgForcePersonY);
            this.panel2.Controls.Add(this.radio_flgForcePersonN);
            this.panel2.Location = new System.Drawing.Point(180, 171);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(120, 30);
            this.panel2.TabIndex = 17;
            // 
            // radio_flgForcePersonY
            // 
            this.radio_flgForcePersonY.AutoSize = true;
            this.radio_flgForcePersonY.Location = new System.Drawing.Point(3, 3);
            this.radio_flgForcePersonY.Name = "radio_flgForcePersonY";
            this.radio_flgForcePersonY.Size = new System.Drawing.Size(44, 24);
            this.radio_flgForcePersonY.TabIndex = 0;
            this.radio_flgForcePersonY.Text = "是";
            this.radio_flgForcePersonY.UseVisualStyleBackColor = true;
            // 
            // radio_flgForcePersonN
            // 
            this.radio_flgForcePersonN.AutoSize = true;
            this.radio_flgForcePersonN.Location = new System.Drawing.Point(63, 3);
            this.radio_flgForcePersonN.Name = "radio_flgForcePersonN";
            this.radio_flgForcePersonN.Size = new System.Drawing.Size(44, 24);
            this.radio_flgForcePersonN.TabIndex = 1;
            this.radio_flgForcePersonN.Text = "否";
            this.radio_flgForcePersonN.UseVisualStyleBackColor = true;
            // 
            // label17
            // 
            this.label17.Location = new System.Drawing.Point(316, 178);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(120, 20);
            this.label17.TabIndex = 18;
            this.label17.Text = "是否外来人员";
            this.label17.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.radio_flgWoY);
            this.panel3.Controls.Add(this.radio_flgWoN);
            this.panel3.Location = new System.Drawing.Point(440, 171);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(120, 30);
            this.panel3.TabIndex = 19;
            // 
            // radio_flgWoY
            // 
            this.radio_flgWoY.AutoSize = true;
            this.radio_flgWoY.Location = new System.Drawing.Point(3, 3);
            this.radio_flgWoY.Name = "radio_flgWoY";
            this.radio_flgWoY.Size = new System.Drawing.Size(44, 24);
            this.radio_flgWoY.TabIndex = 0;
            this.radio_flgWoY.Text = "是";
            this.radio_flgWoY.UseVisualStyleBackColor = true;
            // 
            // radio_flgWoN
            // 
            this.radio_flgWoN.AutoSize = true;
            this.radio_flgWoN.Location = new System.Drawing.Point(63, 3);
            this.radio_flgWoN.Name = "radio_flgWoN";
            this.radio_flgWoN.Size = new System.Drawing.Size(44, 24);
            this.radio_flgWoN.TabIndex = 1;
            this.radio_flgWoN.Text = "否";
            this.radio_flgWoN.UseVisualStyleBackColor = true;
            // 
            // label13
            // 
            this.label13.Location = new System.Drawing.Point(576, 178);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(120, 20);
            this.label13.TabIndex = 20;
            this.label13.Text = "是否重点人员";
            this.label13.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.radio_flgFocusY);
            this.panel1.Controls.Add(this.radio_flgFocusN);
            this.panel1.Location = new System.Drawing.Point(700, 171);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(120, 30);
            this.panel1.TabIndex = 21;
            // 
            // radio_flgFocusY
            // 
            this.radio_flgFocusY.AutoSize = true;
            this.radio_flgFocusY.Location = new System.Drawing.Point(3, 3);
            this.radio_flgFocusY.Name = "radio_flgFocusY";
            this.radio_flgFocusY.Size = new System.Drawing.Size(44, 24);
            this.radio_flgFocusY.TabIndex = 0;
            this.radio_flgFocusY.Text = "是";
            this.radio_flgFocusY.UseVisualStyleBackColor = true;
            this.radio_flgFocusY.CheckedChanged += new System.EventHandler(this.radio_flgFocusY_CheckedChanged);
            // 
            // radio_flgFocusN
            // 
            this.radio_flgFocusN.AutoSize = true;
            this.radio_flgFocusN.Location = new System.Drawing.Point(63, 3);
            this.radio_flgFocusN.Name = "radio_flgFocusN";
            this.radio_flgFocusN.Size = new System.Drawing.Size(44, 24);
            this.radio_flgFocusN.TabIndex = 1;
            this.radio_flgFocusN.Text = "否";
            this.radio_flgFocusN.UseVisualStyleBackColor = true;
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(56, 228);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(120, 20);
            this.label4.TabIndex = 22;
            this.label4.Text = "重点截止日期";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label4.Visible = false;
            // 
            // btn_dropFocusEndDate
            // 
            this.btn_dropFocusEndDate.BackColor = System.Drawing.Color.White;
            this.btn_dropFocusEndDate.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_dropFocusEndDate.FlatAppearance.BorderSize = 0;
            this.btn_dropFocusEndDate.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_dropFocusEndDate.Font = new System.Drawing.Font("微软雅黑", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn_dropFocusEndDate.ForeColor = System.Drawing.Color.DimGray;
            this.btn_dropFocusEndDate.Location = new System.Drawing.Point(397, 225);
            this.btn_dropFocusEndDate.Name = "btn_dropFocusEndDate";
            this.btn_dropFocusEndDate.Size = new System.Drawing.Size(20, 21);
            this.btn_dropFocusEndDate.TabIndex = 23;
            this.btn_dropFocusEndDate.Text = "▼";
            this.btn_dropFocusEndDate.UseVisualStyleBackColor = false;
            this.btn_dropFocusEndDate.Visible = false;
            this.btn_dropFocusEndDate.Click += new System.EventHandler(this.btn_dropFocusEndDate_Click);
            // 
            // txt_focusEndDate
            // 
            this.txt_focusEndDate.BackColor = System.Drawing.Color.White;
            this.txt_focusEndDate.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txt_focusEndDate.Location = new System.Drawing.Point(184, 227);
            this.txt_focusEndDate.Name = "txt_focusEndDate";
            this.txt_focusEndDate.ReadOnly = true;
            this.txt_focusEndDate.Size = new System.Drawing.Size(210, 19);
            this.txt_focusEndDate.TabIndex = 24;
            this.txt_focusEndDate.Visible = false;
            // 
            // picker_focusEndDate
            // 
            this.picker_focusEndDate.CustomFormat = "yyyy-MM-dd";
            this.picker_focusEndDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.picker_focusEndDate.Location = new System.Drawing.Point(180, 223);
            this.picker_focusEndDate.Name = "picker_focusEndDate";
            this.picker_focusEndDate.Size = new System.Drawing.Size(240, 26);
            this.picker_focusEndDate.TabIndex = 25;
            this.picker_focusEndDate.Visible = false;
            this.picker_focusEndDate.ValueChanged += new System.EventHandler(this.picker_focusEndDate_ValueChanged);
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(476, 228);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(120, 20);
            this.label5.TabIndex = 26;
            this.label5.Text = "重点人员备注";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label5.Visible = false;
            // 
            // txt_focusRemarks
            // 
            this.txt_focusRemarks.BackColor = System.Drawing.Color.White;
            this.txt_focusRemarks.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txt_focusRemarks.Location = new System.Drawing.Point(600, 223);
            this.txt_focusRemarks.MaxLength = 200;
            this.txt_focusRemarks.Name = "txt_focusRemarks";
            this.txt_focusRemarks.Size = new System.Drawing.Size(240, 26);
            this.txt_focusRemarks.TabIndex = 27;
            this.txt_focusRemarks.Visible = false;
            // 
            // label_remarks
            // 
            this.label_remarks.Location = new System.Drawing.Point(109, 228);
            this.label_remarks.Name = "label_remarks";
            this.label_remarks.Size = new System.Drawing.Size(67, 20);
            this.label_remarks.TabIndex = 28;
            this.label_remarks.Text = "备注";
            this.label_remarks.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txt_remarks
            // 
            this.txt_remarks.BackColor = System.Drawing.Color.White;
            this.txt_remarks.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txt_remarks.Location = new System.Drawing.Point(180, 223);
            this.txt_remarks.MaxLength = 200;
            this.txt_remarks.Multiline = true;
            this.txt_remarks.Name = "txt_remarks";
            this.txt_remarks.Size = new System.Drawing.Size(660, 60);
            this.txt_remarks.TabIndex = 29;
            // 
            // btn_lastStep21
            // 
            this.btn_lastStep21.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(86)))), ((int)(((byte)(163)))), ((int)(((byte)(242)))));
            this.btn_lastStep21.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn_lastStep21.ForeColor = System.Drawing.Color.White;
            this.btn_lastStep21.HoverForeColor = System.Drawing.Color.Gold;
            this.btn_lastStep21.Location = new System.Drawing.Point(300, 430);
            this.btn_lastStep21.Name = "btn_lastStep21";
            this.btn_lastStep21.Size = new System.Drawing.Size(140, 42);
            this.btn_lastStep21.TabIndex = 30;
            this.btn_lastStep21.Text = "上一步";
            this.btn_lastStep21.UseVisualStyleBackColor = false;
            this.btn_lastStep21.Click += new System.EventHandler(this.btn_lastStep21_Click);
            // 
            // btn_nextStep23
            // 
            this.btn_nextStep23.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(86)))), ((int)(((byte)(163)))), ((int)(((byte)(242)))));
            this.btn_nextStep23.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn_nextStep23.ForeColor = System.Drawing.Color.White;
            this.btn_nextStep23.HoverForeColor = System.Drawing.Color.Gold;
            this.btn_nextStep23.Location = new System.Drawing.Point(520, 430);
            this.btn_nextStep23.Name = "btn_nextStep23";
            this.btn_nextStep23.Size = new System.Drawing.Size(140, 42);
            this.btn_nextStep23.TabIndex = 31;
            this.btn_nextStep23.Text = "下一步";
            this.btn_nextStep23.UseVisualStyleBackColor = false;
            this.btn_nextStep23.Click += new System.EventHandler(this.btn_nextStep23_Click);
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.label91);
            this.tabPage3.Controls.Add(this.btn_dropCollType);
            this.tabPage3.Controls.Add(this.txt_collType);
            this.tabPage3.Controls.Add(this.comboBox_collType);
            this.tabPage3.Controls.Add(this.label20);
            this.tabPage3.Controls.Add(this.btn_dropDefReason);
            this.tabPage3.Controls.Add(this.txt_defReason);
            this.tabPage3.Controls.Add(this.comboBox_defReason);
            this.tabPage3.Controls.Add(this.btn_captureIris);
            this.tabPage3.Controls.Add(this.btn_captureForce);
            this.tabPage3.Controls.Add(this.btn_resetDev);
            this.tabPage3.Controls.Add(this.btn_lastStep32);
            this.tabPage3.Controls.Add(this.btn_save);
            this.tabPage3.Controls.Add(this.panel_vedioImage);
            this.tabPage3.Controls.Add(this.axIrisDevCtrl1);
            this.tabPage3.Controls.Add(this.pictureBox3);
            this.tabPage3.BackColor = System.Drawing.Color.White;
            this.tabPage3.Location = new System.Drawing.Point(4, 18);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Size = new System.Drawing.Size(964, 608);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Text = "虹膜采集";
            this.tabPage3.UseVisualStyleBackColor = false;
            // 
            // label91
            // 
            this.label91.Location = new System.Drawing.Point(16, 24);
            this.label91.Name = "label91";
            this.label91.Size = new System.Drawing.Size(80, 20);
            this.label91.TabIndex = 0;
            this.label91.Text = "采集类型";
            this.label91.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btn_dropCollType
            // 
            this.btn_dropCollType.BackColor = System.Drawing.Color.White;
            this.btn_dropCollType.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_dropCollType.FlatAppearance.BorderSize = 0;
            this.btn_dropCollType.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_dropCollType.Font = new System.Drawing.Font("微软雅黑", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn_dropCollType.ForeColor = System.Drawing.Color.DimGray;
            this.btn_dropCollType.Location = new System.Drawing.Point(237, 22);
            this.btn_dropCollType.Name = "btn_dropCollType";
            this.btn_dropCollType.Size = new System.Drawing.Size(20, 21);
            this.btn_dropCollType.TabIndex = 1;
            this.btn_dropCollType.Text = "▼";
            this.btn_dropCollType.UseVisualStyleBackColor = false;
            this.btn_dropCollType.Click += new System.EventHandler(this.btn_dropCollType_Click);
            // 
            // txt_collType
            // 
            this.txt_collType.BackColor = System.Drawing.Color.White;
            this.txt_collType.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txt_collType.Location = new System.Drawing.Point(104, 24);
            this.txt_collType.Name = "txt_collType";
            this.txt_collType.ReadOnly = true;
            this.txt_collType.Size = new System.Drawing.Size(130, 19);
            this.txt_collType.TabIndex = 2;
            // 
            // comboBox_collType
            // 
            this.comboBox_collType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_collType.FormattingEnabled = true;
            this.comboBox_collType.Location = new System.Drawing.Point(100, 20);
            this.comboBox_collType.Name = "comboBox_collType";
            this.comboBox_collType.Size = new System.Drawing.Size(160, 27);
            this.comboBox_collType.TabIndex = 3;
            this.comboBox_collType.SelectedIndexChanged += new System.EventHandler(this.comboBox_collType_SelectedIndexChanged);
            // 
            // label20
            // 
            this.label20.Location = new System.Drawing.Point(290, 24);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(80, 20);
            this.label20.TabIndex = 4;
            this.label20.Text = "缺失原因";
            this.label20.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btn_dropDefReason
            // 
            this.btn_dropDefReason.BackColor = System.Drawing.Color.White;
            this.btn_dropDefReason.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_dropDefReason.FlatAppearance.BorderSize = 0;
            this.btn_dropDefReason.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_dropDefReason.Font = new System.Drawing.Font("微软雅黑", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn_dropDefReason.ForeColor = System.Drawing.Color.DimGray;
            this.btn_dropDefReason.Location = new System.Drawing.Point(511, 22);
            this.btn_dropDefReason.Name = "btn_dropDefReason";
            this.btn_dropDefReason.Size = new System.Drawing.Size(20, 21);
            this.btn_dropDefReason.TabIndex = 5;
            this.btn_dropDefReason.Text = "▼";
            this.btn_dropDefReason.UseVisualStyleBackColor = false;
            this.btn_dropDefReason.Click += new System.EventHandler(this.btn_dropDefReason_Click);
            // 
            // txt_defReason
            // 
            this.txt_defReason.BackColor = System.Drawing.Color.White;
            this.txt_defReason.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txt_defReason.Location = new System.Drawing.Point(378, 24);
            this.txt_defReason.Name = "txt_defReason";
            this.txt_defReason.ReadOnly = true;
            this.txt_defReason.Size = new System.Drawing.Size(130, 19);
            this.txt_defReason.TabIndex = 6;
            // 
            // comboBox_defReason
            // 
            this.comboBox_defReason.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_defReason.FormattingEnabled = true;
            this.comboBox_defReason.Location = new System.Drawing.Point(374, 20);
            this.comboBox_defReason.Name = "comboBox_defReason";
            this.comboBox_defReason.Size = new System.Drawing.Size(160, 27);
            this.comboBox_defReason.TabIndex = 7;
            this.comboBox_defReason.SelectedIndexChanged += new System.EventHandler(this.comboBox_defReason_SelectedIndexChanged);
            // 
            // btn_captureIris
            // 
            this.btn_captureIris.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(86)))), ((int)(((byte)(163)))), ((int)(((byte)(242)))));
            this.btn_captureIris.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn_captureIris.ForeColor = System.Drawing.Color.White;
            this.btn_captureIris.HoverForeColor = System.Drawing.Color.Gold;
            this.btn_captureIris.Location = new System.Drawing.Point(700, 64);
            this.btn_captureIris.Name = "btn_captureIris";
            this.btn_captureIris.Size = new System.Drawing.Size(180, 42);
            this.btn_captureIris.TabIndex = 8;
            this.btn_captureIris.Text = "采集";
            this.btn_captureIris.UseVisualStyleBackColor = false;
            this.btn_captureIris.Click += new System.EventHandler(this.btn_captureIris_Click);
            // 
            // btn_captureForce
            // 
            this.btn_captureForce.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(173)))), ((int)(((byte)(78)))));
            this.btn_captureForce.Enabled = false;
            this.btn_captureForce.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn_captureForce.ForeColor = System.Drawing.Color.Black;
            this.btn_captureForce.HoverForeColor = System.Drawing.Color.Black;
            this.btn_captureForce.Location = new System.Drawing.Point(700, 122);
            this.btn_captureForce.Name = "btn_captureForce";
            this.btn_captureForce.Size = new System.Drawing.Size(180, 42);
            this.btn_captureForce.TabIndex = 9;
            this.btn_captureForce.Text = "强制采集";
            this.btn_captureForce.UseVisualStyleBackColor = false;
            this.btn_captureForce.Click += new System.EventHandler(this.btn_captureForce_Click);
            // 
            // btn_resetDev
            // 
            this.btn_resetDev.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(86)))), ((int)(((byte)(163)))), ((int)(((byte)(242)))));
            this.btn_resetDev.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn_resetDev.ForeColor = System.Drawing.Color.White;
            this.btn_resetDev.HoverForeColor = System.Drawing.Color.Gold;
            this.btn_resetDev.Location = new System.Drawing.Point(700, 180);
            this.btn_resetDev.Name = "btn_resetDev";
            this.btn_resetDev.Size = new System.Drawing.Size(180, 42);
            this.btn_resetDev.TabIndex = 10;
            this.btn_resetDev.Text = "重置设备";
            this.btn_resetDev.UseVisualStyleBackColor = false;
            this.btn_resetDev.Click += new System.EventHandler(this.btn_resetDev_Click);
            // 
            // btn_lastStep32
            // 
            this.btn_lastStep32.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(86)))), ((int)(((byte)(163)))), ((int)(((byte)(242)))));
            this.btn_lastStep32.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn_lastStep32.ForeColor = System.Drawing.Color.White;
            this.btn_lastStep32.HoverForeColor = System.Drawing.Color.Gold;
            this.btn_lastStep32.Location = new System.Drawing.Point(700, 444);
            this.btn_lastStep32.Name = "btn_lastStep32";
            this.btn_lastStep32.Size = new System.Drawing.Size(180, 42);
            this.btn_lastStep32.TabIndex = 11;
            this.btn_lastStep32.Text = "上一步";
            this.btn_lastStep32.UseVisualStyleBackColor = false;
            this.btn_lastStep32.Click += new System.EventHandler(this.btn_lastStep32_Click);
            // 
            // btn_save
            // 
            this.btn_save.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(86)))), ((int)(((byte)(163)))), ((int)(((byte)(242)))));
            this.btn_save.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn_save.ForeColor = System.Drawing.Color.White;
            this.btn_save.HoverForeColor = System.Drawing.Color.Gold;
            this.btn_save.Location = new System.Drawing.Point(700, 502);
            this.btn_save.Name = "btn_save";
            this.btn_save.Size = new System.Drawing.Size(180, 42);
            this.btn_save.TabIndex = 12;
            this.btn_save.Text = "保存";
            this.btn_save.UseVisualStyleBackColor = false;
            this.btn_save.Click += new System.EventHandler(this.btn_save_Click);
            // 
            // panel_vedioImage
            // 
            this.panel_vedioImage.Controls.Add(this.panel8);
            this.panel_vedioImage.Controls.Add(this.panel9);
            this.panel_vedioImage.Controls.Add(this.label_qualityL);
            this.panel_vedioImage.Controls.Add(this.label_qualityR);
            this.panel_vedioImage.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(42)))), ((int)(((byte)(56)))));
            this.panel_vedioImage.Location = new System.Drawing.Point(20, 64);
            this.panel_vedioImage.Name = "panel_vedioImage";
            this.panel_vedioImage.Size = new System.Drawing.Size(640, 480);
            this.panel_vedioImage.TabIndex = 13;
            // 
            // panel8
            // 
            this.panel8.Controls.Add(this.panel6);
            this.panel8.Controls.Add(this.pictureBox1);
            this.panel8.Location = new System.Drawing.Point(8, 100);
            this.panel8.Name = "panel8";
            this.panel8.Size = new System.Drawing.Size(308, 236);
            this.panel8.TabIndex = 0;
            // 
            // panel6
            // 
            this.panel6.Controls.Add(this.pic_imageL1);
            this.panel6.BackColor = System.Drawing.Color.Black;
            this.panel6.Location = new System.Drawing.Point(4, 4);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(300, 228);
            this.panel6.TabIndex = 0;
            // 
            // pic_imageL1
            // 
            this.pic_imageL1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pic_imageL1.Location = new System.Drawing.Point(0, 0);
            this.pic_imageL1.Name = "pic_imageL1";
            this.pic_imageL1.Size = new System.Drawing.Size(300, 228);
            this.pic_imageL1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pic_imageL1.TabStop = false;
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(86)))), ((int)(((byte)(163)))), ((int)(((byte)(242)))));
            this.pictureBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureBox1.Location = new System.Drawing.Point(0, 0);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(308, 236);
            this.pictureBox1.TabStop = false;
            // 
            // panel9
            // 
            this.panel9.Controls.Add(this.panel5);
            this.panel9.Controls.Add(this.pictureBox2);
            this.panel9.Location = new System.Drawing.Point(324, 100);
            this.panel9.Name = "panel9";
            this.panel9.Size = new System.Drawing.Size(308, 236);
            this.panel9.TabIndex = 1;
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.pic_imageR1);
            this.panel5.BackColor = System.Drawing.Color.Black;
            this.panel5.Location = new System.Drawing.Point(4, 4);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(300, 228);
            this.panel5.TabIndex = 0;
            // 
            // pic_imageR1
            // 
            this.pic_imageR1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pic_imageR1.Location = new System.Drawing.Point(0, 0);
            this.pic_imageR1.Name = "pic_imageR1";
            this.pic_imageR1.Size = new System.Drawing.Size(300, 228);
            this.pic_imageR1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pic_imageR1.TabStop = false;
            // 
            // pictureBox2
            // 
            this.pictureBox2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(86)))), ((int)(((byte)(163)))), ((int)(((byte)(242)))));
            this.pictureBox2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureBox2.Location = new System.Drawing.Point(0, 0);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(308, 236);
            this.pictureBox2.TabStop = false;
            // 
            // label_qualityL
            // 
            this.label_qualityL.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_qualityL.ForeColor = System.Drawing.Color.LawnGreen;
            this.label_qualityL.Location = new System.Drawing.Point(8, 346);
            this.label_qualityL.Name = "label_qualityL";
            this.label_qualityL.Size = new System.Drawing.Size(308, 30);
            this.label_qualityL.TabIndex = 2;
            this.label_qualityL.Text = "";
            this.label_qualityL.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_qualityR
            // 
            this.label_qualityR.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_qualityR.ForeColor = System.Drawing.Color.LawnGreen;
            this.label_qualityR.Location = new System.Drawing.Point(324, 346);
            this.label_qualityR.Name = "label_qualityR";
            this.label_qualityR.Size = new System.Drawing.Size(308, 30);
            this.label_qualityR.TabIndex = 3;
            this.label_qualityR.Text = "";
            this.label_qualityR.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // axIrisDevCtrl1
            // 
            this.axIrisDevCtrl1.Enabled = true;
            this.axIrisDevCtrl1.Location = new System.Drawing.Point(20, 64);
            this.axIrisDevCtrl1.Name = "axIrisDevCtrl1";
            this.axIrisDevCtrl1.Size = new System.Drawing.Size(640, 480);
            this.axIrisDevCtrl1.TabIndex = 14;
            this.axIrisDevCtrl1.OnCapture += new AxIrisDevCtrlLib._DIrisDevCtrlEvents_OnCaptureEventHandler(this.axIrisDevCtrl1_OnCapture);
            // 
            // pictureBox3
            // 
            this.pictureBox3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(211)))), ((int)(((byte)(224)))));
            this.pictureBox3.Location = new System.Drawing.Point(17, 61);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new System.Drawing.Size(646, 486);
            this.pictureBox3.TabStop = false;
            // 
            // tabControlPanel2
            // 
            this.tabControlPanel2.Location = new System.Drawing.Point(0, 0);
            this.tabControlPanel2.Name = "tabControlPanel2";
            this.tabControlPanel2.Size = new System.Drawing.Size(10, 10);
            this.tabControlPanel2.TabIndex = 1;
            this.tabControlPanel2.Visible = false;
            // 
            // panel_Insert
            // 
            this.panel_Insert.BackColor = System.Drawing.Color.White;
            this.panel_Insert.Location = new System.Drawing.Point(180, 60);
            this.panel_Insert.Name = "panel_Insert";
            this.panel_Insert.Size = new System.Drawing.Size(1020, 700);
            this.panel_Insert.TabIndex = 4;
            // 
            // FormMain
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(242)))), ((int)(((byte)(245)))));
            this.ClientSize = new System.Drawing.Size(1200, 760);
            this.Controls.Add(this.panel_title);
            this.Controls.Add(this.panel_tab);
            this.Controls.Add(this.panel_steps);
            this.Controls.Add(this.panel4);
            this.Controls.Add(this.panel_Insert);
            this.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.Name = "FormMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "虹膜信息采集系统";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormMain_FormClosing);
            this.Load += new System.EventHandler(this.FormMain_Load);
            this.Shown += new System.EventHandler(this.FormMain_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.axIrisDevCtrl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_imageR1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_imageL1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_IDFace)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picture_line2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picture_line1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_setting)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_collList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_collInfo)).EndInit();
            this.panel5.ResumeLayout(false);
            this.panel9.ResumeLayout(false);
            this.panel6.ResumeLayout(false);
            this.panel8.ResumeLayout(false);
            this.panel_vedioImage.ResumeLayout(false);
            this.tabPage3.ResumeLayout(false);
            this.tabPage3.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.tabControl_Main.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.panel_steps.ResumeLayout(false);
            this.panel_steps.PerformLayout();
            this.btn_setting.ResumeLayout(false);
            this.btn_setting.PerformLayout();
            this.btn_collectList.ResumeLayout(false);
            this.btn_collectList.PerformLayout();
            this.btn_collectInfo.ResumeLayout(false);
            this.btn_collectInfo.PerformLayout();
            this.panel_tab.ResumeLayout(false);
            this.panel_title.ResumeLayout(false);
            this.panel_title.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
