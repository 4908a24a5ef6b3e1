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
        public int YearOfBirth;
        public int MonthOfBirth;
        public int DayOfBirth;

        // internal members
        protected unsafe CECGInterface* m_pInterface;

        // initialization and de-initialization
        public static int Initialize()
        {
            int h = Module1.yk();
            return h;
        }

        public static int Release()
        {
            int h = 0;
            return h;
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
    }

}
