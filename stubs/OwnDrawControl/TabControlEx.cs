// Replaces the outside owner-drawn control library (OwnDrawControl): a plain TabControl that
// keeps the drawing settings its callers assign.
using System.Drawing;
using System.Windows.Forms;

namespace OwnDrawControl.Zenvovel.Control.MyTabControl
{
    public class TabControlEx : TabControl
    {
        public Color ArrowColor { get; set; }
        public Image HeaderBackGroundImage { get; set; }
        public Image SelectImage { get; set; }
    }
}
