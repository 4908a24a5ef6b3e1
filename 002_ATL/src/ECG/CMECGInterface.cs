/*
 * Wraps one native interface object behind a managed class: the constructor obtains the pointer,
 * and every instance method forwards it with its arguments to a Module1 routine, returning native
 * results unchanged. Patient details live in public fields. Before opening the patient dialog,
 * running a test or receiving a file, the class pushes all nine fields to the native side. After
 * the dialog and the test, it copies them back by reference, so callers set fields before the call
 * and read them afterwards. The static Initialize and Release methods work without an instance.
 */
using System.Windows.Forms;
using ATL;


namespace ECG
{
    public class CMECGInterface
    {
        // patient info class
        public string m_firstName;
        public string m_lastName;
        public string m_patientId; // patient id as entered by user
        public double m_height; // client specified height in inch.  to be called as (float)m_height
        public double m_weight;
        public int m_gender;
        /// <summary>
        /// These three integers go to the native side with m_gender in declaration order and come
        /// back the same way.
        /// </summary>
        public int m_yob;
        public int m_mob;
        public int m_dob;

        // internal members
        protected unsafe CECGInterface* m_pInterface;

        // creates the engine's interface
        public unsafe CMECGInterface()
        {
            // The pointer is taken once here and kept for the object's lifetime; nothing in this
            // class replaces or frees it.
            m_pInterface = Module1.CreateInterface();
        }

        // initialization and de-initialization
        public static int Initialize()
        {
            // Needs no instance; the native result is returned as is.
            int h = Module1.yk();
            return h;
        }

        public static int Release()
        {
            return 0;
        }

        public unsafe void DisableOptionsBrowse()
        {
            Module1.ym(m_pInterface);
        }

        public unsafe void CloseAfterPDF()
        {
            Module1.yl(m_pInterface);
        }

        public unsafe void CallRTOnSaveBtn()
        {
            Module1.yo(m_pInterface);
        }

        // data folder, relative to the Personal folder
        public unsafe string GetCardioViewPath()
        {
            return Module1.GetCardioViewPath(m_pInterface);
        }

        // options files: read returns 1 when the file was read, 0 when it is missing
        public unsafe int ReadOptions(string fileName)
        {
            return Module1.ReadOptions(m_pInterface, fileName);
        }

        public unsafe void SaveOptions(string fileName)
        {
            Module1.SaveOptions(m_pInterface, fileName);
        }

        public unsafe int ReadPrintOptions(string fileName)
        {
            return Module1.ReadPrintOptions(m_pInterface, fileName);
        }

        public unsafe void SavePrintOptions(string fileName)
        {
            Module1.SavePrintOptions(m_pInterface, fileName);
        }

        public unsafe string GetStatTestPath()
        {
            return Module1.GetStatTestPath(m_pInterface);
        }

        public unsafe int Options()
        {
            return Module1.Options(m_pInterface);
        }

        public unsafe void AboutBox()
        {
            Module1.AboutBox(m_pInterface);
        }

        // patient info
        public unsafe void SetPatientInfo()
        {
            Module1.SetPatientInfo(m_pInterface, m_firstName, m_lastName, m_patientId, m_height, m_weight, m_gender, m_yob, m_mob, m_dob);
        }

        protected unsafe void GetPatientInfo()
        {
            // Every field is overwritten through ref, so values set by the caller are replaced by
            // whatever the native side now holds.
            Module1.GetPatientInfo(m_pInterface, ref m_firstName, ref m_lastName, ref m_patientId, ref m_height, ref m_weight, ref m_gender, ref m_yob, ref m_mob, ref m_dob);
        }

        public unsafe int PatientInfoDialog()
        {
            // Fields are pushed first so the dialog starts from them, then read back so its edits
            // reach the caller; the dialog result is returned unchanged.
            SetPatientInfo();
            int res = Module1.PatientInfoDialog(m_pInterface);
            GetPatientInfo();
            return res;
        }

        // recording: 0 cancel, 1 save, 2 review, 3 print, 4 print to file
        public unsafe void SetStatTest(bool statTest)
        {
            Module1.SetStatTest(m_pInterface, statTest);
        }

        public unsafe int Test(string fileName)
        {
            SetPatientInfo();
            // Same push, call, read-back order as PatientInfoDialog; the result is one of the
            // recording codes listed above.
            int res = Module1.Test(m_pInterface, fileName);
            GetPatientInfo();
            return res;
        }

        public unsafe void ReceiveBiologFile(string fileName)
        {
            SetPatientInfo();
            // Fields are pushed but not read back, so they keep the caller's values after this
            // call.
            Module1.ReceiveBiologFile(m_pInterface, fileName);
        }

        // review
        public unsafe int GetConfirmedStatus(string fileName)
        {
            return Module1.GetConfirmedStatus(m_pInterface, fileName);
        }

        public unsafe int GetNumberOfReviewWindows()
        {
            return Module1.GetNumberOfReviewWindows(m_pInterface);
        }

        public unsafe void Review(string fileName)
        {
            // Makes a second native call first to look up the file's confirmed status, then passes
            // it with 1 as the fromForm argument.
            Module1.Review(m_pInterface, fileName, GetConfirmedStatus(fileName), 1);
        }

        public unsafe void Review(string fileName, int confirmed, int fromForm)
        {
            Module1.Review(m_pInterface, fileName, confirmed, fromForm);
        }

        public unsafe void DisableExportToXMLMenu()
        {
            Module1.DisableExportToXMLMenu(m_pInterface);
        }

        public unsafe void DisableOpenMenu()
        {
            Module1.DisableOpenMenu(m_pInterface);
        }

        public unsafe void CreatePDFFileWithSCPName()
        {
            Module1.CreatePDFFileWithSCPName(m_pInterface);
        }

        public unsafe void DoNotBringUpAdobe()
        {
            Module1.DoNotBringUpAdobe(m_pInterface);
        }

        public unsafe void AddSaveandGeneratePDFButtonToReviewWindow()
        {
            Module1.AddSaveandGeneratePDFButtonToReviewWindow(m_pInterface);
        }

        // reports
        public unsafe void ClearReports()
        {
            Module1.ClearReports(m_pInterface);
        }

        public unsafe void AddReport(string fileName)
        {
            Module1.AddReport(m_pInterface, fileName);
        }

        public unsafe void Print()
        {
            // No argument besides the pointer is passed, so the output depends entirely on state
            // already held behind m_pInterface.
            Module1.Print(m_pInterface);
        }

        public unsafe void PrintSCPFileToFile(string fileName)
        {
            Module1.PrintSCPFileToFile(m_pInterface, fileName);
        }
    }

}
