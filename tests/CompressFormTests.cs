/*
 * xUnit tests that drive CompressForm through the Ui helpers. Each test makes an input PDF with
 * gs, fills the form's boxes, clicks a button inside Ui.Run's message loop, and checks the dialog
 * messages, the label, the bar and the output file. Dialog answers are strings used in order, and
 * a message box gets OK once they run out. Every temporary file is named "fpc-" plus a name in the
 * temp folder, so tests that reuse a name overwrite earlier runs.
 */
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using freepdfcompressor;
using Xunit;

public class CompressFormTests
{
    static string Fresh(string name)
    {
        // File.Delete does nothing for an absent file, so the returned path is always free, and
        // existence checks can't pass on leftovers from an earlier run.
        var path = Path.Combine(Path.GetTempPath(), "fpc-" + name);
        File.Delete(path);
        return path;
    }

    static CompressForm Open(string pdf, string output)
    {
        var form = new CompressForm();
        // Filling the boxes directly skips the browse dialogs, and the form is not shown until
        // Ui.Run.
        Ui.Get<TextBox>(form, "pdfTextBox").Text = pdf;
        Ui.Get<TextBox>(form, "outputTextBox").Text = output;
        return form;
    }

    static List<string> Compress(CompressForm form, params string[] answers)
    {
        // The click happens only after the window is shown, and the result holds each message box
        // as "Title: text".
        return Ui.Run(form, () => Ui.Click(form, "compressButton"), answers);
    }

    static List<string> Compress(string pdf, string output, params string[] answers)
    {
        return Compress(Open(pdf, output), answers);
    }

    [Fact]
    public void Program_opens_the_window_with_its_icon_and_the_screen_preset()
    {
        CompressForm shown = null;
        bool screen = false;
        // Invoking the entry point runs Main's own Application.Run inside Ui.Loop, so the first
        // tick sees the real window. The values are read before Close because closing ends Main.
        Ui.Loop(() => typeof(CompressForm).Assembly.EntryPoint.Invoke(null, null), f =>
        {
            shown = f;
            screen = Ui.Get<RadioButton>(f, "screenRadioButton").Checked;
            f.Close();
        });
        Assert.Equal("Free PDF Compressor", shown.Text);
        // A new Form carries the default icon, so a different instance shows the window set its
        // own.
        Assert.NotSame(new Form().Icon, shown.Icon);
        Assert.True(screen);
    }

    [Fact]
    public void Browse_fills_the_pdf_box_and_proposes_the_output_beside_it()
    {
        var pdf = Ui.MakePdf("browse", 1);
        var form = new CompressForm();
        var pdfBox = Ui.Get<TextBox>(form, "pdfTextBox");
        var outputBox = Ui.Get<TextBox>(form, "outputTextBox");
        // The path is typed into the open dialog's file name box.
        Ui.Run(form, () => Ui.Click(form, "pdfButton"), pdf);
        Assert.Equal(pdf, pdfBox.Text);
        // The input "fpc-browse.pdf" yields "fpc-browse.compressed.pdf" in the same folder.
        Assert.Equal(Path.Combine(Path.GetTempPath(), "fpc-browse.compressed.pdf"), outputBox.Text);
    }

    [Fact]
    public void Save_as_puts_the_chosen_name_in_the_output_box()
    {
        var output = Fresh("chosen.pdf");
        var form = new CompressForm();
        var outputBox = Ui.Get<TextBox>(form, "outputTextBox");
        Ui.Run(form, () => Ui.Click(form, "outputButton"), output);
        Assert.Equal(output, outputBox.Text);
    }

    [Fact]
    public void Compress_writes_the_output_while_the_bar_follows_the_pages()
    {
        var output = Fresh("pages-out.pdf");
        var form = Open(Ui.MakePdf("pages", 4), output);
        var label = Ui.Get<Label>(form, "progressLabel");
        var bar = Ui.Get<ProgressBar>(form, "progressBar");
        var said = Compress(form);
        Assert.Contains("Information: The compressed PDF file has been successfully created.", said);
        Assert.Equal("Done", label.Text);
        // Four pages give Maximum 4 and a final Value of 4, so the bar advances once per page.
        Assert.Equal(4, bar.Maximum);
        Assert.Equal(4, bar.Value);
        Assert.True(File.Exists(output));
    }

