using System.Windows.Forms;
using Microsoft.Web.WebView2.WinForms;
using Sunny.UI;

namespace Obsalin
{
    partial class FrmCarsemsarComEgypt
    {
        private UIComboBox Category;
        private UITextBox LimitResults;
        private UIComboBox SaveToList;
        private UISymbolButton BtnAddList;
        private UISymbolButton BtnRefreshList;
        private UISymbolButton BtnOtherOptions;
        private UISymbolButton BtnActions;
        private UISymbolButton BtnProses;
        private UISymbolButton BtnContinue;
        private UISymbolButton BtnExportToExcel;
        private UIProcessBar Progres;
        private UILabel Waiting;
        private WebView2 Browser;
        private Timer timerSaveSetting;
        private Timer timerSaveToDb;
        private Timer TimerWaiting;

        private void InitializeComponent()
        {
            Category = new UIComboBox { Width = 150 };
            LimitResults = new UITextBox { Width = 60 };
            SaveToList = new UIComboBox { Width = 150 };
            BtnAddList = new UISymbolButton { Text = "Add list" };
            BtnRefreshList = new UISymbolButton { Text = "Refresh" };
            BtnOtherOptions = new UISymbolButton { Text = "Options" };
            BtnActions = new UISymbolButton { Text = "Actions" };
            BtnProses = new UISymbolButton();
            BtnContinue = new UISymbolButton { Text = "Continue" };
            BtnExportToExcel = new UISymbolButton { Text = "Export to Excel", Width = 110, Visible = false };
            Progres = new UIProcessBar { Width = 100, Visible = false };
            Waiting = new UILabel { Text = "Waiting...", Visible = false };
            Browser = new WebView2 { Dock = DockStyle.Fill };
            timerSaveSetting = new Timer { Interval = 10000 };
            timerSaveToDb = new Timer { Interval = 10000 };
            TimerWaiting = new Timer();
            var top = new FlowLayoutPanel { Dock = DockStyle.Top, Height = 32 };
            top.Controls.AddRange(new Control[] { Category, LimitResults, SaveToList, BtnAddList, BtnRefreshList, BtnOtherOptions,
                BtnActions, BtnProses, BtnContinue, BtnExportToExcel, Progres, Waiting });
            Controls.AddRange(new Control[] { Browser, top });
            ClientSize = new System.Drawing.Size(1000, 650);
            Text = "Carsemsar.com Egypt";
            Load += FrmCarsemsarComEgypt_Load;
            BtnProses.Click += BtnProses_Click;
            BtnOtherOptions.Click += BtnOtherOptions_Click;
            TimerWaiting.Tick += (sender, e) => StopWaiting();
            timerSaveSetting.Tick += (sender, e) => SaveSession(true);
        }
    }
}
