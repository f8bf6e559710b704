using System;
using System.Data;
using System.Data.SQLite;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
using BrateTro;
using BrateTro.insertForm.collection;
using BrateTro.insertForm.data.dataConvert;
using BrateTro.insertForm.databaseAdmin.preview;
using BrateTro.insertForm.service.impl;
using BrateTro.irisDb;
using BrateTro.irisDb.model;
using BrateTro.irisDb.service;
using Xunit;

namespace Tests
{
    // Changes SyServerPort and counts the shared database's records: runs alone, after the parallel tests.
    [CollectionDefinition("Collection list", DisableParallelization = true)]
    public class CollectionListCollection { }

    /// <summary>The record list, ConvertTool and the detail screen, on records saved by the program.</summary>
    [Collection("Collection list")]
    public class CollectionTests
    {
        /// <summary>
        /// Both services are looked up by name and cast, and every test in the class shares them.
        /// </summary>
        static readonly IUserIrisService service = (IUserIrisService)DbService.getEntity("IUserIrisService");
        static readonly IIrisCollViewService view = (IIrisCollViewService)DbService.getEntity("IIrisCollViewService");
        static readonly Random random = new Random();

        /// <summary>
        /// Takes the first eight bytes of a new GUID, so ids are random and may be negative.
        /// </summary>
        static long NewId() { return BitConverter.ToInt64(Guid.NewGuid().ToByteArray(), 0); }

        static string Bmp(Color color)
        {
            using (var bmp = new Bitmap(8, 6))
            using (var ms = new MemoryStream())
            {
                using (var g = Graphics.FromImage(bmp)) g.Clear(color);
                bmp.Save(ms, ImageFormat.Bmp);
                // The prefix data:image/bmp;base64, is 22 characters long, which is why the
                // ConvertTool test cuts Substring(22) to compare the bare base64 that is sent.
                return "data:image/bmp;base64," + Convert.ToBase64String(ms.ToArray());
            }
        }

        // a valid 18-digit ID number not yet stored
        static string NewIdCardNo(DateTime birth)
        {
            // Each of the first 17 digits has its own weight; the check character is the weighted
            // sum mod 11, read from "10X98765432".
            int[] weight = { 7, 9, 10, 5, 8, 4, 2, 1, 6, 3, 7, 9, 10, 5, 8, 4, 2 };
            while (true)
            {
                // Area 110101, the birth date, a number from 10 to 98 and an odd digit from 1, 3,
                // 5, 7, 9 make 17 digits. Traced: body 11010119800101101 weighs to 108, 108 mod 11
                // = 9, and index 9 of the table is 3, giving 110101198001011013.
                string body = "110101" + birth.ToString("yyyyMMdd") + random.Next(10, 99) + (random.Next(0, 5) * 2 + 1);
                string id = body + "10X98765432"[body.Select((ch, i) => (ch - '0') * weight[i]).Sum() % 11];
                // Draws again until the service reports 0 for the number, so each call gets a
                // number not yet in the shared database.
                if (service.IsIDCardNoPresent(id) == 0) return id;
            }
        }

        // saved as btn_save_Click does
        static (Person p, IrisDataColl c) Save(string name, string collType = "3", string defReason = "0", decimal qL = 8.7m,
            decimal qR = 9.5m, bool images = true, string devCode = "SB000001")
        {
            // Days stop at 28 so every month gives a valid date; years run from 1960 to 1999.
            var birth = new DateTime(1960 + random.Next(40), 1 + random.Next(12), 1 + random.Next(28));
            var p = new Person { id = NewId(), name = name, sex = "1", cardType = "1", idCardNo = NewIdCardNo(birth), nation = "8", birthday = birth };
            Assert.Equal(0, service.AddPerson(p, new PersonExt { id = NewId(), targetId = p.id, column1 = "156", column2 = "示范公安局",
                column3 = "户籍地址1", column4 = "居住地址1", column6 = "2010-01-01,2030-01-01" }));
            var c = new IrisDataColl { irId = NewId(), sId = p.id, collNum = service.getCollNum(), collType = collType,
                defReason = defReason, collTime = DateTime.Now, collReason = "1", collPlace = "1", tel1 = "13800138000", tel2 = "",
                isCer = "1", collWay = "2", flgForce = "0", flgUpload = "0", collName = "管理员", qL = qL, qR = qR,
                devType = "IR-100", devCode = devCode, devFirm = "F01", collSpend = "1200", reasonCollDesc = "备注1" };
            Assert.Equal(0, service.AddIrisDataColl(c));
            var d = new IrisData { irId = c.irId, sId = p.id };
            // collType "1" stores only the right image (blue) and "2" only the left (red); any
            // other value, such as the default "3", stores both.
            if (images && collType != "1") d.imageL1Data = Bmp(Color.Red);
            if (images && collType != "2") d.imageR1Data = Bmp(Color.Blue);
            Assert.Equal(0, service.AddIrisData(d));
            return (p, c);
        }

