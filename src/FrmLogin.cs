using System;
using System.Net;
using System.Web;
using System.Windows.Forms;

namespace Telrino.OnTime.Stopwatch
{
    /// <summary>
    /// Signs in with user name and password, then closes the FrmConfig it answers to with OK.
    /// </summary>
    public partial class FrmLogin : Form
    {
        private FrmConfig sourceConfig;

        public FrmLogin()
        {
            InitializeComponent();
        }

        public void setSourceConfig(FrmConfig source)
        {
            sourceConfig = source;
        }

        //--------------------------------------------------------------------
        private void btnLogin_Click(object sender, EventArgs e)
        {
            UserInformation user = null;
            try
            {
                user = OnTimeHandler.makeGetRequest<UserInformation>(string.Format("{0}/api/oauth2/token?grant_type=password&username={1}&password={2}&client_id={3}", sourceConfig.Url, HttpUtility.UrlEncode(txtUserName.Text), HttpUtility.UrlEncode(txtPassword.Text), OnTimeTimerMethods.publicIdKey));
            }
            catch (WebException) { }
            catch (UriFormatException) { }
            // A URL with no known scheme is not supported; under Mono an empty one is a file path,
            // which has no HttpWebRequest.
            catch (NotSupportedException) { }
            catch (NullReferenceException) { }

            // A refused sign-in keeps the form open for another try.
            if (user == null || user.access_token == null || user.data == null)
            {
                lblMessage.Text = "The sign-in was refused. Check the URL, user name and password.";
                return;
            }

            // The previous user is signed out only once the server has accepted the next one;
            // logOut drops the saved instance, so it is loaded again before the URL is set.
            string url = sourceConfig.Url;
            OnTimeHandler.logOut();
            StopWatchSave.Load();
            StopWatchSave.Instance.activeUrl = url;
            OnTimeHandler.user = user;
            StopWatchSave.Instance.locateUserInData();
            StopWatchSave.Save();
            if (FrmMain.Instance != null) FrmMain.Instance.Reset();

            sourceConfig.DialogResult = DialogResult.OK;
            Close();
        }

        //--------------------------------------------------------------------
        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
