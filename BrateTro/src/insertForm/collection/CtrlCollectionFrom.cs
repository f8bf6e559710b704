using BrateTro.insertForm.data.dataConvert;
using BrateTro.insertForm.data.dto;
using BrateTro.insertForm.databaseAdmin.preview;
using BrateTro.insertForm.dtGridView;
using BrateTro.insertForm.service;
using BrateTro.insertForm.service.impl;
using BrateTro.irisDb;
using BrateTro.irisDb.service;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace BrateTro.insertForm.collection
{
    /// <summary>
    /// 采集列表：分页显示采集记录，全选、删除、详情、上传所选、全部上传
    /// </summary>
    public partial class CtrlCollectionFrom : UserControl
    {
        public static CtrlCollectionFrom ctrlCollectionFrom;
        //每页条数
        private const int pageSize = 15;
        private int pageNo = 1;
        private int pageCount = 1;
        IIrisCollViewService irisCollViewService = (IIrisCollViewService)DbService.getEntity("IIrisCollViewService");
        IUserIrisService userIrisService = (IUserIrisService)DbService.getEntity("IUserIrisService");
        IInsertService insertService = new InsertImpl();

        public DataGridView dataGridView1;
        private Label label_page;

        public CtrlCollectionFrom()
        {
            InitializeComponent();
            ctrlCollectionFrom = this;
            LoadPage(1);
        }

        /// <summary>
        /// 显示第 page 页（超出范围时取首页或末页），第一列表头加全选框
        /// </summary>
        private void LoadPage(int page)
        {
            int count = irisCollViewService.GetCollCount("");
            pageCount = count == 0 ? 1 : (count + pageSize - 1) / pageSize;
            pageNo = Math.Max(1, Math.Min(page, pageCount));
            DataTable table = irisCollViewService.GetColl(pageSize, pageNo, "");
            dataGridView1.Rows.Clear();
            foreach (DataRow row in table.Rows)
            {
                dataGridView1.Rows.Add(false, row["IR_ID"], row["S_ID"], row["NAME"], row["CARD_TYPE"], row["ID_CARD_NO"], row["COLUMN_3"],
                    string.Format("{0:yyyy-MM-dd HH:mm:ss}", row["COLL_TIME"]), row["COLL_REASON"], row["FLG_UPLOAD"]);
            }
            label_page.Text = "第 " + pageNo + "/" + pageCount + " 页";

            //换页后去掉旧的全选框
            List<Control> oldBoxes = new List<Control>();
            foreach (Control c in dataGridView1.Controls)
            {
                if (c is CheckBox)
                    oldBoxes.Add(c);
            }
            foreach (Control c in oldBoxes)
            {
                dataGridView1.Controls.Remove(c);
                c.Dispose();
            }
            CheckBoxClass.dgv = dataGridView1;
            CheckBoxClass.AddFullSelect();
        }

        //勾选的行
        private List<DataGridViewRow> CheckedRows()
        {
            dataGridView1.EndEdit();
            List<DataGridViewRow> rows = new List<DataGridViewRow>();
            foreach (DataGridViewRow row in dataGridView1.Rows)
            {
                if (Convert.ToBoolean(row.Cells[0].Value))
                    rows.Add(row);
            }
            return rows;
        }

        //勾选框改变后立即提交，全选与读取勾选时取到的是新值
        private void dataGridView1_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            if (dataGridView1.IsCurrentCellDirty)
                dataGridView1.CommitEdit(DataGridViewDataErrorContexts.Commit);
        }

        private void btn_delete_Click(object sender, EventArgs e)
        {
            List<DataGridViewRow> rows = CheckedRows();
            if (rows.Count == 0)
            {
                MessageBox.Show("请勾选要删除的记录！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            if (MessageBox.Show("确认删除所选的 " + rows.Count + " 条记录？", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                return;
            int deleted = 0;
            foreach (DataGridViewRow row in rows)
            {
                if (userIrisService.DeletePerson(Convert.ToInt64(row.Cells["col_sId"].Value)) == 0)
                    deleted++;
            }
            LoadPage(pageNo);
            MessageBox.Show("已删除 " + deleted + " 条记录！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private void btn_detail_Click(object sender, EventArgs e)
        {
            //先取勾选的记录，没有勾选时取选中的行
            List<DataGridViewRow> rows = CheckedRows();
            if (rows.Count == 0)
            {
                foreach (DataGridViewRow selected in dataGridView1.SelectedRows)
                    rows.Add(selected);
            }
            if (rows.Count == 0)
            {
                MessageBox.Show("请选择一条记录！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            Panel panel = FormMain.formMain.panel_Insert;
            panel.Controls.Clear();
            insertService.InsertNewCtrlPage(panel, 0, new CtrlDetail(Convert.ToInt64(rows[0].Cells["col_sId"].Value)));
        }

        private void btn_uploadSel_Click(object sender, EventArgs e)
        {
            List<DataGridViewRow> rows = CheckedRows();
            if (rows.Count == 0)
            {
                MessageBox.Show("请勾选要上传的记录！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            //已上传的与不允许继续上传的不再上传
            List<string> irIds = new List<string>();
            foreach (DataGridViewRow row in rows)
            {
                string state = Convert.ToString(row.Cells["col_flgUpload"].Value);
                if (state != "已上传" && state != "上传失败不允许继续上传")
                    irIds.Add(Convert.ToString(row.Cells["col_irId"].Value));
            }
            if (irIds.Count == 0)
            {
                MessageBox.Show("所选记录已上传或不允许继续上传！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            Upload(irIds);
        }

        private void btn_uploadAll_Click(object sender, EventArgs e)
        {
            List<string> irIds = irisCollViewService.GetIrIdList();
            if (irIds.Count == 0)
            {
                MessageBox.Show("没有需要上传的记录！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            Upload(irIds);
        }

        /// <summary>
        /// 逐条生成上传数据并上传到注册服务器，上传结果写入各记录的上传状态
        /// </summary>
        private void Upload(List<string> irIds)
        {
            List<RequestData> requestDatas = new List<RequestData>();
            int failed = 0;
            foreach (string irId in irIds)
            {
                try
                {
                    requestDatas.Add(ConvertTool.GetRequestDataBy(Convert.ToInt64(irId)));
                }
                catch (Exception ex)
                {
                    failed++;
                    LogHelper.WriteLog(typeof(CtrlCollectionFrom), "生成上传数据失败，IR_ID=" + irId + "：" + ex.Message);
                }
            }
            int ret = 0;
            if (requestDatas.Count > 0)
                ret = new DataSynchServiceImpl().synchIrisCollData(requestDatas);
            LoadPage(pageNo);
            if (ret != 0)
                MessageBox.Show("上传中断，请检查注册服务器设置与网络！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            else
                MessageBox.Show("已上传 " + requestDatas.Count + " 条记录，结果见上传状态" + (failed > 0 ? "；" + failed + " 条数据不完整未上传" : "") + "！",
                    "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private void btn_first_Click(object sender, EventArgs e)
        {
            LoadPage(1);
        }

        private void btn_prev_Click(object sender, EventArgs e)
        {
            LoadPage(pageNo - 1);
        }

        private void btn_next_Click(object sender, EventArgs e)
        {
            LoadPage(pageNo + 1);
        }

        private void btn_last_Click(object sender, EventArgs e)
        {
            LoadPage(pageCount);
        }

        //按钮
        private void AddButton(Panel panel, string name, string text, int x, EventHandler click)
        {
            Button button = new Button();
            button.Name = name;
            button.Text = text;
            button.Location = new Point(x, 10);
            button.Size = new Size(90, 30);
            button.Click += click;
            panel.Controls.Add(button);
        }

        //文本列
        private void AddColumn(string name, string header, int width, bool visible)
        {
            DataGridViewTextBoxColumn column = new DataGridViewTextBoxColumn();
            column.Name = name;
            column.HeaderText = header;
            column.Width = width;
            column.Visible = visible;
            column.ReadOnly = true;
            column.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.dataGridView1.Columns.Add(column);
        }

        private void InitializeComponent()
        {
            this.dataGridView1 = new DataGridView();
            this.label_page = new Label();
            Panel panel_top = new Panel();
            Panel panel_bottom = new Panel();
            Label label_title = new Label();
            this.SuspendLayout();

            // 列表：勾选列、隐藏的 IR_ID 与 S_ID、显示列
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.Dock = DockStyle.Fill;
            this.dataGridView1.BackgroundColor = Color.White;
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.AllowUserToResizeRows = false;
            this.dataGridView1.RowHeadersVisible = false;
            this.dataGridView1.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView1.MultiSelect = false;
            this.dataGridView1.ColumnHeadersHeight = 30;
            this.dataGridView1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            DataGridViewCheckBoxColumn checkColumn = new DataGridViewCheckBoxColumn();
            checkColumn.Name = "col_check";
            checkColumn.HeaderText = "";
            checkColumn.Width = 40;
            checkColumn.Resizable = DataGridViewTriState.False;
            this.dataGridView1.Columns.Add(checkColumn);
            AddColumn("col_irId", "IR_ID", 80, false);
            AddColumn("col_sId", "S_ID", 80, false);
            AddColumn("col_name", "姓名", 90, true);
            AddColumn("col_cardType", "证件类型", 100, true);
            AddColumn("col_IDCardNo", "证件号码", 160, true);
            AddColumn("col_addr1", "户籍地址", 200, true);
            AddColumn("col_collTime", "采集时间", 150, true);
            AddColumn("col_collReason", "采集原因", 90, true);
            AddColumn("col_flgUpload", "上传状态", 160, true);
            this.dataGridView1.CurrentCellDirtyStateChanged += new EventHandler(this.dataGridView1_CurrentCellDirtyStateChanged);

            // 标题与操作按钮
            panel_top.Dock = DockStyle.Top;
            panel_top.Height = 50;
            label_title.Font = new Font(this.Font.FontFamily, 14F, FontStyle.Bold);
            label_title.ForeColor = ColorTranslator.FromHtml("#2b5ca8");
            label_title.Location = new Point(10, 12);
            label_title.Size = new Size(150, 30);
            label_title.Text = "采集列表";
            panel_top.Controls.Add(label_title);
            AddButton(panel_top, "btn_delete", "删除", 200, new EventHandler(this.btn_delete_Click));
            AddButton(panel_top, "btn_detail", "详情", 300, new EventHandler(this.btn_detail_Click));
            AddButton(panel_top, "btn_uploadSel", "上传所选", 400, new EventHandler(this.btn_uploadSel_Click));
            AddButton(panel_top, "btn_uploadAll", "全部上传", 500, new EventHandler(this.btn_uploadAll_Click));

            // 翻页
            panel_bottom.Dock = DockStyle.Bottom;
            panel_bottom.Height = 50;
            AddButton(panel_bottom, "btn_first", "首页", 10, new EventHandler(this.btn_first_Click));
            AddButton(panel_bottom, "btn_prev", "上一页", 110, new EventHandler(this.btn_prev_Click));
            AddButton(panel_bottom, "btn_next", "下一页", 210, new EventHandler(this.btn_next_Click));
            AddButton(panel_bottom, "btn_last", "末页", 310, new EventHandler(this.btn_last_Click));
            this.label_page.Name = "label_page";
            this.label_page.Location = new Point(420, 15);
            this.label_page.Size = new Size(150, 20);
            panel_bottom.Controls.Add(this.label_page);

            // 先加填充的列表，停靠时上下两栏先占位
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(panel_top);
            this.Controls.Add(panel_bottom);
            this.BackColor = Color.White;
            this.Name = "CtrlCollectionFrom";
            this.Size = new Size(900, 600);
            this.ResumeLayout(false);
        }
    }
}
