// Stand-in for the DotNetSkin.SkinControls library: the skinned controls are plain
// WinForms controls here (no custom look).
using System.Windows.Forms;

namespace DotNetSkin.SkinControls
{
    public class SkinButton : Button { }

    public class SkinRadioButton : RadioButton { }

    public class SkinCheckBox : CheckBox { }
}