        static object Scalar(string sql, long id)
        {
            // Runs on the program's own connection. COUNT(*) comes back as a long, hence the 0L
            // and 1L in the asserts.
            var cmd = new SQLiteCommand(sql, _SqliteHelper.sqliteConnection);
            cmd.Parameters.AddWithValue("@id", id);
            return cmd.ExecuteScalar();
        }

        static Form Host(Control control)
        {
            // Disposing the returned form in a using also disposes the docked control.
            var form = new Form { Width = 1000, Height = 700 };
            control.Dock = DockStyle.Fill;
            form.Controls.Add(control);
            form.Show();
            return form;
        }

        static string Click(Control root, string button, DialogResult answer = DialogResult.OK)
        {
            // Joining with | lets one assert check a whole run of texts, as the delete test does
            // with its confirmation and its result.
            return string.Join("|", UiHelper.Answering(() => UiHelper.Find<Button>(root, button).PerformClick(), answer));
        }

        static DataGridViewRow Row(CtrlCollectionFrom list, long sId)
        {
            // Single throws InvalidOperationException when no row of the page carries the person;
            // the delete test relies on that.
            return list.dataGridView1.Rows.Cast<DataGridViewRow>().Single(r => Convert.ToInt64(r.Cells["col_sId"].Value) == sId);
        }

        [Fact]
        public void ListShowsSavedRecordsPageByPageWithNames()
        {
            UiHelper.Admin();
            // Sixteen records, one more than a page of 15, so the list has at least two pages.
            var saved = Enumerable.Range(0, 16).Select(i => Save("分页" + "甲乙丙丁戊己庚辛壬癸子丑寅卯辰巳"[i])).ToList();
            // A person whose collection was never written is no row of the list, nor of its count.
            var birth = new DateTime(1980, 1, 1);
            Assert.Equal(0, service.AddPerson(new Person { id = NewId(), name = "未采集", sex = "1", cardType = "1",
                idCardNo = NewIdCardNo(birth), nation = "1", birthday = birth }, new PersonExt { id = NewId() }));
            // The page count rounds up: 31 records give (31 + 14) / 15 = 3 pages, and the last
            // page holds 31 − 30 = 1 row.
            int count = view.GetCollCount(""), pages = (count + 14) / 15;
            var rows = Enumerable.Range(1, pages).SelectMany(n =>
            {
                DataTable t = view.GetColl(15, n, "");
                Assert.Equal(n < pages ? 15 : count - 15 * (pages - 1), t.Rows.Count);
                return t.Rows.Cast<DataRow>();
            }).ToList();
            foreach (var s in saved)
            {
                DataRow r = rows.Single(x => (string)x["ID_CARD_NO"] == s.p.idCardNo);
                // Columns 0, 1, 2, 3, 7 and 8 of the view hold the collection id, the person id,
                // the name, and the text forms of card type, collection reason and upload flag.
                Assert.Equal(new object[] { s.c.irId, s.p.id, s.p.name, "身份证", "普通人员", "未上传" },
                    new[] { 0, 1, 2, 3, 7, 8 }.Select(k => r[k]));
            }

            var list = new CtrlCollectionFrom();
            using (Host(list))
            {
                var grid = list.dataGridView1;
                // The first visible header is empty because it belongs to the check-box column.
                Assert.Equal(new[] { "", "姓名", "证件类型", "证件号码", "户籍地址", "采集时间", "采集原因", "上传状态" },
                    grid.Columns.Cast<DataGridViewColumn>().Where(c => c.Visible).Select(c => c.HeaderText));
                Func<string> page = () => UiHelper.Find<Label>(list, "label_page").Text;
                Assert.Equal("第 1/" + pages + " 页", page());
                Assert.Equal(15, grid.Rows.Count);
                // The last record saved is expected among the 15 rows of page 1.
                Assert.Equal(new object[] { "分页巳", "身份证", "普通人员", "未上传" },
                    new[] { "col_name", "col_cardType", "col_collReason", "col_flgUpload" }.Select(k => Row(list, saved[15].p.id).Cells[k].Value));

                // The select-all box in the first column's header checks every row of the page.
                grid.Controls.OfType<CheckBox>().Single().Checked = true;
                Assert.All(grid.Rows.Cast<DataGridViewRow>(), r => Assert.True((bool)r.Cells[0].Value));

                Click(list, "btn_next");
                Assert.Equal("第 2/" + pages + " 页", page());
                // Turning the page leaves the header box unchecked.
                Assert.False(grid.Controls.OfType<CheckBox>().Single().Checked);
                Click(list, "btn_last");
                // Pressing next on the last page stays on the last page.
                Click(list, "btn_next");
                Assert.Equal("第 " + pages + "/" + pages + " 页", page());
                Assert.Equal(count - 15 * (pages - 1), grid.Rows.Count);
                Click(list, "btn_first");
                Assert.Equal("第 1/" + pages + " 页", page());
            }
        }

