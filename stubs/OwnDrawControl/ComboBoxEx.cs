// Replaces the outside owner-drawn control library (OwnDrawControl): a plain ComboBox.
using System.Windows.Forms;

namespace OwnDrawControl.Zenvovel.Control.MyComboBox
{
    public class ComboBoxEx : ComboBox
    {
    }
}
