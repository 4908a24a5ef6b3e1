// Stand-in for the native engine's structs (CECGInterface, CECGPrint, HDC__). Their state lives in
// managed objects that the structs reach through GCHandles.
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace ATL
{
    public struct CECGInterface
    {
        internal IntPtr engine; // GCHandle of the Engine below
    }

    internal struct CECGPrint
    {
        internal IntPtr reports; // GCHandle of the list of recording files
        internal int page;       // next page to draw
    }

    internal struct HDC__
    {
    }

    // the state of one CECGInterface
    internal class Engine
    {
        internal string StatTestPath = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + Module1.DataFolder + "\\STAT Tests";
        internal string PrinterName = "";
        internal bool StatTest, NoBrowse, CloseAfterPdf, CallRTOnSave, NoExportMenu, NoOpenMenu, PdfWithScpName, NoViewer, SaveAndPdfButton;
        internal Recording Patient = new Recording();
        internal List<string> Reports = new List<string>();
        internal List<Form> Reviews = new List<Form>();
    }
}