        [Fact]
        public void DeleteRemovesTheCheckedPersonsRowsAfterConfirmation()
        {
            UiHelper.Admin();
            var gone = Save("删除甲");
            var kept = Save("删除乙");
            var list = new CtrlCollectionFrom();
            using (Host(list))
            {
                // With nothing ticked, delete only asks for a selection.
                Assert.Contains("请勾选要删除的记录", Click(list, "btn_delete"));
                Row(list, gone.p.id).Cells[0].Value = true;
                // Answering No keeps the person, as the count of 1 shows.
                Assert.Contains("确认删除", Click(list, "btn_delete", DialogResult.No));
                Assert.Equal(1L, Scalar("SELECT COUNT(*) FROM sys_person WHERE ID=@id", gone.p.id));
                Assert.Equal("确认删除所选的 1 条记录？提示|已删除 1 条记录！提示", Click(list, "btn_delete", DialogResult.Yes));
                // All three tables lose the deleted person's rows and keep the other person's.
                foreach (string sql in new[] { "SELECT COUNT(*) FROM sys_person WHERE ID=@id",
                    "SELECT COUNT(*) FROM iris_data_coll WHERE S_ID=@id", "SELECT COUNT(*) FROM iris_data WHERE S_ID=@id" })
                {
                    Assert.Equal(0L, Scalar(sql, gone.p.id));
                    Assert.Equal(1L, Scalar(sql, kept.p.id));
                }
                Assert.Throws<InvalidOperationException>(() => Row(list, gone.p.id));
                Row(list, kept.p.id);
            }
        }

