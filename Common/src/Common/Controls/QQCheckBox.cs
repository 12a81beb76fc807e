using System.Windows.Forms;

namespace Common
{
    /// <summary>
    /// The check box of the dialogs: a CheckBox in the forms' colours.
    /// </summary>
    public class QQCheckBox : CheckBox
    {
    }

    /// <summary>
    /// The option button of the dialogs: a RadioButton in the forms' colours.
    /// </summary>
    public class QQRadioButton : RadioButton
    {
    }
}
