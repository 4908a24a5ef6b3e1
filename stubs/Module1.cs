// Stand-in for the native engine behind Module1: options files, recording, review windows,
// reports and printing, called by CMECGInterface, CECGPrintDocument and NativeCell.
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Runtime.InteropServices;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml.Linq;

namespace ATL
{
    internal static unsafe class Module1
    {
        internal const string Name = "CardioView";
        internal const string DataFolder = "\\" + Name;

        static Engine E(CECGInterface* p)
        {
            return (Engine)GCHandle.FromIntPtr(p->engine).Target;
        }

        internal static int yk()
        {
            return 0;
        }

        internal static CECGInterface* CreateInterface()
        {
            CECGInterface* p = (CECGInterface*)Marshal.AllocHGlobal(sizeof(CECGInterface));
            p->engine = GCHandle.ToIntPtr(GCHandle.Alloc(new Engine()));
            return p;
        }

        internal static void wh(NativeCell* destination, NativeCell* source)
        {
            *(int*)destination = *(int*)source;
        }

        internal static void wi(NativeCell* cell)
        {
            *(int*)cell = 0;
        }

        internal static void yl(CECGInterface* p) { E(p).CloseAfterPdf = true; }
        internal static void ym(CECGInterface* p) { E(p).NoBrowse = true; }
        internal static void yo(CECGInterface* p) { E(p).CallRTOnSave = true; }
        internal static void DisableExportToXMLMenu(CECGInterface* p) { E(p).NoExportMenu = true; }
        internal static void DisableOpenMenu(CECGInterface* p) { E(p).NoOpenMenu = true; }
        internal static void CreatePDFFileWithSCPName(CECGInterface* p) { E(p).PdfWithScpName = true; }
        internal static void DoNotBringUpAdobe(CECGInterface* p) { E(p).NoViewer = true; }
        internal static void AddSaveandGeneratePDFButtonToReviewWindow(CECGInterface* p) { E(p).SaveAndPdfButton = true; }
        internal static void SetStatTest(CECGInterface* p, bool statTest) { E(p).StatTest = statTest; }

        internal static string GetCardioViewPath(CECGInterface* p)
        {
            return DataFolder;
        }

        // options files: <Options><Name>value</Name></Options>
        static string ReadOption(string fileName, string name)
        {
            return File.Exists(fileName) ? (string)XElement.Parse(File.ReadAllText(fileName)).Element(name) : null;
        }

