/*
 * Checks the options files. The first DemoForm built with no data folder writes them under
 * Documents\CardioView, and a second DemoForm reads options.xml back. Option files that are
 * missing read as 0.
 */
using System;
using System.IO;
using ECG;
using TestApp;
using Xunit;

public class StartTests
{
    [Fact]
    public void StartWritesBothOptionsFilesAndASecondStartReadsThemBack()
    {
        string data = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\CardioView";
        if (Directory.Exists(data))
            Directory.Delete(data, true);
        new DemoForm().Dispose();
        Assert.True(File.Exists(data + "\\printoptions.xml"));
        // Renames the STAT folder inside options.xml, so the second start's path shows that the
        // file was actually read.
        File.WriteAllText(data + "\\options.xml", File.ReadAllText(data + "\\options.xml").Replace("STAT Tests", "Other Tests"));
        using (DemoForm form = new DemoForm())
            Assert.Equal(data + "\\Other Tests", Ui.Intf(form).GetStatTestPath());
    }

    [Fact]
    public void ReadingMissingOptionsFilesReturnsZero()
    {
        CMECGInterface intf = new CMECGInterface();
        Assert.Equal(0, intf.ReadOptions(Ui.Folder() + "\\options.xml"));
        Assert.Equal(0, intf.ReadPrintOptions(Ui.Folder() + "\\printoptions.xml"));
    }
}
