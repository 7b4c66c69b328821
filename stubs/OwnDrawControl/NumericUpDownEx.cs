// Replaces the outside owner-drawn control library (OwnDrawControl): a plain NumericUpDown.
using System.Windows.Forms;

namespace OwnDrawControl.Zenvovel.Control.MyNumericUpDown
{
    public class NumericUpDownEx : NumericUpDown
    {
    }
}