        static void SaveOption(string fileName, string name, string value)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(fileName));
            new XElement("Options", new XElement(name, value)).Save(fileName);
        }

        internal static int ReadOptions(CECGInterface* p, string fileName)
        {
            string path = ReadOption(fileName, "StatTestPath");
            if (path == null)
                return 0;
            E(p).StatTestPath = path;
            return 1;
        }

        internal static void SaveOptions(CECGInterface* p, string fileName)
        {
            SaveOption(fileName, "StatTestPath", E(p).StatTestPath);
        }

        internal static int ReadPrintOptions(CECGInterface* p, string fileName)
        {
            string printer = ReadOption(fileName, "PrinterName");
            if (printer == null)
                return 0;
            E(p).PrinterName = printer;
            return 1;
        }

        internal static void SavePrintOptions(CECGInterface* p, string fileName)
        {
            SaveOption(fileName, "PrinterName", E(p).PrinterName);
        }

        internal static string GetStatTestPath(CECGInterface* p)
        {
            Directory.CreateDirectory(E(p).StatTestPath);
            return E(p).StatTestPath;
        }

        internal static int Options(CECGInterface* p)
        {
            return Windows.Options(E(p));
        }

        internal static void AboutBox(CECGInterface* p)
        {
            MessageBox.Show(Name + " version " + typeof(Module1).Assembly.GetName().Version, "About " + Name);
        }

        internal static void SetPatientInfo(CECGInterface* p, string firstName, string lastName, string patientId, double height, double weight, int gender, int yob, int mob, int dob)
        {
            Recording r = E(p).Patient;
            r.FirstName = firstName; r.LastName = lastName; r.PatientId = patientId;
            r.Height = height; r.Weight = weight; r.Gender = gender;
            r.YearOfBirth = yob; r.MonthOfBirth = mob; r.DayOfBirth = dob;
        }

        internal static void GetPatientInfo(CECGInterface* p, ref string firstName, ref string lastName, ref string patientId, ref double height, ref double weight, ref int gender, ref int yob, ref int mob, ref int dob)
        {
            Recording r = E(p).Patient;
            firstName = r.FirstName; lastName = r.LastName; patientId = r.PatientId;
            height = r.Height; weight = r.Weight; gender = r.Gender;
            yob = r.YearOfBirth; mob = r.MonthOfBirth; dob = r.DayOfBirth;
        }

        internal static int PatientInfoDialog(CECGInterface* p)
        {
            return Windows.PatientDialog(E(p).Patient);
        }

        internal static int Test(CECGInterface* p, string fileName)
        {
            Recording r = E(p).Patient;
            r.Samples = Device.Read();
            if (r.Samples == null)
                return 0;
            int res = Windows.Acquire(r, E(p).StatTest);
            if (res != 0)
                r.Save(fileName);
            return res;
        }

        internal static void ReceiveBiologFile(CECGInterface* p, string fileName)
        {
            Recording r = E(p).Patient;
            r.Samples = Device.Read();
            if (r.Samples != null)
                r.Save(fileName);
        }

        internal static int GetConfirmedStatus(CECGInterface* p, string fileName)
        {
            return Recording.Load(fileName).Confirmed ? 1 : 0;
        }

        internal static int GetNumberOfReviewWindows(CECGInterface* p)
        {
            return E(p).Reviews.Count;
        }

        // a review window: modeless when opened from the main window, else modal
        internal static void Review(CECGInterface* p, string fileName, int confirmed, int fromForm)
        {
            Form f = Windows.Review(E(p), fileName, confirmed == 1);
            if (fromForm == 1)
                f.Show();
            else
                f.ShowDialog();
        }

        internal static void PrintSCPFileToFile(CECGInterface* p, string fileName)
        {
            Recording.Load(fileName).WritePdf(Path.ChangeExtension(fileName, ".pdf"));
        }

        internal static void ClearReports(CECGInterface* p)
        {
            E(p).Reports.Clear();
        }

        internal static void AddReport(CECGInterface* p, string fileName)
        {
            E(p).Reports.Add(fileName);
        }

        // the page settings of the printer being printed to, for GetDeviceCaps
        static PageSettings printing;

        // prints the reports through CECGPrintDocument on the print options' printer: a first run
        // measures its hard margins and cancels its page, which Mono would print all the same, so
        // it runs as a preview; the second prints
        internal static void Print(CECGInterface* p)
        {
            if (E(p).Reports.Count == 0)
                return;
            CECGPrint print = new CECGPrint { reports = GCHandle.ToIntPtr(GCHandle.Alloc(E(p).Reports)) };
            CECGPrintDocument document = new CECGPrintDocument();
            document.ECGPrinter(&print);
            if (E(p).PrinterName != "")
                document.PrinterSettings.PrinterName = E(p).PrinterName;
            printing = document.DefaultPageSettings;
            document.PrintController = new PreviewPrintController();
            document.Print();
            document.PrintController = new StandardPrintController();
            document.Print();
            GCHandle.FromIntPtr(print.reports).Free();
        }

        internal static void rt(CECGPrint* p, PrintEventArgs e)
        {
            p->page = 0;
        }

        // draws the next report; 1 while pages remain
        internal static int rv(CECGPrint* p, PrintPageEventArgs e, bool render)
        {
            List<string> reports = (List<string>)GCHandle.FromIntPtr(p->reports).Target;
            if (render)
                Recording.Load(reports[p->page]).Draw(e.Graphics, Rectangle.Inflate(e.MarginBounds, -50, -50));
            return ++p->page < reports.Count ? 1 : 0;
        }

        // the reports stay for the next run: Print releases them
        internal static void ru(CECGPrint* p, PrintEventArgs e)
        {
        }

        // GDI's device caps, read off the printer's page settings (the hdc of Mono's printing
        // graphics carries none): the hard margin (112, 113) and printable size in dots (8, 10)
        // and in millimetres (4, 6), across and down the page
        internal static int GetDeviceCaps(HDC__* hdc, int index)
        {
            // GDI's GetDeviceCaps answers from the device context it is given and returns other
            // capabilities for other indexes, such as dots per inch for LOGPIXELSX (88); this stub
            // ignores hdc, and any index below 8 gives a printable size in millimetres, 8 to 111 a
            // printable size in dots, and 112 or more a hard margin. For example, 88 counts as
            // down the page and returns the printable height in dots.
            bool across = index == 4 || index == 8 || index == 112;
            float dpi = across ? printing.PrinterResolution.X : printing.PrinterResolution.Y;
            float margin = across ? printing.HardMarginX : printing.HardMarginY;
            float size = (across == printing.Landscape ? printing.PaperSize.Height : printing.PaperSize.Width) - 2 * margin;
            if (index >= 112)
                return (int)(margin * dpi / 100);
            return (int)(index < 8 ? size * 0.254 : size * dpi / 100);
        }
    }
}