    [Fact]
    public void The_chosen_preset_reaches_ghostscript()
    {
        // The image pages matter because 600 pixels over 144 points is 300 dpi, which presets can
        // downsample differently. Plain text pages may not differ in size.
        var pdf = Ui.MakePdf("image", 2, true);
        var sizes = new Dictionary<string, long>();
        foreach (var preset in new[] { "screen", "prepress" })
        {
            var output = Fresh(preset + ".pdf");
            var form = Open(pdf, output);
            Ui.Get<RadioButton>(form, preset + "RadioButton").Checked = true;
            Compress(form);
            sizes[preset] = new FileInfo(output).Length;
        }
        Assert.True(sizes["screen"] < sizes["prepress"]);
    }

    [Fact]
    public void Compress_refuses_an_empty_or_missing_pdf_and_an_empty_output()
    {
        var pdf = Ui.MakePdf("checks", 1);
        // A single space counts as empty, and each case yields exactly one message, so no
        // conversion starts.
        Assert.Equal(new[] { "Information: Please select a PDF file." }, Compress(" ", Fresh("checks-out.pdf")));
        Assert.Equal(new[] { "Information: PDF file does not exists." }, Compress(Fresh("missing.pdf"), Fresh("checks-out.pdf")));
        Assert.Equal(new[] { "Information: Please input a output file." }, Compress(pdf, " "));
    }

    [Fact]
    public void An_existing_output_is_replaced_only_when_answered_yes()
    {
        var pdf = Ui.MakePdf("exists", 1);
        var output = Fresh("exists-out.pdf");
        File.WriteAllText(output, "old");
        const string question = "Question: The output file already exists, do you sure to overwrite it?";
        // Answering No shows only the question and leaves the old file untouched.
        Assert.Equal(new[] { question }, Compress(pdf, output, "No"));
        Assert.Equal("old", File.ReadAllText(output));
        Assert.Contains("Information: The compressed PDF file has been successfully created.", Compress(pdf, output, "Yes"));
        // After Yes, the file starts with a PDF header instead of "old".
        Assert.StartsWith("%PDF", File.ReadAllText(output));
    }

    [Fact]
    public void A_missing_ghostscript_ends_in_error_with_no_output()
    {
        var output = Fresh("nogs-out.pdf");
        var form = Open(Ui.MakePdf("nogs", 1), output);
        var label = Ui.Get<Label>(form, "progressLabel");
        // Renaming the executable makes the launch fail. The finally block puts it back for later
        // tests, which do not run in parallel.
        File.Move(Ui.Gs, Ui.Gs + ".off");
        try
        {
            Assert.Equal(new[] { "Error: Cound not convert this PDF file." }, Compress(form));
        }
        finally
        {
            File.Move(Ui.Gs + ".off", Ui.Gs);
        }
        Assert.Equal("Error", label.Text);
        Assert.False(File.Exists(output));
    }

    /// <summary>Compresses a long PDF and, once the bar moves, hands the window to interrupt; Ghostscript must be killed.</summary>
    static List<string> Interrupt(string name, System.Action<CompressForm> interrupt, out Label label)
    {
        var output = Fresh(name + "-out.pdf");
        // With 1000 pages, gs is still running when the bar first moves.
        var form = Open(Ui.MakePdf("long", 1000), output);
        var bar = Ui.Get<ProgressBar>(form, "progressBar");
        label = Ui.Get<Label>(form, "progressLabel");
        Process gs = null;
        var said = Ui.Run(form, () => Ui.Click(form, "compressButton"), f =>
        {
            // onTick fires every 50 ms, so the gs check makes the interrupt run only once.
            if (gs == null && bar.Value > 0)
            {
                // The test takes its own handle before interrupting, since Stop closes the form's
                // handle.
                gs = Ui.Ghostscript(f);
                interrupt(f);
            }
        });
        Assert.True(gs.WaitForExit(5000));
        Assert.Equal(128 + 9, gs.ExitCode); // killed: SIGKILL
        // A value below 1000 shows the run ended early.
        Assert.True(bar.Value < 1000);
        Assert.False(File.Exists(output));
        return said;
    }

    [Fact]
    public void Stop_kills_ghostscript_and_removes_the_partial_output()
    {
        Label label;
        var said = Interrupt("stop", f => Ui.Click(f, "stopButton"), out label);
        Assert.Equal(new[] { "Information: Stop to convert this PDF file." }, said);
        Assert.Equal("Stopped", label.Text);
    }

    [Fact]
    public void Closing_the_window_kills_a_running_ghostscript()
    {
        // Interrupt's assertions do all the checking, and the messages and label are ignored here.
        Interrupt("close", f => f.Close(), out _);
    }
}
