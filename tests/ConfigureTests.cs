/*
 * Checks DemoForm's options dialog, about box and help links. Each test hands lambdas that read or
 * edit a form and click one of its buttons to a helper, triggers a DemoForm handler by its name,
 * and then asserts on what those lambdas saw or on the state left afterwards. The options tests
 * compare the STAT test folder that CMECGInterface reports and the options.xml file under the
 * user's documents folder, so they depend on files outside the test itself.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using TestApp;
using Xunit;

public class ConfigureTests
{
    /// <summary>
    /// Matches the caption exactly, so both browse tests depend on the text being Browse... with
    /// its three dots.
    /// </summary>
    static bool HasBrowse(Form options)
    {
        return Ui.Find<Button>(options).Any(b => b.Text == "Browse...");
    }

    [Fact]
    public void ConfigureOkKeepsTheStatTestFolderAcrossARestart()
    {
        string folder = Ui.Folder();
        // browse starts false and is only set inside the lambda, so a dialog that never appears
        // makes the assertion after the using block fail.
        bool browse = false;
        using (DemoForm form = new DemoForm())
        {
            Ui.Answer(f => { browse = HasBrowse(f); Ui.Find<TextBox>(f)[0].Text = folder; Ui.Click(f, "OK"); });
            Ui.Run(form, "btnECGOptions_Click");
        }
        Assert.True(browse);
        // A fresh DemoForm is expected to report the folder typed into the first instance's dialog
        // before OK was clicked.
        using (DemoForm form = new DemoForm())
            Assert.Equal(folder, Ui.Intf(form).GetStatTestPath());
    }

    [Fact]
    public void ConfigureCancelKeepsTheOptions()
    {
        string options = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\CardioView\\options.xml";
        using (DemoForm form = new DemoForm())
        {
            // The options file and the folder are captured before the dialog so both can be
            // compared after Cancel; File.ReadAllText throws if options.xml does not exist yet, so
            // this test needs a save to have happened earlier.
            string saved = File.ReadAllText(options), folder = Ui.Intf(form).GetStatTestPath();
            Ui.Answer(f => { Ui.Find<TextBox>(f)[0].Text = Ui.Folder(); Ui.Click(f, "Cancel"); });
            Ui.Run(form, "btnECGOptions_Click");
            Assert.Equal(folder, Ui.Intf(form).GetStatTestPath());
            Assert.Equal(saved, File.ReadAllText(options));
        }
    }

    [Fact]
    public void OptionsWithNoBrowseHaveNoBrowseButton()
    {
        // browse starts true, so the test passes only if the lambda ran and found no Browse
        // button.
        bool browse = true;
        using (DemoForm form = new DemoForm())
        {
            Ui.Answer(f => { browse = HasBrowse(f); Ui.Click(f, "Cancel"); });
            Ui.Run(form, "optionsNoBrowse_Click");
        }
        Assert.False(browse);
    }

    [Fact]
    public void AboutShowsTheProgramsNameAndVersion()
    {
        string message = null;
        using (DemoForm form = new DemoForm())
        {
            Ui.Answer(f => { message = Ui.Message(f); Ui.Click(f, "OK"); });
            Ui.Run(form, "labelAboutBox_LinkClicked");
        }
        // Only the start of the message is matched: the name, the word version and at least a
        // major and minor number, so any further build numbers still pass.
        Assert.Matches(@"^CardioView version \d+\.\d+", message);
    }

    [Fact]
    public void HelpLinksWithoutTheInstallFolderSayNotFound()
    {
        string manual = null, guide = null;
        using (DemoForm form = new DemoForm())
        {
            Ui.Answer(f => { manual = Ui.Message(f); Ui.Click(f, "OK"); });
            Ui.Run(form, "labelHelpManual_LinkClicked");
            Ui.Answer(f => { guide = Ui.Message(f); Ui.Click(f, "OK"); });
            Ui.Run(form, "labelPhysicianGuide_LinkClicked");
        }
        Assert.Equal("Help Manual not found", manual);
        Assert.Equal("Physician guide not found", guide);
    }
}
