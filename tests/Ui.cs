using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using freepdfcompressor;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Drives the window as a user would: runs a message loop and, on a timer, answers the dialogs
/// that open in it. A file dialog takes the next answer as its file name, a message box clicks
/// the button that the next answer names (OK when none is left).
/// </summary>
static class Ui
{
    /// <summary>Ghostscript's stand-in goes beside the test host, the program's folder in a test.</summary>
    public static readonly string Gs = Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "gswin32c.exe");

    static Ui()
    {
        File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "gswin32c.exe"), Gs, true);
    }

    public static T Get<T>(Form form, string name) where T : Control
    {
        return (T)form.Controls.Find(name, true)[0];
    }

    public static void Click(Form form, string button)
    {
        Get<Button>(form, button).PerformClick();
    }

    /// <summary>A handle of the test's own on the window's running Ghostscript, which Stop closes in the window.</summary>
    public static Process Ghostscript(CompressForm form)
    {
        var gs = (Process)typeof(CompressForm).GetField("exeProcess", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
        return Process.GetProcessById(gs.Id);
    }

    /// <summary>Runs the loop; each tick also hands the open main window to onTick. Returns the messages shown.</summary>
    public static List<string> Loop(Action run, Action<CompressForm> onTick, params string[] answers)
    {
        var said = new List<string>();
        var queue = new Queue<string>(answers);
        var answered = new HashSet<Form>();
        var timer = new Timer { Interval = 50 };
        timer.Tick += (s, e) =>
        {
            foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
            {
                if (f is CompressForm)
                {
                    if (!f.IsDisposed) onTick((CompressForm)f);
                    continue;
                }
                if (!answered.Add(f)) continue;
                var answer = queue.Count > 0 ? queue.Dequeue() : "OK";
                var buttons = f.Controls.OfType<Button>().ToList();
                var text = f.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
                if (text != null)
                {
                    said.Add(f.Text + ": " + text.GetValue(f));
                    f.BeginInvoke((Action)buttons.First(b => b.Text == answer).PerformClick);
                }
                else
                {
                    f.Controls.OfType<ComboBox>().First(c => c.Text == "").Text = answer;
                    f.BeginInvoke((Action)buttons.First(b => b.Text == "Open" || b.Text == "Save").PerformClick);
                }
            }
        };
        timer.Start();
        try { run(); } finally { timer.Dispose(); }
        return said;
    }

    /// <summary>Shows a new window, runs the job in it once it is shown, then closes it.</summary>
    public static List<string> Run(CompressForm form, Action job, Action<CompressForm> onTick, params string[] answers)
    {
        var context = new ApplicationContext(form);
        form.Shown += (s, e) => form.BeginInvoke((Action)(() =>
        {
            job();
            if (!form.IsDisposed)
            {
                form.Close();
                return;
            }
            // Under Mono a window closed inside the job's DoEvents leaves the loop running:
            // its quit went to the window that is gone.
            context.MainForm = null;
            Application.ExitThread();
        }));
        return Loop(() => Application.Run(context), onTick, answers);
    }

    public static List<string> Run(CompressForm form, Action job, params string[] answers)
    {
        return Run(form, job, f => { }, answers);
    }

    /// <summary>Makes a PDF with gs: numbered text pages, or pages that each hold a 300 dpi image.</summary>
    public static string MakePdf(string name, int pages, bool image = false)
    {
        var path = Path.Combine(Path.GetTempPath(), "fpc-" + name + ".pdf");
        var page = image
            ? "pop gsave 72 144 translate 144 144 scale 600 600 8 [600 0 0 -600 0 600] { s } false 3 colorimage grestore"
            : "72 720 moveto 10 string cvs show";
        var ps = "/Helvetica findfont 24 scalefont setfont /s 1800 string def 0 1 1799 { s exch rand -7 bitshift 255 and put } for "
            + "1 1 " + pages + " { " + page + " showpage } for";
        using (var gs = Process.Start(new ProcessStartInfo("gs", "-q -sDEVICE=pdfwrite -o \"" + path + "\" -c \"" + ps + "\"") { UseShellExecute = false }))
        {
            gs.WaitForExit();
        }
        Assert.True(File.Exists(path));
        return path;
    }
}
