// Stand-in for the Sunny.UI control library (no package registry here serves it):
// each control is the plain Windows Forms control it is styled after.
using System.Windows.Forms;

namespace Sunny.UI
{
    public class UILabel : Label { }
    public class UITextBox : TextBox { }
    public class UICheckBox : CheckBox { }
    public class UIComboBox : ComboBox { }
    public class UISymbolButton : Button { }
    public class UITabControl : TabControl { }
    public class UIProcessBar : ProgressBar { }

    // A dialog with OK and Cancel at its foot.
    public class UIEditForm : Form
    {
        protected Button btnOK = new Button { Text = "OK", DialogResult = DialogResult.OK };
        protected Button btnCancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel };

        public UIEditForm()
        {
            var foot = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 35, FlowDirection = FlowDirection.RightToLeft };
            foot.Controls.AddRange(new Control[] { btnCancel, btnOK });
            Controls.Add(foot);
            AcceptButton = btnOK;
            CancelButton = btnCancel;
        }
    }

    // One shared instance, made on first use.
    public class BaseConfig<TConfig> where TConfig : BaseConfig<TConfig>, new()
    {
        private static TConfig current;

        public static TConfig Current => current ?? (current = new TConfig());
    }
}
