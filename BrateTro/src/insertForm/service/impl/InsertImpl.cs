  /*
   * Swaps the page shown in a main panel by a text key, and moves panels forward or back in the
   * z-order.
   */
  using BrateTro.insertForm.collection;
  using BrateTro.insertForm.databaseAdmin.preview;
  using BrateTro.insertForm.sysSetting;
  using System.Windows.Forms;

  namespace BrateTro.insertForm.service.impl
  {
      public class InsertImpl : IInsertService
      {
          /// <summary>
          /// Clears the panel first, so a known key (sys, collect, dept, user, server, detail)
          /// leaves exactly one page; an unknown key leaves the panel empty.
          /// </summary>
          public void SetPanelControl(Panel panelMain, string frmType)
          {
              panelMain.Controls.Clear();
              switch (frmType)
              {
                  case "sys":
                      InsertNewCtrlPage(panelMain, 0, new CtrlSysForm());
                      break;

                  case "collect":
                      InsertNewCtrlPage(panelMain, 0, new CtrlCollectionFrom());
                      break;

                  case "dept":
                      InsertNewCtrlPage(panelMain, 0, new CtrlDept());
                      break;

                  case "user":
                      InsertNewCtrlPage(panelMain, 0, new CtrlUser());
                      break;

                  case "server":
                      InsertNewCtrlPage(panelMain, 0, new CtrlServer());
                      break;

                  case "detail":
                      InsertNewCtrlPage(panelMain, 0, new CtrlDetail());
                      break;

              }
          }

          /// <summary>
          /// Docks the new page so it fills the whole panel.
          /// </summary>
          public void InsertNewCtrlPage(Panel panelMain, int index, Control newCtrlPage)
          {
              panelMain.Controls.Add(newCtrlPage);
              newCtrlPage.Dock = DockStyle.Fill;
          }

          /// <summary>
          /// BringToFront and SendToBack change order only among the panel's siblings in its
          /// parent.
          /// </summary>
          public void setToFirst(Panel panel)
          {
              panel.BringToFront();
          }
          public void setToLast(Panel panel)
          {
              panel.SendToBack();
          }
      }
  }
