/*
 * Exercises the tray program and its form: one test launches the built executable under mono and
 * expects it to stay running, and the others drive the text box to check the preview label,
 * conversion on space, and how the form hides.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using TeluguLipiTray;
using Xunit;

public class FormTests
{
    /// <summary>
    /// OnKeyUp is protected, so reflection calls it to raise the control's KeyUp handlers as a
    /// released key would.
    /// </summary>
    private static void keyUp(Control control, Keys key)
    {
        typeof(Control).GetMethod("OnKeyUp", BindingFlags.Instance | BindingFlags.NonPublic)
            .Invoke(control, new object[] { new KeyEventArgs(key) });
    }

    [Fact]
    public void ProgramStartsAndKeepsRunning()
    {
        // Run from the test folder, beside its config and packages; xunit shadow-copies the assembly.
        Process program = Process.Start("mono", "\"" + Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "TeluguLipiTray.exe") + "\"");
        // Passes only if the process is still alive after four seconds, and it is then killed so
        // it does not outlive the test.
        bool exited = program.WaitForExit(4000);
        if (!exited) program.Kill();
        Assert.False(exited);
    }

    [Fact]
    public void PreviewsTheWordAndConvertsTheWholeTextOnSpace()
    {
        using (teluguForm form = new teluguForm())
        {
            TextBox text = (TextBox)form.Controls["tbTelugu"];
            Control preview = form.Controls["lblTelugu"];
            // Mono raises TextChanged before AppendText moves the caret, so the word's end comes in a
            // second append, with the caret in the word, as in typing.
            text.AppendText("తెలుగు n");
            text.AppendText("Enu");
            Assert.Equal("నేను", preview.Text);
            text.AppendText(" ");
            // Space is sent as a key-up after the text already holds it; the whole text, including
            // Telugu already converted, is converted and the caret moves to its end.
            keyUp(text, Keys.Space);
            Assert.Equal("తెలుగు నేను ", text.Text);
            Assert.Equal(text.Text.Length, text.SelectionStart);
            string shown = preview.Text;
            text.Text = "";
            Assert.Equal(shown, preview.Text);
        }
    }

    [Fact]
    public void EscapeTheXButtonAndClosingHideTheFormAndKeepTheText()
    {
        using (teluguForm form = new teluguForm())
        {
            TextBox text = (TextBox)form.Controls["tbTelugu"];
            form.Show();
            text.AppendText("nEnu");
            keyUp(text, Keys.Escape);
            Assert.False(form.Visible);
            form.Show();
            ((Button)form.Controls["btnHide"]).PerformClick();
            Assert.False(form.Visible);
            form.Show();
            form.Close();
            // Close hides the form rather than disposing it, so the same form can be shown again
            // with its text.
            Assert.False(form.IsDisposed);
            Assert.False(form.Visible);
            form.Show();
            Assert.Equal("nEnu", text.Text);
        }
    }
}
