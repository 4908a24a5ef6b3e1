/*
 * Exercises the review and STAT-test flows of the demo window through the Ui helpers. Each test
 * makes a recording with the device interface and queues answers for the dialogs a handler will
 * open. It then invokes a private click handler by reflection and checks the open windows, the
 * review count, the registry and the files on disk. Answer has to be queued before Run, because
 * the answers are given from inside the modal loops that Run enters.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ECG;
using Microsoft.Win32;
using TestApp;
using Xunit;

public class ReviewTests : IDisposable
{
    public void Dispose()
    {
        // ToList copies the collection first, because closing a form removes it from
        // Application.OpenForms while the loop would still be enumerating it.
        foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
            f.Close();
    }

    // a recording of the sample device, as RECEIVE FILE writes it
    static string Recording(string name)
    {
        // Points ECG_DEVICE at ecg-device.txt next to the test assembly before the interface
        // receives a file.
        Environment.SetEnvironmentVariable("ECG_DEVICE", Ui.Device);
        // Ui.Folder creates a fresh temp folder on each call, so recordings from different tests
        // never share a path.
        string file = Ui.Folder() + "/" + name;
        new CMECGInterface { m_firstName = "Ann", m_lastName = "Doe", m_yob = 1969, m_mob = 7, m_dob = 21 }.ReceiveBiologFile(file);
        return file;
    }

    static Form Window(string title)
    {
        // Single throws when no window, or more than one, has this title, so each lookup also
        // checks that exactly one such window is open.
        return Application.OpenForms.Cast<Form>().Single(f => f.Text == title);
    }

    [Fact]
    public void ReviewOpensTheChosenRecordingAndRemembersItsFolder()
    {
        string file = Recording("a.scp");
        using (DemoForm form = new DemoForm())
        {
            Ui.Answer(f => Ui.Choose(f, file));
            Ui.Run(form, "btnReviewECG_Click");
            // The expected title is the recording's file name followed by " - Not confirmed".
            Assert.True(Window("a.scp - Not confirmed").Visible);
            Assert.Equal(1, Ui.Intf(form).GetNumberOfReviewWindows());
            Assert.Equal(Path.GetDirectoryName(file), Registry.GetValue("HKEY_CURRENT_USER\\SOFTWARE\\CARDIOVIEW", "LastPath", ""));
        }
    }

    [Fact]
    public void AThirdReviewIsRefused()
    {
        string file = Recording("b.scp"), message = null;
        using (DemoForm form = new DemoForm())
        {
            // The two reviews are opened directly through the interface, so the click handler
            // below makes the third request.
            Ui.Intf(form).Review(file);
            Ui.Intf(form).Review(file);
            // The only window answered is the refusal box; its text is read before OK closes it.
            Ui.Answer(f => { message = Ui.Message(f); Ui.Click(f, "OK"); });
            Ui.Run(form, "btnReviewECG_Click");
            Assert.StartsWith("Only two review windows can be open.", message);
            Assert.Equal(2, Ui.Intf(form).GetNumberOfReviewWindows());
        }
    }

    [Fact]
    public void ARecordingOnTheCommandLineOpensInOneModalReview()
    {
        string file = Recording("c.scp"), title = null;
        Ui.Answer(f => { title = f.Text; f.Close(); });
        // The type is reached by name through reflection, with the file as its constructor
        // argument. The call returns only after the modal review closes, which is why the answer
        // records the title and then closes the window.
        Activator.CreateInstance(typeof(DemoForm).Assembly.GetType("TestApp.ReviewClickedECG"), file);
        Assert.Equal("c.scp - Not confirmed", title);
    }

    [Fact]
    public void ReviewWithNoFolderAccessSavesConfirmedWritesThePdfAndCloses()
    {
        string file = Recording("d.scp");
        using (DemoForm form = new DemoForm())
        {
            Ui.Answer(f => Ui.Choose(f, file));
            Ui.Run(form, "reviewNoFolderAccess_Click");
            Form review = Window("d.scp - Not confirmed");
            // Every entry under the review window's first menu must be disabled.
            Assert.All(((ToolStripMenuItem)review.MainMenuStrip.Items[0]).DropDownItems.Cast<ToolStripItem>(), item => Assert.False(item.Enabled));
            Ui.Click(review, "Save and Generate PDF");
            Assert.Equal(1, Ui.Intf(form).GetConfirmedStatus(file));
            Assert.True(File.Exists(Path.ChangeExtension(file, ".pdf")));
            Assert.Equal(0, Ui.Intf(form).GetNumberOfReviewWindows());
        }
    }

    [Fact]
    public void PrintToFileAfterAStatTestWritesAPdfThatRenders()
    {
        Environment.SetEnvironmentVariable("ECG_DEVICE", Ui.Device);
        using (DemoForm form = new DemoForm())
        {
            string folder = Ui.Intf(form).GetStatTestPath();
            // Empties the STAT folder so that the Single below can only find the PDF written by
            // this run.
            Array.ForEach(Directory.GetFiles(folder), File.Delete);
            Ui.Answer(f => Ui.Click(f, "Print to File"));
            Ui.Run(form, "btnRunECG_Click");
            string pdf = Directory.GetFiles(folder, "*.pdf").Single().Replace('\\', '/');
            // pdftoppm renders the PDF to PNG at 20 dpi and uses the PDF path as the output
            // prefix, so page one becomes pdf + "-1.png".
            Process render = Process.Start(new ProcessStartInfo("pdftoppm", "-png -r 20 \"" + pdf + "\" \"" + pdf + "\"") { UseShellExecute = false, RedirectStandardError = true });
            // Standard error is read to the end before WaitForExit, so a full pipe cannot block
            // the child process while the test waits on it.
            string errors = render.StandardError.ReadToEnd();
            render.WaitForExit();
            Assert.Equal("", errors);
            Assert.True(File.Exists(pdf + "-1.png"));
        }
    }
}
