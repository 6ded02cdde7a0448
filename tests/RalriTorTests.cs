/*
 * xUnit tests drive frm_Main and frm_Alarm in-process. Each test instance puts the stubs folder
 * ahead of PATH and points STUBS_LOG at an empty temp file, so each command the warning runs shows
 * up as one log line. StartAndWaitDelay chooses an action, clicks Start and calls the private
 * timer1_Tick through reflection, so no test waits for the delay. The tests then check Settings,
 * labels and the log on the cancel, run-now and countdown paths. Dispose disposes every open form
 * and deletes the log.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using RalriTor._0._0;
using Xunit;

public class RalriTorTests : IDisposable
{
    /// <summary>
    /// The stubs folder sits four levels above the test output directory.
    /// </summary>
    static readonly string Stubs = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../stubs"));
    readonly string log = Path.GetTempFileName();
    readonly frm_Main main = new frm_Main();

    public RalriTorTests()
    {
        // The machine's real shutdown command must never be reached: the stand-in comes first.
        Environment.SetEnvironmentVariable("PATH", Stubs + ":" + Environment.GetEnvironmentVariable("PATH"));
        // The temp file starts empty, so an empty log means no command ran.
        Environment.SetEnvironmentVariable("STUBS_LOG", log);
        // Showing main lets the tests check that it is still visible after the warning closes.
        main.Show();
    }

    public void Dispose()
    {
        // ToList copies the forms first, because disposing a form removes it from OpenForms while
        // the loop is reading it.
        foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
        {
            form.Dispose();
        }
        File.Delete(log);
    }

    /// <summary>
    /// Returns the single warning window opened by the timer tick.
    /// </summary>
    frm_Alarm StartAndWaitDelay(RadioButton action, bool closeApp)
    {
        action.Checked = true;
        ((CheckBox)main.Controls["chk_CloseApp"]).Checked = closeApp;
        ((Button)main.Controls["btn_Start"]).PerformClick();
        // The sender is null, the same as a real timer tick is not needed here.
        typeof(frm_Main).GetMethod("timer1_Tick", BindingFlags.NonPublic | BindingFlags.Instance)
            .Invoke(main, new object[] { null, EventArgs.Empty });
        // Single throws unless exactly one warning is open.
        return Application.OpenForms.OfType<frm_Alarm>().Single();
    }

    // The shutdown stand-in runs as its own process, so its line may come a little later.
    string[] LogLines(int expected)
    {
        // Polls up to 50 times at 100 ms, about 5 seconds, then returns whatever lines exist so
        // the caller can assert the count.
        for (int i = 0; i < 50 && File.ReadAllLines(log).Length < expected; i++)
        {
            Thread.Sleep(100);
        }
        return File.ReadAllLines(log);
    }

    [Fact]
    public void Start_WritesTheChoices_AndOpensTheWarningOnceTheDelayIsUp()
    {
        frm_Alarm alarm = StartAndWaitDelay(main.rb_Lock, true);

        Assert.Equal("تأمين", Settings.RadioBehavior);
        // 2 is the combo's default index, the "30" item, which matches the 30 seconds checked
        // below.
        Assert.Equal(2, Settings.NumberAlarm);
        Assert.Equal(1, Settings.CloseApp);
        Assert.Equal("Runing", main.lbl_status.Text);
        Assert.Equal("تأمين", alarm.lbl_Behavior.Text);
        Assert.Equal("30 ثانية ان شاء الله", alarm.lbl_Time.Text);
    }

    [Fact]
    public void WarningLoad_TurnsNumberAlarmIntoSeconds_AndKeepsTheCountOutsideZeroToFive()
    {
        int[] seconds = { 10, 20, 30, 60, 90, 120 };
        Settings.RadioBehavior = "اسبات";
        // The loop runs i from 0 through 6, one past the last index. Math.Min makes i = 6 expect
        // the same 120 seconds as i = 5.
        for (int i = 0; i <= seconds.Length; i++)
        {
            Settings.NumberAlarm = i;
            // Each warning is disposed before the next one loads.
            using (frm_Alarm alarm = new frm_Alarm())
            {
                alarm.Show();
                Assert.Equal(seconds[Math.Min(i, 5)] + " ثانية ان شاء الله", alarm.lbl_Time.Text);
                Assert.Equal("اسبات", alarm.lbl_Behavior.Text);
            }
        }
    }

    [Fact]
    public void Cancel_ResetsTheStatus_AndRunsNothing()
    {
        frm_Alarm alarm = StartAndWaitDelay(main.rb_ShutDown, true);

        ((Button)alarm.Controls["button2"]).PerformClick();

        Assert.Equal("NotRuning", main.lbl_status.Text);
        Assert.Empty(Application.OpenForms.OfType<frm_Alarm>());
        // The pause gives any started process time to write before the empty log is checked.
        Thread.Sleep(500);
        Assert.Empty(File.ReadAllLines(log));
    }

    [Fact]
    public void ExecuteNow_RunsEachRadiosAction_ResetsTheStatus_AndClosesOnlyTheWarning()
    {
        // Each radio is paired with the log line it should produce. Null marks actions that add no
        // line.
        var actions = new[]
        {
            Tuple.Create(main.rb_ShutDown, "Shutdown /s /f /t 00"),
            Tuple.Create(main.rb_Restart, "shutdown -r -t 00"),
            Tuple.Create(main.rb_LogOff, "ShutDown /l"),
            Tuple.Create(main.rb_Sleep, (string)null),
            Tuple.Create(main.rb_Screen, "SendMessage"),
            Tuple.Create(main.rb_Lock, "LockWorkStation"),
            Tuple.Create(main.rb_Hibernate, (string)null),
        };
        // The log is never cleared between actions, so this running total is the expected line
        // count.
        int lines = 0;
        foreach (var action in actions)
        {
            // With closeApp false, main must stay visible after each run.
            frm_Alarm alarm = StartAndWaitDelay(action.Item1, false);

            ((Button)alarm.Controls["button1"]).PerformClick();

            Assert.Equal("NotRuning", main.lbl_status.Text);
            Assert.True(alarm.IsDisposed);
            Assert.True(main.Visible);
            if (action.Item2 != null)
            {
                lines++;
            }
            string[] log = LogLines(lines);
            Assert.Equal(lines, log.Length);
            if (action.Item2 == "SendMessage")
            {
                // The first field may be any integer, including a negative one; the other three
                // fields must match exactly.
                Assert.Matches("^SendMessage -?[0-9]+ 274 61808 2$", log.Last());
            }
            else if (action.Item2 != null)
            {
                Assert.Equal(action.Item2, log.Last());
            }
        }
    }

    [Fact]
    public void Countdown_StepsOnEachNewSecond_AndAtZeroRunsTheActionOnce()
    {
        ((ComboBox)main.Controls["cmb_Alarm"]).SelectedIndex = 0;
        frm_Alarm alarm = StartAndWaitDelay(main.rb_Lock, false);
        // The test drives the countdown by writing this label's text directly.
        Label second = (Label)alarm.Controls["label5"];

        for (int i = 1; i < 10; i++)
        {
            second.Text = i.ToString();
        }
        // Writing "9" again must not count as a step, so nine distinct values leave 10 − 9 = 1
        // second.
        second.Text = "9";

        Assert.Equal("1 ثانية ان شاء الله", alarm.lbl_Time.Text);
        Assert.Empty(File.ReadAllLines(log));
        Assert.Equal("Runing", main.lbl_status.Text);

        // A new value takes the count to zero, and the lock runs exactly once.
        second.Text = "10";

        Assert.Equal(new[] { "LockWorkStation" }, File.ReadAllLines(log));
        Assert.Equal("NotRuning", main.lbl_status.Text);
        Assert.True(alarm.IsDisposed);
        Assert.True(main.Visible);
    }
}