        [Fact]
        public void UploadToTheStandInSetsTheFlagFromItsReply()
        {
            UiHelper.Admin();
            string original = ConfigHelper.GetAppConfig("SyServerPort");
            string exe = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../stubs/RegServer/bin/Debug/net48/RegServer.exe"));
            // The copy runs from a new temp directory, so its store file, resolved against its own
            // base directory, starts empty and no earlier registration is refused as a duplicate.
            string dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"))).FullName; // its own store
            File.Copy(exe, Path.Combine(dir, "RegServer.exe"));
            File.Copy(exe + ".config", Path.Combine(dir, "RegServer.exe.config"));
            // Port 0 makes the system pick a free port; the port is read and then released for the
            // server.
            var free = new TcpListener(IPAddress.Loopback, 0);
            free.Start();
            int port = ((IPEndPoint)free.LocalEndpoint).Port;
            free.Stop();
            var server = Process.Start(new ProcessStartInfo("mono", "RegServer.exe " + port)
                { WorkingDirectory = dir, UseShellExecute = false, RedirectStandardOutput = true });
            try
            {
                var ready = new ManualResetEvent(false);
                // The server prints a line containing "listening" only after its listener has
                // started, so requests sent after this signal find it up.
                server.OutputDataReceived += (o, e) => { if (e.Data != null && e.Data.Contains("listening")) ready.Set(); };
                server.BeginOutputReadLine();
                Assert.True(ready.WaitOne(20000));
                ConfigHelper.UpdateAppConfig("SyServerPort", port.ToString());

                var good = Save("上传甲", devCode: "SB000011");
                var noImage = Save("上传乙", images: false, devCode: "SB000012");
                var pending = view.GetIrIdList();
                Assert.Contains(good.c.irId.ToString(), pending);
                Assert.Contains(noImage.c.irId.ToString(), pending);
                var list = new CtrlCollectionFrom();
                using (Host(list))
                {
                    Row(list, good.p.id).Cells[0].Value = true;
                    Row(list, noImage.p.id).Cells[0].Value = true;
                    // Both records count as uploaded, but the record without images takes the
                    // failure text as its upload state.
                    Assert.Contains("已上传 2 条记录", Click(list, "btn_uploadSel"));
                    Assert.Equal("已上传", Row(list, good.p.id).Cells["col_flgUpload"].Value);
                    Assert.Equal("上传失败不允许继续上传", Row(list, noImage.p.id).Cells["col_flgUpload"].Value);
                    Row(list, good.p.id).Cells[0].Value = true;
                    // A record already uploaded is refused on a second try.
                    Assert.Contains("所选记录已上传", Click(list, "btn_uploadSel"));
                }
                Func<long, string> flag = id => (string)Scalar("SELECT FLG_UPLOAD||'|'||RES_UPLOAD FROM iris_data_coll WHERE IR_ID=@id", id);
                Assert.Equal("1|登记成功", flag(good.c.irId));
                Assert.StartsWith("3|缺少虹膜图像", flag(noImage.c.irId));
                var data = (IIrisDataCollService)DbService.getEntity("IIrisDataCollService");
                // UpdateColldata sets flag 2 and the reason text, touching one row.
                Assert.Equal(1, data.UpdateColldata(noImage.c.irId, "2", "admin", "重传"));
                Assert.Equal("2|重传", flag(noImage.c.irId));
                // An uploaded record drops out of the pending list.
                Assert.DoesNotContain(good.c.irId.ToString(), view.GetIrIdList());

                // The same collection number again is refused.
                Assert.Equal(0, new DataSynchServiceImpl().synchIrisCollData(new[] { ConvertTool.GetRequestDataBy(good.c.irId) }.ToList()));
                Assert.Matches(@"^3\|(cjbh|request_id) 重复", flag(good.c.irId));
            }
            finally
            {
                // Restores the port, stops the server and removes its directory even when an
                // assert failed.
                ConfigHelper.UpdateAppConfig("SyServerPort", original);
                server.Kill();
                server.WaitForExit();
                Directory.Delete(dir, true);
            }
        }

        [Fact]
        public void ConvertToolSendsWhatWasSavedForOneEyeAndBothEyes()
        {
            var admin = UiHelper.Admin();
            // collType 1 stores only the right image. defReason 1 is expected as zyqsqkdm 1, and
            // qualities 0 and 9 go out as "0" and "90", that is, quality times ten.
            var right = Save("右眼", collType: "1", defReason: "1", qL: 0m, qR: 9m);
            var b = ConvertTool.GetRequestDataBy(right.c.irId).RequestDataBody;
            Assert.Equal(new[] { "1", "1", "0", "90", "", Bmp(Color.Blue).Substring(22) },
                new[] { b.zyycjdm, b.zyqsqkdm, b.zy_xxzlpf, b.yy_xxzlpf, b.hmzp_zy, b.hmzp_yy });
            // Only the birth year is sent. Nation 8 goes out zero-padded as "08", and user_id is
            // the logged-in admin's number.
            Assert.Equal(new[] { right.p.birthday.Year.ToString(), "01", "08", "156", "001", right.p.idCardNo, "右眼", right.c.collNum, admin.UserNumber },
                new[] { b.bcjr_csrq, b.bcjr_zjlxdm, b.bcjr_mz, b.bcjr_gj, b.bcjr_rylb, b.bcjr_zjhm, b.bcjr_xm, b.cjbh, b.user_id });

            var both = Save("双眼", qL: 8.7m, qR: 9.5m);
            b = ConvertTool.GetRequestDataBy(both.c.irId).RequestDataBody;
            Assert.Equal(new[] { "3", "0", "0", "87", "95", "1", "户籍地址1", "居住地址1" },
                new[] { b.zyycjdm, b.zyqsqkdm, b.yyqsqkdm, b.zy_xxzlpf, b.yy_xxzlpf, b.zjbz, b.bcjr_hjdz, b.bcjr_jzdz });
            Assert.Equal(Bmp(Color.Red).Substring(22), b.hmzp_zy);
        }

