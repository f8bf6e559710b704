/*
 * Shows operator accounts ten to a page in a grid and adds, edits, resets or deletes them through
 * IUserService. Selecting a row copies its fields into the input boxes, where edits start. Each
 * action button checks its inputs or the selected row, asks for confirmation where needed, and
 * calls the service. Only a result of 0 leads to a success message and a reload through LoadUsers.
 * LoadUsers is the only place that recomputes the page count, pulls pageNo back into range and
 * enables the paging buttons, and the previous and next handlers depend on it. The whole layout is
 * built in code by InitializeComponent and its helpers.
 */
using BrateTro.insertForm.service;
using BrateTro.insertForm.service.impl;
using BrateTro.irisDb;
using BrateTro.irisDb.model;
using BrateTro.irisDb.service;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace BrateTro.insertForm.sysSetting
{
    /// <summary>
    /// 用户管理：操作员账号分页列表，新增、修改、重置密码、删除
    /// </summary>
    public class CtrlUser : UserControl
    {
        IInsertService insertService = new InsertImpl();
        /// <summary>
        /// Comes from DbService.getEntity, which in the shown mapping returns the SQLite
        /// implementation for this name whatever DbType says.
        /// </summary>
        IUserService userService = (IUserService)DbService.getEntity("IUserService");
        const int pageSize = 10;  //每页条数
        /// <summary>
        /// 1-based page number; LoadUsers lowers it when it points past the last page but never
        /// raises it.
        /// </summary>
        int pageNo = 1;           //当前页

        private Label label_title;
        private TextBox txt_userId;
        private TextBox txt_name;
        private TextBox txt_policeId;
        private TextBox txt_userNumber;
        private TextBox txt_password;
        private DataGridView dataGridView_user;
        private Button btn_prev;
        private Button btn_next;
        private Label label_page;

        /// <summary>
        /// InitializeComponent must run first because LoadUsers writes to the grid, the page label
        /// and the paging buttons that it creates.
        /// </summary>
        public CtrlUser()
        {
            InitializeComponent();
            LoadUsers();
        }

        //查询当前页
        private void LoadUsers()
        {
            int count = userService.GetCount();
            // Ceiling division with a floor of one page: 25 rows give (25+9)/10 = 3 pages, 20 rows
            // give 29/10 = 2, and 0 rows give 0, raised to 1 so the label reads 第 1/1 页.
            int pageCount = Math.Max(1, (count + pageSize - 1) / pageSize);
            // Needed after a delete empties the last page: with 21 rows on page 3, deleting one
            // leaves 20 rows and 2 pages, so pageNo drops to 2.
            if (pageNo > pageCount)
                pageNo = pageCount;
            // Page size goes in first and page number second, matching the baseNum and i
            // parameters of IUserService.GetUsers.
            dataGridView_user.DataSource = userService.GetUsers(pageSize, pageNo);
            label_page.Text = "第 " + pageNo + "/" + pageCount + " 页，共 " + count + " 条";
            // Disabling the buttons at either end keeps the previous and next handlers from moving
            // pageNo outside 1..pageCount.
            btn_prev.Enabled = pageNo > 1;
            btn_next.Enabled = pageNo < pageCount;
        }

        //选中行的账号填入输入框，供修改
        private void dataGridView_user_SelectionChanged(object sender, EventArgs e)
        {
            // CurrentRow is null when the grid has no rows, so there is nothing to copy.
            DataGridViewRow row = dataGridView_user.CurrentRow;
            if (row == null)
                return;
            // Cells are looked up by the column Name given in NewColumn, not by the data property,
            // so renaming a column in InitializeComponent breaks these lookups.
            txt_userId.Text = Convert.ToString(row.Cells["col_userId"].Value);
            txt_name.Text = Convert.ToString(row.Cells["col_name"].Value);
            txt_policeId.Text = Convert.ToString(row.Cells["col_policeId"].Value);
            txt_userNumber.Text = Convert.ToString(row.Cells["col_userNumber"].Value);
            // The grid has no password column and the password box is only read by btn_add_Click,
            // so it is cleared.
            txt_password.Text = "";
        }

        //必填项为空时提示
        private bool IsEmpty(TextBox textBox, string title)
        {
            // Text that is only whitespace counts as empty. Callers chain checks with ||, so only
            // the first empty field is reported and focused.
            if (textBox.Text.Trim() != "")
                return false;
            MessageBox.Show(title + "不能为空！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            textBox.Focus();
            return true;
        }

        //当前选中行，未选中时提示
        private DataGridViewRow SelectedRow()
        {
            DataGridViewRow row = dataGridView_user.CurrentRow;
            // Shows a warning when nothing is selected and still returns null; callers must stop
            // on null.
            if (row == null)
                MessageBox.Show("请先选择一个用户！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            return row;
        }

        private void btn_add_Click(object sender, EventArgs e)
        {
            // Police ID is the one optional field here.
            if (IsEmpty(txt_userId, "用户名") || IsEmpty(txt_name, "姓名") || IsEmpty(txt_userNumber, "警员编号"))
                return;
            // The password is checked and stored untrimmed, unlike the other fields, so leading or
            // trailing spaces are kept as part of it.
            if (txt_password.Text == "")
            {
                MessageBox.Show("密码不能为空！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // The name is checked against the trimmed text, which is also what gets stored.
            if (userService.GetUserCountByUserId(txt_userId.Text.Trim()) > 0)
            {
                MessageBox.Show("用户名已存在！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            User user = new User();
            user.UserId = txt_userId.Text.Trim();
            user.Name = txt_name.Text.Trim();
            user.PoliceId = txt_policeId.Text.Trim();
            user.UserNumber = txt_userNumber.Text.Trim();
            user.Password = txt_password.Text;
            user.CreatTime = DateTime.Now;
            // New accounts always get these fixed values for Active, IsSynch, UserType and
            // IsAdmin; the form offers no inputs for them.
            user.Active = 1;
            user.IsSynch = "1";
            user.UserType = 0;
            user.IsAdmin = 0;
            // Any nonzero result returns with no message and no reload.
            if (userService.AddUser(user) != 0)
                return;
            MessageBox.Show("添加成功！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            // Jumps back to the first page after an add.
            pageNo = 1;
            LoadUsers();
        }

        private void btn_edit_Click(object sender, EventArgs e)
        {
            DataGridViewRow row = SelectedRow();
            if (row == null)
                return;
            if (IsEmpty(txt_userId, "用户名") || IsEmpty(txt_name, "姓名") || IsEmpty(txt_userNumber, "警员编号"))
                return;
            string userId = txt_userId.Text.Trim();
            // The duplicate check runs only when the name differs from the row's current name, so
            // saving a row with its own name unchanged is not reported as taken.
            if (userId != Convert.ToString(row.Cells["col_userId"].Value) && userService.GetUserCountByUserId(userId) > 0)
            {
                MessageBox.Show("用户名已存在！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // col_id is hidden in the grid but still bound, and it supplies the key passed to the
            // service.
            long id = Convert.ToInt64(row.Cells["col_id"].Value);
            // The password is not passed, so editing never touches it; resetting is a separate
            // action.
            if (userService.EditUser(id, userId, txt_name.Text.Trim(), txt_policeId.Text.Trim(), txt_userNumber.Text.Trim()) != 0)
                return;
            MessageBox.Show("修改成功！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            LoadUsers();
        }

        private void btn_resetPassword_Click(object sender, EventArgs e)
        {
            DataGridViewRow row = SelectedRow();
            if (row == null)
                return;
            // The confirmation names the account but the reset itself is done by reSetPassword
            // with only the row id.
            if (MessageBox.Show("确认将用户 " + row.Cells["col_userId"].Value + " 的密码重置为123456？", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                return;
            // As in the other handlers, only a 0 result goes on to the success message.
            if (userService.reSetPassword(Convert.ToInt64(row.Cells["col_id"].Value)) != 0)
                return;
            MessageBox.Show("密码已重置为123456！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            LoadUsers();
        }

        private void btn_delete_Click(object sender, EventArgs e)
        {
            DataGridViewRow row = SelectedRow();
            if (row == null)
                return;
            // The id is read before the confirmation dialog, from the row that is selected when
            // the button is clicked.
            long id = Convert.ToInt64(row.Cells["col_id"].Value);
            if (MessageBox.Show("确认删除用户 " + row.Cells["col_userId"].Value + "？", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                return;
            if (userService.Delete(id) != 0)
                return;
            MessageBox.Show("删除成功！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            LoadUsers();
        }

        private void btn_prev_Click(object sender, EventArgs e)
        {
            // No lower bound here; this relies on btn_prev being enabled only when pageNo > 1.
            pageNo--;
            LoadUsers();
        }

        private void btn_next_Click(object sender, EventArgs e)
        {
            // No upper bound here; btn_next is enabled only below the last page, and LoadUsers
            // clamps pageNo anyway.
            pageNo++;
            LoadUsers();
        }

        private void btn_back_Click(object sender, EventArgs e)
        {
            insertService.SetPanelControl(FormMain.formMain.panel_Insert, "sys");
        }

        //输入框：标签在上，输入框在下
        private TextBox AddField(string name, string text, int x)
        {
            Label label = new Label();
            label.Location = new Point(x, 60);
            label.Size = new Size(110, 20);
            label.Text = text;
            TextBox textBox = new TextBox();
            textBox.Name = name;
            textBox.Location = new Point(x, 82);
            textBox.Size = new Size(110, 25);
            textBox.MaxLength = 20;
            this.Controls.Add(label);
            this.Controls.Add(textBox);
            return textBox;
        }

        /// <summary>
        /// Creates a 90×30 button at the given spot and wires the click handler; the returned
        /// button is kept only where it is enabled or disabled later.
        /// </summary>
        private Button AddButton(string name, string text, int x, int y, EventHandler click)
        {
            Button button = new Button();
            button.Name = name;
            button.Location = new Point(x, y);
            button.Size = new Size(90, 30);
            button.Text = text;
            button.Click += click;
            this.Controls.Add(button);
            return button;
        }

        /// <summary>
        /// Name is the key the handlers use to read cells, and DataPropertyName must match a column
        /// of the DataTable from GetUsers, since AutoGenerateColumns is off.
        /// </summary>
        private DataGridViewTextBoxColumn NewColumn(string name, string dataPropertyName, string headerText)
        {
            DataGridViewTextBoxColumn column = new DataGridViewTextBoxColumn();
            column.Name = name;
            column.DataPropertyName = dataPropertyName;
            column.HeaderText = headerText;
            return column;
        }

        /// <summary>
        /// The grid is read-only, single-select and full-row, so CurrentRow is always one whole
        /// account row. The paging buttons and label are anchored to the bottom so they follow the
        /// grid when the control is resized.
        /// </summary>
        private void InitializeComponent()
        {
            this.label_title = new Label();
            this.dataGridView_user = new DataGridView();
            this.label_page = new Label();
            this.SuspendLayout();
            this.label_title.Font = new Font("Microsoft YaHei", 14F, FontStyle.Bold);
            this.label_title.ForeColor = ColorTranslator.FromHtml("#2b5ca8");
            this.label_title.Location = new Point(20, 15);
            this.label_title.Size = new Size(300, 35);
            this.label_title.Text = "用户管理";
            this.Controls.Add(this.label_title);
            this.txt_userId = AddField("txt_userId", "用户名：", 20);
            this.txt_name = AddField("txt_name", "姓名：", 140);
            this.txt_policeId = AddField("txt_policeId", "警号：", 260);
            this.txt_userNumber = AddField("txt_userNumber", "警员编号：", 380);
            this.txt_password = AddField("txt_password", "密码（新增时）：", 500);
            this.txt_password.PasswordChar = '*';
            AddButton("btn_add", "新增", 20, 120, new EventHandler(this.btn_add_Click));
            AddButton("btn_edit", "修改", 120, 120, new EventHandler(this.btn_edit_Click));
            AddButton("btn_resetPassword", "重置密码", 220, 120, new EventHandler(this.btn_resetPassword_Click));
            AddButton("btn_delete", "删除", 320, 120, new EventHandler(this.btn_delete_Click));
            AddButton("btn_back", "返回", 520, 120, new EventHandler(this.btn_back_Click));
            this.dataGridView_user.Name = "dataGridView_user";
            this.dataGridView_user.Location = new Point(20, 165);
            this.dataGridView_user.Size = new Size(610, 290);
            this.dataGridView_user.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.dataGridView_user.AutoGenerateColumns = false;
            this.dataGridView_user.AllowUserToAddRows = false;
            this.dataGridView_user.AllowUserToDeleteRows = false;
            this.dataGridView_user.ReadOnly = true;
            this.dataGridView_user.MultiSelect = false;
            this.dataGridView_user.RowHeadersVisible = false;
            this.dataGridView_user.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView_user.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridView_user.BackgroundColor = Color.White;
            this.dataGridView_user.Columns.AddRange(new DataGridViewColumn[] {
                NewColumn("col_id", "id", "编号"),
                NewColumn("col_userId", "user_id", "用户名"),
                NewColumn("col_name", "name", "姓名"),
                NewColumn("col_policeId", "police_id", "警号"),
                NewColumn("col_userNumber", "user_number", "警员编号"),
                NewColumn("col_creatTime", "creat_time", "创建时间"),
                NewColumn("col_isSynch", "IsSynch", "同步状态")});
            this.dataGridView_user.Columns["col_id"].Visible = false;
            this.dataGridView_user.SelectionChanged += new EventHandler(this.dataGridView_user_SelectionChanged);
            this.Controls.Add(this.dataGridView_user);
            this.btn_prev = AddButton("btn_prev", "上一页", 20, 465, new EventHandler(this.btn_prev_Click));
            this.btn_next = AddButton("btn_next", "下一页", 120, 465, new EventHandler(this.btn_next_Click));
            this.btn_prev.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.btn_next.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.label_page.Name = "label_page";
            this.label_page.Location = new Point(230, 471);
            this.label_page.Size = new Size(250, 20);
            this.label_page.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.Controls.Add(this.label_page);
            this.BackColor = Color.White;
            this.Name = "CtrlUser";
            this.Size = new Size(650, 505);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
