using System.Windows.Forms;
using Sunny.UI;

namespace Obsalin
{
    partial class FrmCarsemsarComEgyptSetting
    {
        private void InitializeComponent()
        {
            Tab1 = new UITabControl { Dock = DockStyle.Fill };
            TabOptions = new TabPage();
            TabFilters = new TabPage();
            LblLogin = new UILabel { Left = 10, Top = 10 };
            LblUsername = new UILabel { Left = 20, Top = 38 };
            Username = new UITextBox { Left = 150, Top = 35, Width = 200 };
            LblPassword = new UILabel { Left = 20, Top = 68 };
            Password = new UITextBox { Left = 150, Top = 65, Width = 200, UseSystemPasswordChar = true };
            LblOptions = new UILabel { Left = 10, Top = 100 };
            IsSaveOnlyHasPhone = new UICheckBox { Left = 20, Top = 122, Width = 300 };
            LblPhoneFormat = new UILabel { Left = 20, Top = 153, Text = "Phone format" };
            PhoneFormat = new UIComboBox { Left = 150, Top = 150, Width = 200, DropDownStyle = ComboBoxStyle.DropDownList };
            PhoneFormat.Items.AddRange(new object[] { "{0:0## #### ####}", "{0:+20 ## #### ####}", "{0:0##-####-####}" });
            LblFilterPhoneInitial = new UILabel { Left = 20, Top = 183, Text = "Phone initial" };
            FilterPhoneInitial = new UITextBox { Left = 150, Top = 180, Width = 200 };
            FilterPhoneInitialInfo = new UILabel { Left = 150, Top = 207, Width = 300 };
            LblInterval = new UILabel { Left = 10, Top = 235 };
            LblIntervalList = new UILabel { Left = 20, Top = 263 };
            IntervalListMin = new UITextBox { Left = 150, Top = 260, Width = 40 };
            LblListDash = new UILabel { Left = 195, Top = 263, Width = 15, Text = "-" };
            IntervalListMax = new UITextBox { Left = 210, Top = 260, Width = 40 };
            LblSecond1 = new UILabel { Left = 255, Top = 263 };
            LblIntervalNextPage = new UILabel { Left = 20, Top = 293 };
            IntervalNextPageMin = new UITextBox { Left = 150, Top = 290, Width = 40 };
            LblNextPageDash = new UILabel { Left = 195, Top = 293, Width = 15, Text = "-" };
            IntervalNextPageMax = new UITextBox { Left = 210, Top = 290, Width = 40 };
            LblSecond2 = new UILabel { Left = 255, Top = 293 };
            LblIntervalDetail = new UILabel { Left = 20, Top = 323 };
            IntervalDetailMin = new UITextBox { Left = 150, Top = 320, Width = 40 };
            LblDetailDash = new UILabel { Left = 195, Top = 323, Width = 15, Text = "-" };
            IntervalDetailMax = new UITextBox { Left = 210, Top = 320, Width = 40 };
            LblSecond3 = new UILabel { Left = 255, Top = 323 };
            BtnReset = new UISymbolButton { Left = 20, Top = 360, Width = 130 };
            LblFilterUrls = new UILabel { Left = 10, Top = 10 };
            FilterUrls = new UITextBox { Left = 10, Top = 35, Width = 440, Height = 330, Multiline = true, ScrollBars = ScrollBars.Both };
            TabOptions.Controls.AddRange(new Control[] { LblLogin, LblUsername, Username, LblPassword, Password, LblOptions,
                IsSaveOnlyHasPhone, LblPhoneFormat, PhoneFormat, LblFilterPhoneInitial, FilterPhoneInitial, FilterPhoneInitialInfo,
                LblInterval, LblIntervalList, IntervalListMin, LblListDash, IntervalListMax, LblSecond1,
                LblIntervalNextPage, IntervalNextPageMin, LblNextPageDash, IntervalNextPageMax, LblSecond2,
                LblIntervalDetail, IntervalDetailMin, LblDetailDash, IntervalDetailMax, LblSecond3, BtnReset });
            TabFilters.Controls.AddRange(new Control[] { LblFilterUrls, FilterUrls });
            Tab1.TabPages.AddRange(new[] { TabOptions, TabFilters });
            Controls.Add(Tab1);
            Tab1.BringToFront();
            ClientSize = new System.Drawing.Size(480, 470);
            Load += FrmCarsemsarComEgyptSetting_Load;
            PhoneFormat.SelectedIndexChanged += PhoneFormat_SelectedIndexChanged;
            FilterPhoneInitial.TextChanged += FilterPhoneInitial_TextChanged;
            IsSaveOnlyHasPhone.CheckedChanged += IsSaveOnlyHasPhone_CheckedChanged;
            BtnReset.Click += BtnReset_Click;
            btnOK.Click += btnOK_Click;
        }
    }
}
