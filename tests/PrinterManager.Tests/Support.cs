using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Test helpers: the driver stand-in's data, private members, modal windows.</summary>
internal static class Support
{
    /// <summary>
    /// Private and static members too, so tests can reach the forms' fields and handlers.
    /// </summary>
    private const BindingFlags Members = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;
    private static readonly string SystemPath = Environment.GetEnvironmentVariable("PATH");

    public static string RepositoryRoot()
    {
        string dir = AppDomain.CurrentDomain.BaseDirectory;
        // Walks up from the test binaries to the folder holding stubs. TrimEnd makes a trailing
        // slash still drop a level.
        while (!Directory.Exists(Path.Combine(dir, "stubs")))
            dir = Path.GetDirectoryName(dir.TrimEnd('/'));
        return dir;
    }

    /// <summary>Points the driver stand-in at a fresh copy of stubs/ (data and helpers, on PATH); returns the data folder.</summary>
    public static string FreshDriverData()
    {
        // Every call gets its own new folder, so no test sees another's writes. The folders are
        // not removed.
        string target = Path.Combine(Path.GetTempPath(), "pm-test-" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(target);
        string stubs = Path.Combine(RepositoryRoot(), "stubs");
        Process.Start("cp", "-r \"" + stubs + "/data\" \"" + stubs + "/helpers\" \"" + target + "\"").WaitForExit();
        foreach (string folder in new[] { "tiff", "ocr", "debug", "logs" })
            Directory.CreateDirectory(Path.Combine("/tmp/pm-out", folder));
        File.WriteAllText("/tmp/pm-out/sharepoint.log", string.Empty);
        string data = Path.Combine(target, "data");
        Environment.SetEnvironmentVariable("PM_DRIVER_DATA", data);
        // SystemPath is read once at load, so repeated calls replace the helpers entry instead of
        // stacking them on PATH.
        Environment.SetEnvironmentVariable("PATH", Path.Combine(target, "helpers") + ":" + SystemPath);
        return data;
    }

    /// <summary>A value of the printer's settings file in the driver stand-in's data.</summary>
    public static string Setting(string data, string printer, string key)
    {
        foreach (string line in File.ReadAllLines(Path.Combine(data, "printers", printer, "settings.txt")))
            if (line.StartsWith(key + "="))
                return line.Substring(key.Length + 1);
        return null;
    }

    public static T Get<T>(object owner, string name)
    {
        // A wrong field name leaves GetField null and throws here.
        return (T)owner.GetType().GetField(name, Members).GetValue(owner);
    }

    public static object Call(object owner, string name, params object[] args)
    {
        return owner.GetType().GetMethod(name, Members).Invoke(owner, args);
    }

    public static object CallStatic(string type, string name, params object[] args)
    {
        return typeof(SettingsForm).Assembly.GetType(type).GetMethod(name, Members).Invoke(null, args);
    }

    /// <summary>A shown main window, loaded with the driver's printers.</summary>
    public static SettingsForm OpenSettingsForm()
    {
        SettingsForm form = new SettingsForm();
        form.Show();
        // Lets pending messages run before the test touches pages.
        Application.DoEvents();
        return form;
    }

    public static T Page<T>(SettingsForm form) where T : UserControl
    {
        return Get<UserControl[]>(form, "pages").OfType<T>().Single();
    }

    /// <summary>Picks a page in the sidebar, as a click on its item does.</summary>
    public static void ClickSidebarItem(SettingsForm form, int index)
    {
        // Sidebar items are taken as 40 px tall, clicked at their middle: index 5 gives y = 220.
        Call(Get<Sidebar>(form, "sidebar"), "OnMouseClick", new MouseEventArgs(MouseButtons.Left, 1, 60, index * 40 + 20, 0));
    }

    public static void Click(object owner, string button)
    {
        Get<Button>(owner, button).PerformClick();
    }

    /// <summary>Answers a modal window with a result.</summary>
    public static Action<Form> Reply(DialogResult result)
    {
        return form => form.DialogResult = result;
    }

    /// <summary>Answers a modal window by running steps on it once its loop runs.</summary>
    public static Action<Form> Later(Action<Form> steps)
    {
        // BeginInvoke posts the steps to the window's message queue, so they run inside its modal
        // loop, not in the timer tick.
        return form => form.BeginInvoke(new Action(() => steps(form)));
    }

    /// <summary>Runs action; hands each modal window it opens to the next handler (else Cancel); returns their texts.</summary>
    public static List<string> Modal(Action action, params Action<Form>[] handlers)
    {
        List<string> texts = new List<string>();
        Queue<Action<Form>> queue = new Queue<Action<Form>>(handlers);
        // Windows already open before the action are never answered.
        HashSet<Form> seen = new HashSet<Form>(Application.OpenForms.Cast<Form>());
        // A Windows Forms timer ticks on the UI thread. The modal window's own loop keeps it
        // ticking while action is blocked showing that window.
        Timer timer = new Timer();
        timer.Interval = 50;
        timer.Tick += delegate
        {
            foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
            {
                if (!form.Modal || seen.Contains(form))
                    continue;
                seen.Add(form);
                FieldInfo message = form.GetType().GetField("msgbox_text", Members);
                // Message boxes exposing msgbox_text give their message; other windows give their
                // title. Windows left without a handler are cancelled.
                texts.Add(message != null ? (string)message.GetValue(form) : form.Text);
                (queue.Count > 0 ? queue.Dequeue() : Reply(DialogResult.Cancel))(form);
            }
        };
        timer.Start();
        try
        {
            action();
        }
        finally
        {
            // Stopped in finally, so an action that throws cannot leave the timer answering later
            // windows.
            timer.Stop();
            timer.Dispose();
        }
        return texts;
    }
}
