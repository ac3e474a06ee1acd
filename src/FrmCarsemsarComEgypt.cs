using System;
using Microsoft.Web.WebView2.Core;
using Sunny.UI;

namespace Obsalin
{
    public partial class FrmCarsemsarComEgypt : FrmWithCallBack
    {
        private void RetrieveSetting()
        {
            BtnContinue.Visible = false;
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
                GetDetail();
            }
        }

        private void StartWaiting()
        {
            TimerWaiting.Stop();
            Waiting.Visible = false;
        }

        private void FilterUrls()
        {
            if (!string.IsNullOrEmpty(Session.Cfg.FilterUrls))
            {
                string[] strings = Session.Cfg.FilterUrls.Split("䊻", StringSplitOptions.None);
                Browser.InitFilterUrl(strings, CoreWebView2WebResourceContext.All);
            }
        }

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
