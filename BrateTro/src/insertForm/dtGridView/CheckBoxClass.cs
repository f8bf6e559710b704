  /*
   * Puts a select-all checkbox over the header of column 0 of the grid in dgv, and ticking it sets
   * that column in every row.
   */
  using System;
  using System.Drawing;
  using System.Windows.Forms;

  namespace BrateTro.insertForm.dtGridView
  {
      public class CheckBoxClass
      {   //第一列添加全选按钮
          /// <summary>
          /// Shared by both methods and must be assigned before AddFullSelect runs.
          /// </summary>
          public static DataGridView dgv = null;
          public static void AddFullSelect()
          {
              // With no rows nothing is added; each call with rows adds another checkbox and
              // handler.
              if (dgv.Rows.Count < 1) return;
              CheckBox headerCheckBox = new CheckBox();
              headerCheckBox.Text = "";
              headerCheckBox.Checked = false;
              // Row index -1 addresses the header cell.
              Rectangle rect = dgv.GetCellDisplayRectangle(0, -1, true);
              headerCheckBox.Size = new Size(dgv.Columns[0].Width, 18);
              headerCheckBox.Location = new Point(rect.Location.X + 2, rect.Location.Y + 2);
              headerCheckBox.CheckedChanged += new EventHandler(ckBox_CheckedChanged);
              dgv.Controls.Add(headerCheckBox);
          }

          private static void ckBox_CheckedChanged(object sender, EventArgs e)
          {   //点击后更改全部
              for (int i = 0; i < dgv.Rows.Count; i++)
              {
                  dgv.Rows[i].Cells[0].Value = ((CheckBox)sender).Checked;
              }
              // Ends the edit in progress so the new values are committed.
              dgv.EndEdit();
          }

      }
  }
