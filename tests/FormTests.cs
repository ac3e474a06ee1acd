/*
 * xUnit tests that drive the main and settings forms, reading their private controls by reflection
 * and seeding Session.xml before a form loads it. The tests run one at a time because all of them
 * share that file and the message pump. Browser's Text changes to each address it loads, and a
 * blocked address never reaches it.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Serialization;
using Obsalin;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class FormTests
{
    /// <summary>
    /// This is the same path as FrmWithCallBack's SessionFile, so the tests seed and inspect the
    /// form's own session.
    /// </summary>
    static readonly string SessionFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Session.xml");

    /// <summary>
    /// Reads a private instance field by name; with a wrong name, GetField gives null and the call
    /// throws.
    /// </summary>
    static T Get<T>(object form, string name) =>
        (T)form.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);

    /// <summary>
    /// Calls DoEvents so timers and events fire until the condition holds or the deadline passes,
    /// then checks the condition once more.
    /// </summary>
    static bool Pump(Func<bool> until, double seconds = 10)
    {
        var end = DateTime.Now.AddSeconds(seconds);
        while (!until() && DateTime.Now < end) Application.DoEvents();
        return until();
    }

    // A walk saved as running: three results, the second blocked, one second's wait each.
    static FrmCarsemsarComEgypt StartSavedWalk()
    {
        // Completed is what SaveSession(true) writes, so the form is expected to resume this walk
        // when shown.
        var session = new AppSession { LastProcess = "Completed" };
        session.Cfg.IntervalDetailMin = session.Cfg.IntervalDetailMax = 1;
        session.Cfg.FilterUrls = "http://blocked.test/*";
        foreach (var url in new[] { "http://a.test/1", "http://blocked.test/2", "http://a.test/3" })
            session.Result.Datas.Add(new AppResultData { Url = url });
        // The file is written before the form is built, because FrmWithCallBack's constructor
        // reads it.
        using (var file = File.Create(SessionFile)) new XmlSerializer(typeof(AppSession)).Serialize(file, session);
        return new FrmCarsemsarComEgypt();
    }

    [Fact]
    public void ResumesSavedWalkToTheEnd()
    {
        using (var form = StartSavedWalk())
        {
            var loaded = new List<string>();
            var browser = Get<Control>(form, "Browser");
            browser.TextChanged += (s, e) => loaded.Add(browser.Text);
            var button = Get<Button>(form, "BtnProses");
            form.Show();
            Assert.Equal("Stop", button.Text);
            Assert.True(Pump(() => button.Text == "Start"));
            // Only two loads are seen because the blocked URL never changes Browser's Text, yet
            // the progress check below still expects all three counted.
            Assert.Equal(new[] { "http://a.test/1", "http://a.test/3" }, loaded);
            Assert.Equal(3, Get<ProgressBar>(form, "Progres").Value);
            Assert.Contains("<LastProcess>Stopped</LastProcess>", File.ReadAllText(SessionFile));
        }
    }

    [Fact]
    public void SavesWhileProcessingAndStopsAtOnce()
    {
        using (var form = StartSavedWalk())
        {
            // The designer sets 10000 ms; at 100 ms the periodic SaveSession(true) fires well
            // within the pump's ten seconds.
            Get<Timer>(form, "timerSaveSetting").Interval = 100;
            form.Show();
            // The file is deleted after Show, so a file that reappears can only come from the
            // timer's SaveSession(true).
            File.Delete(SessionFile);
            Assert.True(Pump(() => File.Exists(SessionFile)));
            Assert.Contains("<LastProcess>Completed</LastProcess>", File.ReadAllText(SessionFile));
            Get<Button>(form, "BtnProses").PerformClick();
            Assert.Equal("Start", Get<Button>(form, "BtnProses").Text);
            // Pumps for 2.5 seconds, longer than two one-second detail waits, to show that no
            // further result is walked after Stop.
            Pump(() => false, 2.5);
            Assert.Equal(1, Get<ProgressBar>(form, "Progres").Value);
            Assert.Contains("<LastProcess>Stopped</LastProcess>", File.ReadAllText(SessionFile));
        }
    }

    // Clicks Options on a new main window and runs act on the dialog once it shows.
    static void WithOptions(Action<Form> act)
    {
        // Idle is raised while the dialog's message loop waits; the handler is attached before the
        // click and removes itself before act, so act runs once.
        EventHandler idle = null;
        idle = (s, e) =>
        {
            var dialog = Application.OpenForms.OfType<FrmCarsemsarComEgyptSetting>().FirstOrDefault(f => f.Visible);
            if (dialog == null) return;
            Application.Idle -= idle;
            act(dialog);
        };
        Application.Idle += idle;
        using (var form = new FrmCarsemsarComEgypt())
        {
            form.Show();
            Get<Button>(form, "BtnOtherOptions").PerformClick();
        }
    }

    [Fact]
    public void OptionsOkKeepsTheSettingsForTheNextStart()
    {
        File.Delete(SessionFile);
        WithOptions(dialog =>
        {
            Get<TextBox>(dialog, "Username").Text = "user";
            Get<TextBox>(dialog, "Password").Text = "secret";
            Get<TextBox>(dialog, "IntervalDetailMax").Text = "";
            Get<TextBox>(dialog, "FilterUrls").Text = "http://blocked.test/*\n";
            Get<CheckBox>(dialog, "IsSaveOnlyHasPhone").Checked = true;
            ((Button)dialog.AcceptButton).PerformClick();
        });
        // The password must not appear as plain text in Session.xml.
        Assert.DoesNotContain("secret", File.ReadAllText(SessionFile));
        WithOptions(dialog =>
        {
            var shown = new[] { "Username", "Password", "IntervalDetailMax", "FilterUrls" }.Select(name => Get<TextBox>(dialog, name).Text);
            // The emptied detail maximum comes back as 3, and the trailing newline of FilterUrls
            // is dropped.
            Assert.Equal(new[] { "user", "secret", "3", "http://blocked.test/*" }, shown);
            Assert.True(Get<CheckBox>(dialog, "IsSaveOnlyHasPhone").Checked);
            dialog.Close();
        });
    }

    [Fact]
    public void ResetShowsTheDefaults()
    {
        var session = new AppSession();
        session.Cfg.IntervalListMax = 9;
        using (var dialog = new FrmCarsemsarComEgyptSetting(session))
        {
            dialog.Show();
            Get<Button>(dialog, "BtnReset").PerformClick();
            Assert.Equal("5", Get<TextBox>(dialog, "IntervalListMax").Text);
        }
    }

    [Fact]
    public void PhoneInitialInfoFollowsFormatAndInitials()
    {
        using (var dialog = new FrmCarsemsarComEgyptSetting(new AppSession()))
        {
            dialog.Show();
            var info = Get<Label>(dialog, "FilterPhoneInitialInfo");
            Get<ComboBox>(dialog, "PhoneFormat").SelectedIndex = 0;
            Get<TextBox>(dialog, "FilterPhoneInitial").Text = "01 2";
            Assert.Equal("0012;; phone initial", info.Text);
            Get<TextBox>(dialog, "FilterPhoneInitial").Text = "";
            Assert.Equal(";0; phone initial", info.Text);
        }
    }
}
