// Stand-in for the commercial DotNetBar control library, which no package registry serves. It
// holds only the types the program uses, each a plain Windows Forms class.
using System.ComponentModel;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    /// <summary>
    /// A button; the program uses it as a plain Button.
    /// </summary>
    public class ButtonX : Button
    {
    }

    /// <summary>
    /// The panel of a tab; the program uses it as a plain Panel.
    /// </summary>
    public class TabControlPanel : Panel
    {
    }

    /// <summary>
    /// A tab header, a component with no window of its own.
    /// </summary>
    public class TabItem : Component
    {
    }
}

namespace DevComponents.DotNetBar.Controls
{
    /// <summary>
    /// A text box; the program uses it as a plain TextBox.
    /// </summary>
    public class TextBoxX : TextBox
    {
    }
}
