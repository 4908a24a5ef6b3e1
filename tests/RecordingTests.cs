/*
 * Checks recording and the patient dialogs. The constructor points ECG_DEVICE at Ui.Device, which
 * Device.Read opens as its sample file, and Dispose closes every form still open, such as modeless
 * review windows, so none carries into the next test. The tests drive DemoForm handlers or
 * CMECGInterface calls and then load the written recordings with Recording.Load to check patient
 * fields and sample counts.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using ATL;
using ECG;
using TestApp;
using Xunit;

public class RecordingTests : IDisposable
{
    public RecordingTests()
    {
        Environment.SetEnvironmentVariable("ECG_DEVICE", Ui.Device);
    }

    public void Dispose()
    {
        // ToList copies OpenForms first, because closing a form removes it from that collection
        // while the loop is still running.
        foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
            f.Close();
    }

    [Fact]
    public void StatEcgSavesTheEnteredPatientAndBlanksOneNotEntered()
    {
        using (DemoForm form = new DemoForm())
        {
            CMECGInterface intf = Ui.Intf(form);
            // Empties the STAT test folder so that Single below finds just the recording made in
            // this run.
            Array.ForEach(Directory.GetFiles(intf.GetStatTestPath()), File.Delete);
            Ui.Answer(f => { Ui.Find<TextBox>(f)[0].Text = "Ann"; Ui.Click(f, "Save"); });
            Ui.Run(form, "btnRunECG_Click");
            Recording r = Recording.Load(Directory.GetFiles(intf.GetStatTestPath()).Single());
            Assert.Equal("Ann", r.FirstName);
            // 1000 samples is two seconds at the device's 500 a second; the count comes from the
            // file that ECG_DEVICE names.
            Assert.Equal(1000, r.Samples.Length);
            Assert.Equal("Ann", intf.m_firstName);

            Thread.Sleep(1000);
            Ui.Answer(f => Ui.Click(f, "Save"));
            Ui.Run(form, "btnRunECG_Click");
            // The second save must add a file beside the first rather than replace it, which the
            // count of two checks.
            Assert.Equal(2, Directory.GetFiles(intf.GetStatTestPath()).Length);

            Ui.Answer(f => Ui.Click(f, "Cancel"));
            Ui.Run(form, "btnRunECG_Click");
            // After Cancel the interface holds a blank first name and the current year of birth,
            // not the values from the first recording.
            Assert.Equal("", intf.m_firstName);
            Assert.Equal(DateTime.Now.Year, intf.m_yob);
        }
    }

    [Fact]
    public void NewTestRecordsThePatientIntoTheChosenFile()
    {
        string file = Ui.Folder() + "/new.scp";
        using (DemoForm form = new DemoForm())
        {
            // Three lambdas, in the order the handler's windows are expected: the patient dialog,
            // a file chooser given the target path, then the acquisition window, whose Save button
            // Windows.Acquire creates.
            Ui.Answer(f => { Ui.Find<TextBox>(f)[0].Text = "Ann"; Ui.Click(f, "OK"); }, f => Ui.Choose(f, file), f => Ui.Click(f, "Save"));
            Ui.Run(form, "btnNewTest_Click");
        }
        Recording r = Recording.Load(file);
        Assert.Equal("Ann", r.FirstName);
        // The year is never typed here, so 1969 must already be in the patient dialog that
        // DemoForm opens.
        Assert.Equal(1969, r.YearOfBirth);
        Assert.Equal(1000, r.Samples.Length);
    }

    [Fact]
    public void ReceiveFileWritesTheDevicesRecordingAndOpensItsReview()
    {
        string file = Ui.Folder() + "/received.scp";
        using (DemoForm form = new DemoForm())
        {
            Ui.Answer(f => { Ui.Find<TextBox>(f)[1].Text = "Doe"; Ui.Click(f, "OK"); }, f => Ui.Choose(f, file));
            Ui.Run(form, "btnReceiveBiolog_Click");
            Assert.Equal("Doe", Recording.Load(file).LastName);
            // The review still counts while the form is open, since Windows.Review removes it from
            // the engine's list only on FormClosed.
            Assert.Equal(1, Ui.Intf(form).GetNumberOfReviewWindows());
        }
    }

    [Fact]
    public void WithoutTheDeviceTestShowsAMessageAndWritesNothing()
    {
        // Without ECG_DEVICE, Device.Read shows the not-connected message and returns null, so
        // Module1.Test returns 0 before anything is saved.
        Environment.SetEnvironmentVariable("ECG_DEVICE", null);
        string file = Ui.Folder() + "/none.scp", message = null;
        Ui.Answer(f => { message = Ui.Message(f); Ui.Click(f, "OK"); });
        Assert.Equal(0, new CMECGInterface().Test(file));
        Assert.Contains("not connected", message);
        Assert.False(File.Exists(file));
    }

    [Fact]
    public void CancelInThePatientDialogChangesNothing()
    {
        CMECGInterface intf = new CMECGInterface { m_firstName = "Ann", m_yob = 1969, m_mob = 7, m_dob = 21 };
        Ui.Answer(f => { Ui.Find<TextBox>(f)[0].Text = "Bob"; Ui.Click(f, "Cancel"); });
        // Windows.PatientDialog returns 0 on Cancel without calling Apply, so the stored first
        // name stays Ann.
        Assert.Equal(0, intf.PatientInfoDialog());
        Assert.Equal("Ann", intf.m_firstName);
    }
}
