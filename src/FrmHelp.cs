using System.Windows.Forms;

namespace Telrino.OnTime.Stopwatch
{
    /// <summary>
    /// Tells how to use the stopwatch.
    /// </summary>
    public partial class FrmHelp : Form
    {
        public FrmHelp()
        {
            InitializeComponent();
        }
    }
}
