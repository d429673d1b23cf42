using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Test helpers: the driver stand-in's data, private members, modal windows.</summary>
internal static class Support
{
    private const BindingFlags Members = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;

    public static string RepositoryRoot()
    {
        string dir = AppDomain.CurrentDomain.BaseDirectory;
        while (!Directory.Exists(Path.Combine(dir, "stubs")))
            dir = Path.GetDirectoryName(dir.TrimEnd('/'));
        return dir;
    }

    /// <summary>Points the driver stand-in at a fresh copy of the sample data; returns its folder.</summary>
    public static string FreshDriverData()
    {
        string target = Path.Combine(Path.GetTempPath(), "pm-test-" + Guid.NewGuid().ToString("N"));
        Copy(Path.Combine(RepositoryRoot(), "stubs", "data"), target);
        Environment.SetEnvironmentVariable("PM_DRIVER_DATA", target);
        return target;
    }

    private static void Copy(string source, string target)
    {
        Directory.CreateDirectory(target);
        foreach (string file in Directory.GetFiles(source))
            File.Copy(file, Path.Combine(target, Path.GetFileName(file)));
        foreach (string dir in Directory.GetDirectories(source))
            Copy(dir, Path.Combine(target, Path.GetFileName(dir)));
    }

    public static T Get<T>(object owner, string name)
    {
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
        Application.DoEvents();
        return form;
    }

    /// <summary>Runs action; answers each modal window it opens with the next result; returns their texts.</summary>
    public static List<string> Answer(Action action, params DialogResult[] answers)
    {
        List<string> texts = new List<string>();
        Queue<DialogResult> queue = new Queue<DialogResult>(answers);
        HashSet<Form> seen = new HashSet<Form>(Application.OpenForms.Cast<Form>());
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
                texts.Add(message != null ? (string)message.GetValue(form) : form.Text);
                form.DialogResult = queue.Count > 0 ? queue.Dequeue() : DialogResult.Cancel;
            }
        };
        timer.Start();
        try
        {
            action();
        }
        finally
        {
            timer.Stop();
            timer.Dispose();
        }
        return texts;
    }
}
