// Replaces the outside owner-drawn control library (OwnDrawControl): a plain ComboBox.
using System.Windows.Forms;

namespace OwnDrawControl.Zenvovel.Control.MyComboBox
{
    public class ComboBoxEx : ComboBox
    {
        private KeyEventHandler keyDown;

        /// <summary>
        /// Runs before the combo box's own key handling, which Mono attaches to KeyDown first;
        /// a key these handlers mark Handled does not also move the combo box's selection.
        /// </summary>
        public new event KeyEventHandler KeyDown
        {
            add { keyDown += value; }
            remove { keyDown -= value; }
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            if (keyDown != null)
            {
                keyDown(this, e);
            }
            if (!e.Handled)
            {
                base.OnKeyDown(e);
            }
        }
    }
}
