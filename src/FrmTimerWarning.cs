using System.Windows.Forms;

namespace Telrino.OnTime.Stopwatch
{
    /// <summary>
    /// Shown before another running timer is stopped, while concurrent timers are off: Yes goes on, No leaves things as they are.
    /// </summary>
    public partial class FrmTimerWarning : Form
    {
        public FrmTimerWarning()
        {
            InitializeComponent();
        }
    }
}