        [Fact]
        public void DetailShowsTheRecordAndSavesItsEdits()
        {
            UiHelper.Admin();
            var s = Save("详情甲");
            var detail = new CtrlDetail(s.p.id);
            // A fresh valid number with the same birth date, used for the edit.
            string idCardNo = NewIdCardNo(s.p.birthday);
            using (Host(detail))
            {
                Func<string, TextBox> box = n => UiHelper.Find<TextBox>(detail, n);
                // Nation code 8 is expected as 壮族, sex 1 as 男, and column6's two dates joined by
                // 至.
                Assert.Equal(new[] { "详情甲", "男", "身份证", "壮族", s.p.birthday.ToString("yyyy-MM-dd"), "2010-01-01 至 2030-01-01", "普通人员", "8.7", "9.5" },
                    new[] { "txt_name", "txt_sex", "txt_cardType", "txt_nation", "txt_birthday", "txt_validity", "txt_collReason", "txt_qualityL", "txt_qualityR" }.Select(n => box(n).Text));
                // The size 8 by 6 shows that the stored right image was decoded and displayed.
                Assert.Equal(new Size(8, 6), UiHelper.Find<PictureBox>(detail, "pic_imageR").Image.Size);

                box("txt_tel2").Text = "12345";
                Assert.Contains("请输入正确的手机号2", Click(detail, "btn_save"));
                box("txt_tel2").Text = "";
                // The check digit of this number should be 6 (weighted sum 50, and 50 mod 11 = 6),
                // not 0, so the screen must refuse it.
                box("txt_IDCardNo").Text = "110101190001010000";
                Assert.Contains("请输入正确的身份证号", Click(detail, "btn_save"));

                foreach (var kv in new[] { ("txt_name", "详情乙"), ("txt_IDCardNo", idCardNo), ("txt_addr1", "户籍地址2"),
                    ("txt_addr2", "居住地址2"), ("txt_tel1", "13900139000"), ("txt_tel2", "13700137000"), ("txt_remarks", "备注2") })
                    box(kv.Item1).Text = kv.Item2;
                Assert.Contains("保存成功", Click(detail, "btn_save"));
            }
            Person p = null; PersonExt e = null; IrisDataColl c = null; IrisData d = null;
            service.GetDetail(s.p.id, ref p, ref e, ref c, ref d);
            // column6 was not touched by the edits and must come back unchanged.
            Assert.Equal(new[] { "详情乙", idCardNo, "户籍地址2", "居住地址2", "13900139000", "13700137000", "备注2", "2010-01-01,2030-01-01" },
                new[] { p.name, p.idCardNo, e.column3, e.column4, c.tel1, c.tel2, c.reasonCollDesc, e.column6 });

            // A record whose iris images were never written opens with no error.
            var noIris = Save("详情丙", images: false);
            // Deleting by S_ID removes the saved image row, so only the person and the collection
            // remain.
            Scalar("DELETE FROM iris_data WHERE S_ID=@id", noIris.p.id);
            // Empty means opening and disposing the screen gave Answering no text.
            Assert.Empty(UiHelper.Answering(() => new CtrlDetail(noIris.p.id).Dispose()));
        }
    }
}
