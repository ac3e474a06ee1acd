/*
 * Hosts a WebView2 browser that visits the URL of each stored result in turn, pausing a random
 * number of seconds between visits. On load it waits for WebView2 to start, applies any configured
 * URL filters, then checks the saved session: if its last status string equals Completed, the form
 * switches into processing mode and starts the visit loop. Session.IsProcessing is the shared
 * switch: the loop checks it before every visit, and Proses clears it and returns the form to
 * idle.
 */
using System;
using System.Threading.Tasks;
using System.Windows.Forms;
using Microsoft.Web.WebView2.Core;
using Sunny.UI;

namespace Obsalin
{
    public partial class FrmCarsemsarComEgypt : FrmWithCallBack
    {
        public FrmCarsemsarComEgypt()
        {
            InitializeComponent();
            BtnProses.Text = BaseConfig<TranslationTable>.Current.Start;
        }

        private async void FrmCarsemsarComEgypt_Load(object sender, EventArgs e)
        {
            // CoreWebView2 must exist before GetDetail can call Navigate, so startup is awaited
            // before RetrieveSetting may start the loop.
            await Browser.EnsureCoreWebView2Async();
            FilterUrls();
            RetrieveSetting();
        }

        private void BtnProses_Click(object sender, EventArgs e)
        {
            // Acts only while processing, so this button works as a stop: Proses clears
            // IsProcessing and the loop exits before its next visit.
            if (Session.IsProcessing) Proses();
        }

        private void BtnOtherOptions_Click(object sender, EventArgs e)
        {
            // The session is saved only when the settings dialog returns OK.
            using (var frm = new FrmCarsemsarComEgyptSetting(Session))
                if (frm.ShowDialog(this) == DialogResult.OK) SaveSession(false);
        }

        // Visits each saved result, waiting the detail interval after each.
        private async void GetDetail()
        {
            var random = new Random();
            // Each visit adds one to the bar, so it is full after the last result.
            Progres.Maximum = Result.Datas.Count;
            foreach (var data in Result.Datas)
            {
                if (!Session.IsProcessing) return;
                Browser.CoreWebView2.Navigate(data.Url);
                IncrementProgress();
                // Random.Next excludes its upper bound, hence the +1; with a minimum of 2 and a
                // maximum of 4 the wait is 2, 3 or 4 seconds, that is 2000 to 4000 ms.
                TimerWaiting.Interval = 1000 * random.Next(Session.Cfg.IntervalDetailMin, Session.Cfg.IntervalDetailMax + 1);
                Waiting.Visible = true;
                // The loop below polls every 100 ms until the timer is disabled, so the form stays
                // responsive during the wait.
                TimerWaiting.Start();
                while (TimerWaiting.Enabled) await Task.Delay(100);
            }
            // Skipped if the user already stopped, so Proses and its save do not run a second
            // time.
            if (Session.IsProcessing) Proses();
        }

        private void RetrieveSetting()
        {
            BtnContinue.Visible = false;
            // Only an exact match with the status name resumes processing; any other value leaves
            // the form idle with the continue button hidden.
            if (Session.LastProcess == FormStatus.Completed.ToString())
            {
                Category.Enabled = false;
                LimitResults.Enabled = false;
                SaveToList.Enabled = false;
                BtnOtherOptions.Enabled = false;
                BtnActions.Enabled = false;
                Progres.Visible = true;
                BtnExportToExcel.Visible = false;
                Session.IsProcessing = true;
                Session.IsStopScroll = true;
                BtnProses.Text = BaseConfig<TranslationTable>.Current.Stop;
                BtnProses.Enabled = true;
                timerSaveSetting.Enabled = true;
                timerSaveToDb.Enabled = true;
                // GetDetail is async void and is not awaited, so RetrieveSetting returns at the
                // loop's first wait.
                GetDetail();
            }
        }

        private void StopWaiting()
        {
            TimerWaiting.Stop();
            Waiting.Visible = false;
        }

        private void FilterUrls()
        {
            if (!string.IsNullOrEmpty(Session.Cfg.FilterUrls))
            {
                // Entries are split on a single separator character; StringSplitOptions.None keeps
                // empty entries.
                Browser.InitFilterUrl(Session.Cfg.FilterUrls.Split(new[] { "䊻" }, StringSplitOptions.None), CoreWebView2WebResourceContext.All);
            }
        }

        /// <summary>
        /// Returns the form to idle: it re-enables the inputs, stops both save timers, records the
        /// stop time and saves the session.
        /// </summary>
        private void Proses()
        {
            Session.IsStopScroll = true;
            Session.IsProcessing = false;
            Category.Enabled = true;
            LimitResults.Enabled = true;
            SaveToList.Enabled = true;
            BtnAddList.Enabled = true;
            BtnRefreshList.Enabled = true;
            BtnOtherOptions.Enabled = true;
            BtnActions.Enabled = true;
            BtnProses.Text = BaseConfig<TranslationTable>.Current.Start;
            BtnProses.Enabled = true;
            Progres.Visible = false;
            // Export is offered only when at least one result exists.
            BtnExportToExcel.Visible = Result.Datas.Count > 0;
            timerSaveSetting.Enabled = false;
            timerSaveToDb.Enabled = false;
            Session.LastUpdate = DateTime.Now;
            SaveSession(false);
        }

        private void IncrementProgress()
        {
            Progres.Value = Progres.Value + 1;
        }
    }
}
