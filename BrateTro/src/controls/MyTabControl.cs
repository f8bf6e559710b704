using System.Windows.Forms;

namespace BrateTro
{
    /// <summary>
    /// The step pages of the main window. FormMain switches pages only through SelectedIndex and
    /// SelectedTab, and hides the tab headers by moving the control up under its parent's top
    /// edge.
    /// </summary>
    public class MyTabControl : TabControl
    {
    }
}
