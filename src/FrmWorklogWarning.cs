using System.Windows.Forms;

namespace Telrino.OnTime.Stopwatch
{
    /// <summary>
    /// Shown by the tray's Exit while tracker rows hold time not yet posted: OK exits, Cancel keeps the program running.
    /// </summary>
    public partial class FrmWorklogWarning : Form
    {
        public FrmWorklogWarning()
        {
            InitializeComponent();
        }
    }
}
