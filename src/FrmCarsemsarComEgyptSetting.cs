/*
 * A settings dialog that loads values from the session's configuration into its controls, lets the
 * user edit them, and writes them back to Session.Cfg. The constructor builds and translates the
 * controls. Load then fills them through SetCfg, marks the form initialized and builds the
 * phone-prefix hint. Phone format, phone initials and the save-only-with-phone box are written to
 * Session.Cfg as soon as they change. Login, intervals and URL filters are written only when OK
 * runs. The IsInitialized flag keeps the prefix hint from being rebuilt while SetCfg is still
 * filling the controls.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Sunny.UI;

namespace Obsalin
{
    // ===================================================================================
    /// <summary>
    /// Options
    /// </summary>
    public partial class FrmCarsemsarComEgyptSetting : UIEditForm
    {
        // -------------------------------------------------------------------------------
        #region Constructor
        private AppSession Session;
        /// <summary>
        /// Stays false until Load has run SetCfg, so the change handlers only copy values during
        /// that first fill and do not rebuild the prefix hint from half-filled controls.
        /// </summary>
        private bool IsInitialized = false;
        private System.ComponentModel.IContainer components = null;
        private UITabControl Tab1;
        private TabPage TabOptions;
        private TabPage TabFilters;
        private UITextBox FilterUrls;
        private UILabel LblFilterUrls;
        private UILabel LblSecond1;
        private UITextBox IntervalListMin;
        private UILabel LblIntervalList;
        private UILabel LblListDash;
        private UITextBox IntervalListMax;
        private UILabel LblNextPageDash;
        private UITextBox IntervalNextPageMax;
        private UILabel LblSecond2;
        private UITextBox IntervalNextPageMin;
        private UILabel LblIntervalNextPage;
        private UILabel LblDetailDash;
        private UITextBox IntervalDetailMax;
        private UILabel LblSecond3;
        private UITextBox IntervalDetailMin;
        private UILabel LblIntervalDetail;
        private UISymbolButton BtnReset;
        private UITextBox Password;
        private UILabel LblPassword;
        private UITextBox Username;
        private UILabel LblUsername;
        private UILabel LblLogin;
        private UILabel LblInterval;
        private UILabel LblOptions;
        private UICheckBox IsSaveOnlyHasPhone;
        private UILabel FilterPhoneInitialInfo;
        private UITextBox FilterPhoneInitial;
        private UILabel LblPhoneFormat;
        private UILabel LblFilterPhoneInitial;
        private UIComboBox PhoneFormat;

        public FrmCarsemsarComEgyptSetting(AppSession session)
        {
            InitializeComponent();
            Session = session;
            // -----------------
            TabOptions.BackColor = this.BackColor;
            TabFilters.BackColor = this.BackColor;
            App.TranslateForms.Add(this);
            // Runs after InitializeComponent because it writes the text of controls that
            // InitializeComponent creates.
            TranslateForm();
        }

        private void PhoneFormat_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Stores the format in Session.Cfg at once rather than waiting for OK;
            // SetFilterPhoneInitial then reads PhoneFormat.Text to build the hint.
            Session.Cfg.PhoneFormat = PhoneFormat.Text;
            if (IsInitialized) SetFilterPhoneInitial();
        }

        private void FrmCarsemsarComEgyptSetting_Load(object sender, EventArgs e)
        {
            // SetCfg changes controls whose handlers fire while IsInitialized is still false, so
            // the hint is built exactly once, by the call below.
            SetCfg(Session.Cfg);
            IsInitialized = true;
            SetFilterPhoneInitial();
        }


        private void BtnReset_Click(object sender, EventArgs e)
        {
            // Fills the controls with the values of a fresh AppSettings; interval and URL fields
            // reach Session.Cfg only when OK is pressed, while handlers that write Session.Cfg
            // directly may store the reset phone and checkbox values at once.
            SetCfg(new AppSettings());
        }

        private void IsSaveOnlyHasPhone_CheckedChanged(object sender, EventArgs e)
        {
            Session.Cfg.IsSaveOnlyHasPhone = IsSaveOnlyHasPhone.Checked;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Records how far the method got, so the logged message shows the phase that failed: 0
            // while copying phone fields, 2 while filling defaults, 3 while writing the remaining
            // settings.
            int _step = 0;
            try
            {
                Session.Cfg.PhoneFormat = PhoneFormat.Text;
                Session.Cfg.FilterPhoneInitial = FilterPhoneInitial.Text;
                _step = 2;
                // Blank boxes receive a default written back into the box, so the Convert.ToInt32
                // calls below never see an empty string; a blank list minimum becomes 3 and a
                // blank maximum becomes 10.
                if (IntervalListMin.Text == "") IntervalListMin.Text = "3";
                if (IntervalListMax.Text == "") IntervalListMax.Text = "10";
                if (IntervalNextPageMin.Text == "") IntervalNextPageMin.Text = "1";
                if (IntervalNextPageMax.Text == "") IntervalNextPageMax.Text = "3";
                if (IntervalDetailMin.Text == "") IntervalDetailMin.Text = "1";
                if (IntervalDetailMax.Text == "") IntervalDetailMax.Text = "3";
                // Drops a single trailing newline, so "a\nb\n" is stored as "a\nb".
                if (StringHelper.Right(FilterUrls.Text, 1) == "\n")
                    FilterUrls.Text = StringHelper.Left(FilterUrls.Text, FilterUrls.Text.Length - 1);
                _step = 3;
                Session.Cfg.Username = Username.Text;
                // The password is kept only in encrypted form; SetCfg reverses it with DecryptRSA
                // when the form is filled.
                Session.Cfg.Password = Password.Text.EncryptRSA("");
                Session.Cfg.IsSaveOnlyHasPhone = IsSaveOnlyHasPhone.Checked;
                // Non-numeric text throws here at step 3; settings assigned before the failing
                // line stay changed, and LastUpdate is not set.
                Session.Cfg.IntervalListMin = Convert.ToInt32(IntervalListMin.Text);
                Session.Cfg.IntervalListMax = Convert.ToInt32(IntervalListMax.Text);
                Session.Cfg.IntervalNextPageMin = Convert.ToInt32(IntervalNextPageMin.Text);
                Session.Cfg.IntervalNextPageMax = Convert.ToInt32(IntervalNextPageMax.Text);
                Session.Cfg.IntervalDetailMin = Convert.ToInt32(IntervalDetailMin.Text);
                Session.Cfg.IntervalDetailMax = Convert.ToInt32(IntervalDetailMax.Text);
                Session.Cfg.FilterUrls = FilterUrls.Text;
                // ----------------------------------
                Session.LastUpdate = DateTime.Now;
            }
            catch (Exception e2)
            {
                // The exception is logged with its step and not rethrown.
                App.Debug($"_step: {_step}, Error: {e2.Message}", "OK button");
            }
        }

        private void FilterPhoneInitial_TextChanged(object sender, EventArgs e)
        {
            if (IsInitialized) SetFilterPhoneInitial();
        }

        #endregion Constructor

        // -------------------------------------------------------------------------------
        #region Methode
        // ---------------
        public void SetCfg(AppSettings cfg)
        {
            Username.Text = cfg.Username;
            // Cleared first so that a configuration without a stored password leaves the box empty
            // instead of keeping earlier text.
            Password.Text = "";
            FilterPhoneInitial.Text = cfg.FilterPhoneInitial;
            // Selects the entry whose text exactly matches the stored format.
            PhoneFormat.SelectedIndex = PhoneFormat.FindStringExact(cfg.PhoneFormat);
            if (!string.IsNullOrEmpty(cfg.Password))
                Password.Text = cfg.Password.DecryptRSA("");

            IsSaveOnlyHasPhone.Checked = cfg.IsSaveOnlyHasPhone;
            IntervalListMin.Text = cfg.IntervalListMin.ToString();
            IntervalListMax.Text = cfg.IntervalListMax.ToString();
            IntervalNextPageMin.Text = cfg.IntervalNextPageMin.ToString();
            IntervalNextPageMax.Text = cfg.IntervalNextPageMax.ToString();
            IntervalDetailMin.Text = cfg.IntervalDetailMin.ToString();
            IntervalDetailMax.Text = cfg.IntervalDetailMax.ToString();
            FilterUrls.Text = cfg.FilterUrls;
        }

        // Translate Form
        public void TranslateForm()
        {
            // The current translation table is read once and used for every label below.
            var _ct = TranslationTable.Current;
            // form
            Text = _ct.Options;
            TabOptions.Text = _ct.Options;
            TabFilters.Text = _ct.Filters;
            // login
            LblLogin.Text = _ct.Login;
            LblUsername.Text = _ct.Username;
            LblPassword.Text = _ct.Password;
            // Options           
            LblOptions.Text = _ct.Options;
            IsSaveOnlyHasPhone.Text = _ct.IsSaveOnlyHasPhone;
            LblInterval.Text = _ct.Interval;
            LblIntervalList.Text = _ct.GetList;
            LblIntervalNextPage.Text = _ct.NextPage;
            LblIntervalDetail.Text = _ct.GetDetail;
            LblSecond1.Text = _ct.Seconds;
            LblSecond2.Text = _ct.Seconds;
            LblSecond3.Text = _ct.Seconds;
            // Filter
            LblFilterUrls.Text = _ct.FilterBlockedUrls;
            // other tab
            BtnReset.Text = _ct.ResetDefault;
        }

        public void SetFilterPhoneInitial()
        {
            // Shown when the format or the initials are empty, or when building the prefixes
            // fails.
            string _value = ";0";
            try
            {
                // Spaces are removed and the cleaned text is written back to the box and to
                // Session.Cfg, so "10, 11" is kept as "10,11".
                FilterPhoneInitial.Text = FilterPhoneInitial.Text.Replace(" ", "");
                Session.Cfg.FilterPhoneInitial = FilterPhoneInitial.Text;
                if (!string.IsNullOrEmpty(PhoneFormat.Text) && !string.IsNullOrEmpty(FilterPhoneInitial.Text))
                {
                    // _s is the part of the format that StringHelper.GetBetween returns for the
                    // delimiters "{" and ":", and it is put before each initial.
                    var _s = StringHelper.GetBetween(PhoneFormat.Text, "{", ":");
                    if (!string.IsNullOrEmpty(FilterPhoneInitial.Text))
                    {
                        // StringSplitOptions.None keeps empty entries, so "10,,11" also yields a
                        // prefix made of _s alone.
                        string[] _inits = FilterPhoneInitial.Text.Split(new string[] { "," }, StringSplitOptions.None);
                        List<string> prefixes = new List<string>();
                        foreach (var _init in _inits)
                        {
                            // Each prefix ends with ";"; with _s "X" and initials "10,11" the
                            // joined value is "X10;,X11;".
                            prefixes.Add(_s + _init + ";");
                        }
                        _value = string.Join(",", prefixes);
                    }
                }
            }
            catch (Exception e1)
            {
                App.Debug("erro: " + e1.Message, "FilterPhoneInitial_TextChanged");
            }
            // Runs even after a caught failure, so the label then shows the default ";0" followed
            // by the translated phone-initial text.
            FilterPhoneInitialInfo.Text = _value + "; " + TranslationTable.Current.PhoneInitial;
        }

        #endregion Methode
        // -------------------------------------------------------------------------------

        protected override void Dispose(bool disposing)
        {
            // Releases the designer's component container when disposing from code, then lets the
            // base form dispose its own resources.
            if (disposing && (components != null)) { components.Dispose(); }
            base.Dispose(disposing);
        }


        // ===================================================================================
    }
    // ===================================================================================
}
