using System;
using System.Windows.Forms;

namespace Telrino.OnTime.Stopwatch
{
    /// <summary>
    /// Asks for the server URL and opens FrmLogin; it closes with OK once FrmLogin has signed in.
    /// </summary>
    public partial class FrmConfig : Form
    {
        public static int IsShown { get; set; }
        public static FrmConfig Instance { get; set; }

        public FrmConfig()
        {
            InitializeComponent();
        }

        //--------------------------------------------------------------------
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            txtUrl.Text = StopWatchSave.Instance.activeUrl;

            Instance = this;
            IsShown++;
        }

        //--------------------------------------------------------------------
        protected override void OnClosed(EventArgs e)
        {
            base.OnClosed(e);

            if (this.Equals(Instance)) Instance = null;
            IsShown--;
        }

        /// <summary>
        /// The URL typed here; FrmLogin signs in against it and makes it the active one on success.
        /// </summary>
        public string Url
        {
            get { return txtUrl.Text; }
        }

        //--------------------------------------------------------------------
        private void btnLogin_Click(object sender, EventArgs e)
        {
            OnTimeTimerMethods.TryLogin(false, this);
        }
    }
}
