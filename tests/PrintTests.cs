/*
 * Checks printing through CMECGInterface against a real print system. One test records two files
 * from the device file, prints both and waits for a PDF to appear in the folder named by
 * PRINTER_OUTPUT; the other compares the print queue listing before and after printing an empty
 * report list. Both rely on the lpstat and pdfinfo command-line tools.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using ECG;
using Xunit;

public class PrintTests
{
    // the printer's jobs so far
    static string Jobs()
    {
        // lpstat -W all -o lists finished and pending jobs alike, so any job added meanwhile
        // changes the text that PrintingNoReportPrintsNothing compares.
        Process lpstat = Process.Start(new ProcessStartInfo("lpstat", "-W all -o") { UseShellExecute = false, RedirectStandardOutput = true });
        string jobs = lpstat.StandardOutput.ReadToEnd();
        lpstat.WaitForExit();
        return jobs;
    }

    static string Pages(string pdf)
    {
        Process info = Process.Start(new ProcessStartInfo("pdfinfo", "\"" + pdf + "\"") { UseShellExecute = false, RedirectStandardOutput = true });
        // Takes the value after the Pages: line of pdfinfo's output, or null when there is no such
        // line, as for a file pdfinfo cannot read.
        string pages = info.StandardOutput.ReadToEnd().Split('\n').Where(l => l.StartsWith("Pages:")).Select(l => l.Substring(6).Trim()).FirstOrDefault();
        info.WaitForExit();
        return pages;
    }

    [Fact]
    public void PrintingTwoRecordingsGivesTwoPages()
    {
        Environment.SetEnvironmentVariable("ECG_DEVICE", Ui.Device);
        string folder = Ui.Folder(), output = Environment.GetEnvironmentVariable("PRINTER_OUTPUT");
        // Set one second back so that a PDF whose write time falls in the same second as the
        // test's start still counts as new.
        DateTime start = DateTime.Now.AddSeconds(-1);
        CMECGInterface intf = new CMECGInterface { m_firstName = "Ann", m_yob = 1969, m_mob = 7, m_dob = 21 };
        intf.ReceiveBiologFile(folder + "/one.scp");
        intf.ReceiveBiologFile(folder + "/two.scp");
        intf.ClearReports();
        intf.AddReport(folder + "/one.scp");
        intf.AddReport(folder + "/two.scp");
        intf.Print();
        string pages = null;
        // Polls once a second, for at most 60 tries, for any newly written file in the output
        // folder that pdfinfo gives a page count for.
        for (int i = 0; i < 60 && pages == null; i++, Thread.Sleep(1000))
            pages = Directory.GetFiles(output).Where(f => File.GetLastWriteTime(f) > start).Select(Pages).FirstOrDefault(p => p != null);
        // Two reports should come out as two pages, as Module1.rv asks for another page while
        // reports remain.
        Assert.Equal("2", pages);
    }

    [Fact]
    public void PrintingNoReportPrintsNothing()
    {
        string jobs = Jobs();
        CMECGInterface intf = new CMECGInterface();
        intf.ClearReports();
        intf.Print();
        Assert.Equal(jobs, Jobs());
    }
}
