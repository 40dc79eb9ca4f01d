/*
 * Runs every test's form work on one long-lived STA thread that is fed through a queue. A timer on
 * that thread answers message boxes and save dialogs and records what they said. Run queues the
 * body, waits for it, disposes all open forms and rethrows any exception on the test thread.
 * Start, Click and Handle operate the program's forms through private fields and methods found by
 * reflection, ClearSettings empties the exe config, and WasShown searches the recorded boxes.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Configuration;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using GraspNETSaleBillCopyTool;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Drives the program's forms on a thread of their own and answers its message boxes.</summary>
static class UI
{
    /// <summary>Texts of the message boxes shown, "caption|text".</summary>
    public static readonly List<string> Shown = new List<string>();
    /// <summary>The button each message box gets; by default its first.</summary>
    public static Func<string, DialogResult?> Answer = text => null;
    /// <summary>The file a save dialog is given.</summary>
    public static string SaveAs;

    /// <summary>The checkout: the folder that holds src/.</summary>
    public static readonly string Root = FindRoot(AppDomain.CurrentDomain.BaseDirectory);

    /// <summary>
    /// Climbs from the test output folder until a folder holds src. Trimming the trailing slash
    /// makes GetDirectoryName go up one level. If no ancestor has src, the path eventually becomes
    /// null and Path.Combine throws.
    /// </summary>
    static string FindRoot(string dir) => System.IO.Directory.Exists(System.IO.Path.Combine(dir, "src")) ? dir.TrimEnd('/') : FindRoot(System.IO.Path.GetDirectoryName(dir.TrimEnd('/')));

    /// <summary>
    /// Four arguments are what the program needs to start without its exit box. StartTests passes
    /// fewer to reach that box.
    /// </summary>
    public static readonly string[] TestArgs = { "GraspNETSaleBillCopyTool", "操作员", "-", "true" };

    // Mono posts every WinForms synchronization context's work to the thread that made the first one,
    // so all tests drive the forms on one thread that lives as long as the test run.
    static readonly BlockingCollection<Action> work = new BlockingCollection<Action>();

    static UI()
    {
        // The loop blocks for work and runs each action in queue order. As a background thread, it
        // ends with the process.
        var thread = new Thread(() => { foreach (Action next in work.GetConsumingEnumerable()) next(); }) { IsBackground = true };
        thread.SetApartmentState(ApartmentState.STA);
        thread.Start();
    }

    public static void Run(Action body)
    {
        Exception error = null;
        var done = new ManualResetEventSlim();
        // Shared answer state is reset before queuing so one test's Answer or SaveAs cannot reach
        // the next. This relies on the assembly attribute that turns off parallel tests.
        Shown.Clear();
        Answer = text => null;
        SaveAs = null;
        work.Add(() =>
        {
            // A WinForms timer ticks on this thread inside DoEvents and modal loops, so a box
            // shown modally is answered while the body waits in it.
            var timer = new System.Windows.Forms.Timer { Interval = 50 };
            timer.Tick += (s, e) => AnswerMessageBoxes();
            timer.Start();
            try { body(); }
            catch (Exception e) { error = e; }
            finally
            {
                timer.Dispose();
                // Every open form is disposed so the next test starts with none. The list is
                // copied first because disposing changes OpenForms.
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList()) f.Dispose();
                done.Set();
            }
        });
        // The 90-second limit keeps a hung modal loop from stalling the test forever.
        if (!done.Wait(TimeSpan.FromSeconds(90))) throw new TimeoutException("the forms did not finish");
        // Capture keeps the original stack trace when the exception is rethrown on the test
        // thread.
        if (error != null) ExceptionDispatchInfo.Capture(error).Throw();
    }

    /// <summary>
    /// The timer keeps ticking while a box closes after its BeginInvoke, so this set stops the same
    /// box from being answered or recorded twice.
    /// </summary>
    static readonly HashSet<Form> answered = new HashSet<Form>();

    static void AnswerMessageBoxes()
    {
        foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm" && f.Visible).ToList())
        {
            lock (answered) if (!answered.Add(box)) continue;
            string text = box.Text + "|" + Get<string>(box, "msgbox_text");
            lock (Shown) Shown.Add(text);
            // With no Answer set, a YesNo box gets Yes and any other box gets OK.
            DialogResult result = Answer(text) ?? (Get<MessageBoxButtons>(box, "msgbox_buttons") == MessageBoxButtons.YesNo ? DialogResult.Yes : DialogResult.OK);
            // Setting DialogResult through BeginInvoke closes the modal box after this tick
            // returns.
            box.BeginInvoke((Action)(() => box.DialogResult = result));
        }
        // Save dialogs are answered only when a test has set SaveAs. The path goes into the
        // file-name box, and the dialog's own save-button handler is then invoked.
        foreach (Form dialog in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "DialogForm" && f.Visible && SaveAs != null).ToList())
        {
            lock (answered) if (!answered.Add(dialog)) continue;
            var owner = Get<FileDialog>(dialog, "owner");
            Get<ComboBox>(owner, "fileNameComboBox").Text = SaveAs;
            MethodInfo save = typeof(FileDialog).GetMethod("OnClickOpenSaveButton", BindingFlags.NonPublic | BindingFlags.Instance);
            dialog.BeginInvoke((Action)(() => save.Invoke(owner, new object[] { null, EventArgs.Empty })));
        }
    }

    /// <summary>The program as Program.Main starts it in function-test mode.</summary>
    public static APPMainForm Start()
    {
        var main = new APPMainForm(TestArgs);
        main.Show();
        // DoEvents lets load-time work, such as a start-up message box, run before the test
        // inspects the form.
        Application.DoEvents();
        return main;
    }

    /// <summary>The exe's settings as a new install has them: every value empty.</summary>
    public static void ClearSettings()
    {
        Configuration cfa = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
        cfa.AppSettings.Settings.Clear();
        // Keys get "" rather than being left out, so reading them returns "" instead of null.
        foreach (string key in new[] { "ConnStr", "Server", "Portal", "SQL_User", "SQL_PWD", "ZTNumber" }) cfa.AppSettings.Settings.Add(key, "");
        cfa.Save();
        ConfigurationManager.RefreshSection("appSettings");
        ReadData.ConfigHelper.RefreshAppSettings();
    }

    public static T Get<T>(object owner, string field)
    {
        // Walks the base types because GetField does not return private fields declared on a base
        // class.
        for (Type t = owner.GetType(); t != null; t = t.BaseType)
        {
            FieldInfo f = t.GetField(field, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance);
            if (f != null) return (T)f.GetValue(owner);
        }
        throw new MissingFieldException(owner.GetType().Name, field);
    }

    public static void Click(object owner, string control)
    {
        object c = Get<object>(owner, control);
        if (c is ToolStripItem item) item.PerformClick();
        else ((Button)c).PerformClick();
        // DoEvents lets work posted by the click run before the test checks the result.
        Application.DoEvents();
    }

    /// <summary>An event handler of the form, as its control raises it.</summary>
    public static void Handle(object owner, string handler, object sender, EventArgs args = null)
    {
        // Only non-public instance methods are searched. A null args becomes EventArgs.Empty, as a
        // plain click passes it.
        owner.GetType().GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(owner, new[] { sender, args ?? EventArgs.Empty });
        Application.DoEvents();
    }

    public static void WaitFor(Func<bool> done, int seconds = 30)
    {
        DateTime end = DateTime.Now.AddSeconds(seconds);
        // Pumps messages between checks so form work keeps going. It must be called from a Run
        // body, on the form thread.
        while (!done())
        {
            if (DateTime.Now > end) throw new TimeoutException("condition not met");
            Application.DoEvents();
            Thread.Sleep(20);
        }
    }

    public static bool WasShown(string part)
    {
        // This is a substring match over "caption|text", so a part can target the caption, the
        // text or the bar between them.
        lock (Shown) return Shown.Any(s => s.Contains(part));
    }
}
