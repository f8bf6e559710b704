/*
 * Shows one person's stored record, looked up by id, and lets the name, ID number, two addresses,
 * two phone numbers and remarks be edited and saved back. The constructor fills the person,
 * extension, collection and iris objects through GetDetail before building the controls, because
 * the builder reads those objects to fill each text box and picture. The save handler checks the
 * editable boxes in a fixed order and stops with a message at the first failure. It then copies
 * the values into the same loaded objects and hands them to Update. Read-only fields show stored
 * codes as enum member names, and images are decoded from base64 data strings.
 */
using BrateTro.irisDb;
using BrateTro.irisDb.model;
using BrateTro.irisDb.service;
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace BrateTro.insertForm.databaseAdmin.preview
{
    /// <summary>
    /// 人员详情：人员信息、采集信息与双眼虹膜图像；姓名、证件号码、地址、手机号、备注可修改保存
    /// </summary>
    public partial class CtrlDetail : UserControl
    {
        /// <summary>
        /// Field initializers run before the constructor body, so the service is ready when
        /// GetDetail is called.
        /// </summary>
        IUserIrisService userIrisService = (IUserIrisService)DbService.getEntity("IUserIrisService");
        /// <summary>
        /// These objects are passed by ref to GetDetail, so the service may replace them. The save
        /// handler edits whichever instances are held after loading.
        /// </summary>
        private Person person = new Person();
        private PersonExt personExt = new PersonExt();
        private IrisDataColl irisDataColl = new IrisDataColl();
        private IrisData irisData = new IrisData();

        /// <summary>
        /// Only the editable boxes are kept as fields, so the save handler can read them. The
        /// read-only boxes are created and then dropped.
        /// </summary>
        private TextBox txt_name;
        private TextBox txt_IDCardNo;
        private TextBox txt_addr1;
        private TextBox txt_addr2;
        private TextBox txt_tel1;
        private TextBox txt_tel2;
        private TextBox txt_remarks;

        //主界面保存后显示刚保存的人员
        public CtrlDetail() : this(FormMain.formMain.person.id)
        {
        }

        public CtrlDetail(long personId)
        {
            // This must run before InitializeComponent, which reads the loaded values into the
            // controls.
            userIrisService.GetDetail(personId, ref person, ref personExt, ref irisDataColl, ref irisData);
            InitializeComponent();
        }

        private void btn_save_Click(object sender, EventArgs e)
        {
            string name = txt_name.Text.Trim();
            string idCardNo = txt_IDCardNo.Text.Trim();
            if (name == "")
            {
                MessageBox.Show("姓名不能为空！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            if (!Validation.CheckName(name))
            {
                MessageBox.Show("请输入真实姓名！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // Card type is stored as the enum's integer written as a string, so each comparison
            // converts the enum value with ToString.
            if (person.cardType != ((int)cardType.无证件).ToString() && idCardNo == "")
            {
                MessageBox.Show("证件号码不能为空！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            //身份证号须有效，且其中的生日与登记的生日一致
            if (person.cardType == ((int)cardType.身份证).ToString() || person.cardType == ((int)cardType.临时居民身份证).ToString())
            {
                if (!Validation.CheckIDCard(idCardNo))
                {
                    MessageBox.Show("请输入正确的身份证号！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                // A 15-character number holds a six-digit yyMMdd at offset 6, so "19" is put in
                // front. Any other length takes eight characters yyyyMMdd from offset 6, so
                // characters "19900307" there must match a birthday of 1990-03-07.
                string birth = idCardNo.Length == 15 ? "19" + idCardNo.Substring(6, 6) : idCardNo.Substring(6, 8);
                if (birth != person.birthday.ToString("yyyyMMdd"))
                {
                    MessageBox.Show("身份证号中的生日与登记的生日不一致！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
            }
            // The duplicate check is skipped when the number is unchanged, so saving a person's
            // own number is not reported as a conflict.
            if (idCardNo != "" && idCardNo != person.idCardNo && userIrisService.IsIDCardNoPresent(idCardNo) > 0)
            {
                MessageBox.Show("已存在该证件号码！");
                return;
            }
            // Phone numbers are optional and are validated only when the box is not empty.
            if (txt_tel1.Text != "" && !Validation.CheckMobliePhone(txt_tel1.Text))
            {
                MessageBox.Show("请输入正确的手机号1！");
                return;
            }
            if (txt_tel2.Text != "" && !Validation.CheckMobliePhone(txt_tel2.Text))
            {
                MessageBox.Show("请输入正确的手机号2！");
                return;
            }
            person.name = name;
            // An empty number is stored as null, not as an empty string.
            person.idCardNo = idCardNo == "" ? null : idCardNo;
            personExt.column3 = txt_addr1.Text.Trim();
            personExt.column4 = txt_addr2.Text.Trim();
            irisDataColl.tel1 = txt_tel1.Text.Trim();
            irisDataColl.tel2 = txt_tel2.Text.Trim();
            irisDataColl.reasonCollDesc = txt_remarks.Text.Trim();
            // Success is reported only when Update returns 0. Any other result shows no message.
            if (userIrisService.Update(person, personExt, irisDataColl) == 0)
                MessageBox.Show("保存成功！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        //代码转为枚举成员名
        private static string CodeName(Type enumType, string code)
        {
            int value;
            // Example: code "2", where the enum defines the value 2, gives that member's name. A
            // non-numeric or undefined code, or null, is returned unchanged.
            if (int.TryParse(code, out value) && Enum.IsDefined(enumType, value))
                return Enum.GetName(enumType, value);
            return code;
        }

        //"data:image/...;base64,..." 转为图像
        private static Image DataToImage(string data)
        {
            if (string.IsNullOrEmpty(data))
                return null;
            try
            {
                // Decoding starts after the first comma. With no comma, IndexOf gives -1, so +1
                // gives 0 and the whole string is decoded as base64.
                return Image.FromStream(new MemoryStream(Convert.FromBase64String(data.Substring(data.IndexOf(',') + 1))));
            }
            catch (Exception ex)
            {
                // Bad data is logged and the picture box is left empty instead of throwing.
                LogHelper.WriteLog(typeof(CtrlDetail), "图像解码失败：" + ex.Message);
                return null;
            }
        }

        //一项：标签与文本框，第 col 列第 row 行；不可修改的项只读
        private TextBox AddField(string name, string title, string value, int col, int row, bool editable)
        {
            Label label = new Label();
            // Columns are 300 px apart and rows 32 px apart, and the label sits 3 px below its
            // box. Example: col 1, row 2 puts the label at (310,117) and the box at (395,114).
            label.Location = new Point(10 + col * 300, 53 + row * 32);
            label.Size = new Size(80, 20);
            label.Text = title;
            label.TextAlign = ContentAlignment.MiddleRight;
            TextBox textBox = new TextBox();
            textBox.Name = name;
            textBox.Location = new Point(95 + col * 300, 50 + row * 32);
            textBox.Size = new Size(200, 25);
            textBox.Text = value;
            textBox.ReadOnly = !editable;
            this.Controls.Add(label);
            this.Controls.Add(textBox);
            return textBox;
        }

        //图像框
        private void AddPicture(string name, string title, string data, int x, int y, int width, int height)
        {
            Label label = new Label();
            label.Location = new Point(x, y);
            label.Size = new Size(width, 20);
            label.Text = title;
            PictureBox pictureBox = new PictureBox();
            pictureBox.Name = name;
            // The title label takes the top 22 px, and the image is placed below it.
            pictureBox.Location = new Point(x, y + 22);
            pictureBox.Size = new Size(width, height);
            pictureBox.BorderStyle = BorderStyle.FixedSingle;
            pictureBox.SizeMode = PictureBoxSizeMode.Zoom;
            pictureBox.Image = DataToImage(data);
            this.Controls.Add(label);
            this.Controls.Add(pictureBox);
        }

        //按读出的记录生成界面
        private void InitializeComponent()
        {
            this.SuspendLayout();
            Label label_title = new Label();
            label_title.Font = new Font(this.Font.FontFamily, 14F, FontStyle.Bold);
            label_title.ForeColor = ColorTranslator.FromHtml("#2b5ca8");
            label_title.Location = new Point(10, 10);
            label_title.Size = new Size(200, 30);
            label_title.Text = "人员详情";
            this.Controls.Add(label_title);

            // 人员信息
            this.txt_name = AddField("txt_name", "姓名：", person.name, 0, 0, true);
            AddField("txt_sex", "性别：", person.sex == "1" ? "男" : person.sex == "2" ? "女" : "", 1, 0, false);
            AddField("txt_cardType", "证件类型：", CodeName(typeof(cardType), person.cardType), 0, 1, false);
            this.txt_IDCardNo = AddField("txt_IDCardNo", "证件号码：", person.idCardNo, 1, 1, true);
            AddField("txt_nation", "民族：", CodeName(typeof(nation), person.nation), 0, 2, false);
            AddField("txt_birthday", "出生日期：", person.birthday.ToString("yyyy-MM-dd"), 1, 2, false);
            this.txt_addr1 = AddField("txt_addr1", "户籍地址：", personExt.column3, 0, 3, true);
            AddField("txt_cerAuth", "签发机关：", personExt.column2, 1, 3, false);
            AddField("txt_validity", "有效期限：", (personExt.column6 ?? "").Replace(",", " 至 "), 0, 4, false);

            // 采集信息
            this.txt_tel1 = AddField("txt_tel1", "手机号1：", irisDataColl.tel1, 0, 5, true);
            this.txt_tel2 = AddField("txt_tel2", "手机号2：", irisDataColl.tel2, 1, 5, true);
            this.txt_addr2 = AddField("txt_addr2", "居住地址：", personExt.column4, 0, 6, true);
            AddField("txt_collReason", "采集原因：", CodeName(typeof(collReason), irisDataColl.collReason), 1, 6, false);
            AddField("txt_collPlace", "采集地点：", CodeName(typeof(collPlace), irisDataColl.collPlace), 0, 7, false);
            AddField("txt_collNum", "采集编号：", irisDataColl.collNum, 1, 7, false);
            AddField("txt_collTime", "采集时间：", irisDataColl.collTime.ToString("yyyy-MM-dd HH:mm:ss"), 0, 8, false);
            this.txt_remarks = AddField("txt_remarks", "备注：", irisDataColl.reasonCollDesc, 1, 8, true);
            AddField("txt_qualityL", "左眼质量：", irisDataColl.qL.ToString("0.0"), 0, 9, false);
            AddField("txt_qualityR", "右眼质量：", irisDataColl.qR.ToString("0.0"), 1, 9, false);

            // 证件照与双眼虹膜图像
            AddPicture("pic_photo", "证件照", personExt.column7, 620, 50, 102, 126);
            AddPicture("pic_imageL", "左眼", irisData.imageL1Data, 20, 380, 240, 180);
            AddPicture("pic_imageR", "右眼", irisData.imageR1Data, 320, 380, 240, 180);

            Button btn_save = new Button();
            btn_save.Name = "btn_save";
            btn_save.Location = new Point(620, 530);
            btn_save.Size = new Size(105, 32);
            btn_save.Text = "保存";
            btn_save.Click += new EventHandler(this.btn_save_Click);
            this.Controls.Add(btn_save);

            this.AutoScroll = true;
            this.BackColor = Color.White;
            this.Name = "CtrlDetail";
            this.Size = new Size(900, 600);
            this.ResumeLayout(false);
        }
    }
}
