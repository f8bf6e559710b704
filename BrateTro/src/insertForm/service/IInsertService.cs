/*
 * Declares page switching for the main form's panel: show a page by type key, insert a page at an
 * index, and place a panel first or last.
 */
using System.Windows.Forms;

namespace BrateTro.insertForm.service
{
    /// <summary>
    /// 主界面内嵌页面切换接口
    /// </summary>
    public interface IInsertService
    {
        void SetPanelControl(Panel panelMain, string frmType);
        void InsertNewCtrlPage(Panel panelMain, int index, Control newCtrlPage);
        void setToFirst(Panel panel);
        void setToLast(Panel panel);
    }
}
