using ATL;
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

class CECGPrintDocument : PrintDocument
{
    // members
    public bool m_showProgress;
    protected unsafe CECGPrint* NativePrinter; // the printer instance
    protected bool m_first; // (debug issue) track the first time a page is printed (need to tell the print to restart for this first run due to a problem in the margin check order)
    protected bool m_init; // initialization sentinal (first time printing)
    protected int m_left, m_right; // margins
    protected int m_top, m_bottom;

    // initialization
    public unsafe void ECGPrinter(CECGPrint *pPrn)
    {
        NativePrinter = pPrn; // store the printer descriptor
        m_first = false;
        m_init = true;
        m_showProgress = true;
    }

    // printDocument OnPrintPage override
    protected override unsafe void OnPrintPage(PrintPageEventArgs e)
    {
        // first time initialization (special case)
        if (m_init)
        {
            // set the margins by calling the printer HDC directly
            // once you access printer via Graphics handle you must first release the Graphics hdc
            // get this printers hard margins (relative to the printers device caps)
            IntPtr hdc = e.Graphics.GetHdc();
            GetHardMargins((HDC__*)hdc);
            e.Graphics.ReleaseHdc(hdc);
            // set this to avoid actual page printing
            e.Cancel = true;
            e.HasMorePages = false;
            return;
        }
        else
            e.HasMorePages = Module1.rv(NativePrinter, e, true) == 1;
    }

    // printDocument OnBeginPrint
    protected override unsafe void OnBeginPrint(PrintEventArgs e)
    {
        // set global page orientation
        // @NOTE: need to do at OnBeginPrint because this setting does not take effect immediately at constructor
        DefaultPageSettings.Landscape = true;
        m_first = true;
        if (m_init)
            DefaultPageSettings.Margins = new Margins(0, 0, 0, 0); // just for the first time
        else
            DefaultPageSettings.Margins = new Margins(0, m_left + m_right, 0, m_top + m_bottom);
        Module1.rt(NativePrinter, e);
    }

    // printDocument OnEndPrint
    protected override unsafe void OnEndPrint(PrintEventArgs e)
    {
        m_init = false;
        Module1.ru(NativePrinter, e);
    }

    // convenience function to calculate and return this printers hard margins
    protected unsafe void GetHardMargins(HDC__* hdc)
    {
        float TW_dots, TH_dots, DPI_w, DPI_h;

        // retrieve the offsets and sizes and then convert to in
        float offsetx = Module1.GetDeviceCaps(hdc, 112);
        float offsety = Module1.GetDeviceCaps(hdc, 113);

        TW_dots = Module1.GetDeviceCaps(hdc, 8);
        TH_dots = Module1.GetDeviceCaps(hdc, 10);
        DPI_w = (float)(Module1.GetDeviceCaps(hdc, 4) / 25.4);
        DPI_h = (float)(Module1.GetDeviceCaps(hdc, 6) / 25.4);

        DPI_w = TW_dots/DPI_w;
        DPI_h = TH_dots / DPI_h;

        m_left = (int)(offsetx /DPI_w * 100.0);
        m_top = (int)(offsety / DPI_h * 100.0);
        m_bottom = (int)(DefaultPageSettings.Bounds.Bottom - (m_top + TH_dots / DPI_h * 100.0));
        m_right = (int)(DefaultPageSettings.Bounds.Right - (m_left + TW_dots / DPI_w * 100.0));
    }
}
