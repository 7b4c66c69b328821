// Replaces the outside owner-drawn control library (OwnDrawControl): a plain NumericUpDown.
using System.Windows.Forms;

namespace OwnDrawControl.Zenvovel.Control.MyNumericUpDown
{
    public class NumericUpDownEx : NumericUpDown
    {
        /// <summary>
        /// Mono marks a programmatic text change as pending and clears the mark in the text box's
        /// TextChanged; when the new text equals the old one no TextChanged follows, so the next
        /// typed edit would clear the mark instead and Value would keep the old figure.
        /// </summary>
        protected override void UpdateEditText()
        {
            base.UpdateEditText();
            ChangingText = false;
        }
    }
}
