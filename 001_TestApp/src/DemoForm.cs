/*
 * Runs the main window of an ECG front end, where every handler works through one shared
 * CMECGInterface held in intf. The constructor sets up that interface, then loads options and
 * print options from files under the user's Documents folder, writing them back when a read
 * returns 0. Each test handler fills the patient fields on intf, then calls Test,
 * PatientInfoDialog or Review and acts on the numeric result. The last folder used is kept in a
 * per-user registry value, which seeds the file dialogs and is rewritten after each choice.
 * ReviewClickedECG opens one file for review through its own interface instance.
 */
using System;
using System.IO;
using System.ComponentModel;
using System.Windows.Forms;

using System.Diagnostics;
using Microsoft.Win32;

using ECG;

namespace TestApp
{
		public partial class DemoForm : System.Windows.Forms.Form
		{
            /// <summary>
            /// Shared by every handler, so patient fields set by one click stay on the object until
            /// the next handler overwrites them.
            /// </summary>
            private CMECGInterface intf;
		
			/// <summary>
			/// Required designer variable.
			/// </summary>
			private System.ComponentModel.IContainer components;
            
		
			private System.Windows.Forms.Panel panel2;
			private System.Windows.Forms.Button btnReviewECG;
            private System.Windows.Forms.Button btnRunECG;
            private System.Windows.Forms.Button btnECGOptions;
            private System.Windows.Forms.Panel panel1;
            private System.Windows.Forms.Panel panel3;
            private System.Windows.Forms.Button btnNewTest;
            private System.Windows.Forms.LinkLabel labelHelpManual;
            private System.Windows.Forms.LinkLabel labelAboutBox;
            private System.Windows.Forms.Label label1;
            private System.Windows.Forms.Button btnReceiveBiolog;
            private System.Windows.Forms.LinkLabel labelPhysicianGuide;
            private Button reviewNoFolderAccess;
            private Button optionsNoBrowse;

			public DemoForm()
			{
				//
				// Required for Windows Form Designer support
				//
				InitializeComponent();
				// The static Initialize runs before the instance is created; ReviewClickedECG
				// keeps the same order.
				CMECGInterface.Initialize();
                intf = new CMECGInterface();

                // The Documents folder and the subpath from GetCardioViewPath are joined with no
                // separator between them; only the file name gets an explicit backslash.
                string strOptionsFilename = Environment.GetFolderPath(Environment.SpecialFolder.Personal) +
                                            intf.GetCardioViewPath() + "\\options.xml";
                // A result of 0 from ReadOptions leads SaveOptions to write the interface's
                // current settings to the same path, so a file exists from then on.
                if (intf.ReadOptions(strOptionsFilename) == 0)
                {
                    intf.SaveOptions(strOptionsFilename);
                }

                string strPrintOptionsFilename = Environment.GetFolderPath(Environment.SpecialFolder.Personal) +
                                                 intf.GetCardioViewPath() + "\\printoptions.xml";
                if (intf.ReadPrintOptions(strPrintOptionsFilename) == 0)
                {
                    intf.SavePrintOptions(strPrintOptionsFilename);
                }

                // Both extra buttons are hidden once layout is done, but their Click handlers stay
                // wired.
                reviewNoFolderAccess.Visible = false;
                optionsNoBrowse.Visible = false;

			}


            /// <summary>
            /// Pads only one-character input, so "7" gives "07", while "12" and the empty string
            /// come back unchanged.
            /// </summary>
            String   LeadingZero(String input)
            {
                if (input.Length == 1)
                {
                    return "0" + input;
                }
                return input;
            }

            /// <summary>
            /// Runs a test with placeholder patient data, saving to a time-stamped file in the STAT
            /// folder, then reviews, prints or prints to file according to the code Test returns.
            /// </summary>
            private void btnRunECG_Click(object sender, System.EventArgs e)
            {

                DateTime timenow = DateTime.Now;

                // The hour has no leading zero and "tt" follows the current culture. For example,
                // 9:05:30 PM on March 7 gives "03-07-yy_90530PM".
                string timestring = timenow.ToString("MM-dd-yy_hmmsstt");

                // Continuing the example above, the name becomes "STATECG_03-07-yy_90530PM".
                string filenamestring = "STATECG_" + timestring;


                string fileName = intf.GetStatTestPath() + "\\" + filenamestring + ".scp";


                // The fixed first name also serves as a marker: the check after Test compares
                // against this same text.
                intf.m_firstName = "STAT Test";
                intf.m_lastName = "";
                intf.m_patientId = "-";
                intf.m_height = 0.0;
                intf.m_weight = 0.0;
                intf.m_gender = 1;
                intf.m_yob = 1970;
                intf.m_mob = 1;
                intf.m_dob = 1;
                // The STAT flag is set before Test; both other test paths set it to false before
                // their own calls.
                intf.SetStatTest(true);
                int res = intf.Test(fileName);

                // If the first name still holds the placeholder after Test, the fields are blanked
                // and today's date is stored as the birth date before SetPatientInfo pushes them;
                // a name changed during the test is left as it is.
                if (intf.m_firstName == "STAT Test")
                {
                    intf.m_firstName = "";
                    intf.m_lastName = "";
                    intf.m_patientId = "";
                    intf.m_height = 0.0;
                    intf.m_weight = 0.0;
                    intf.m_gender = 0;
                    intf.m_dob = timenow.Day;
                    intf.m_mob = timenow.Month;
                    intf.m_yob = timenow.Year;
                    intf.SetPatientInfo();
                }


                // Print options are read again only when the test produced a file, and defaults
                // are written back if that read returns 0.
                if (File.Exists(fileName))
                {
                   string strPrintOptionsFilename = Environment.GetFolderPath(Environment.SpecialFolder.Personal) +
                                                 intf.GetCardioViewPath() + "\\printoptions.xml";
                   if (intf.ReadPrintOptions(strPrintOptionsFilename) == 0)
                   {
                       intf.SavePrintOptions(strPrintOptionsFilename);
                   }
                }

                // Result 2 opens a review, 3 prints and 4 prints to a file, each only if the file
                // exists; any other code does nothing more.
                if (File.Exists(fileName) && res == 2)
                {
                    intf.Review(fileName);
                }
                if (File.Exists(fileName) && res == 3)
                {
                    // The report list is cleared first, so only this file is printed.
                    intf.ClearReports();
                    intf.AddReport(fileName);
                    intf.Print();
                }
                if (File.Exists(fileName) && res == 4)
                {
                    intf.ClearReports();
                    intf.AddReport(fileName);
                    intf.PrintSCPFileToFile(fileName);
                }
            }

            private void btnReviewECG_Click(object sender, System.EventArgs e)
            {

                // At most two review windows are allowed; with two already open the handler warns
                // and returns before any dialog appears.
                if (intf.GetNumberOfReviewWindows() >= 2)
                {
                    MessageBox.Show("Only two review windows can be open.  Please close one and try again.");
                    return;
                }

                OpenFileDialog openFileDialog1 = new OpenFileDialog();

                openFileDialog1.Filter = "Scp files (*.scp)|*.scp";

                //Default dir
                string strLastPath = ReadLastPath();
                // Registry.GetValue returns null when the key is absent and the "" default when
                // only the value is absent, so both cases fall back to the STAT folder.
                if (strLastPath == null || strLastPath == "")
                {
                    openFileDialog1.InitialDirectory = intf.GetStatTestPath();
                }
                else
                {
                    openFileDialog1.InitialDirectory = strLastPath;
                }

                // Puts the process's current directory back after the dialog closes.
                openFileDialog1.RestoreDirectory = true;

                if (openFileDialog1.ShowDialog() == DialogResult.OK)
                {
                    // The folder of the chosen file becomes the starting folder for the next
                    // dialog.
                    SaveLastPath(Path.GetDirectoryName(openFileDialog1.FileName));

                    // Multiselect is not set here, so this array holds the single chosen path.
                    String[] FileNames = openFileDialog1.FileNames;

                    foreach (String FileName in FileNames)
                    {

                        // A confirmed status of 1 passes 1 as Review's second argument, otherwise
                        // 0; the third argument is 1 here, while ReviewClickedECG passes 0.
                        if (intf.GetConfirmedStatus(FileName) == 1)
                        {
                            intf.Review(FileName,1,1);
                        }
                        else
                        {
                            intf.Review(FileName,0,1);
                        }
                    }
                }
              
            }

            private void btnECGOptions_Click(object sender, System.EventArgs e)
            {
                // Only a result of 1 writes the options file; any other result leaves it
                // untouched.
                if (intf.Options() == 1)
                {
                    //Save changes

                    string strOptionsFilename = Environment.GetFolderPath(Environment.SpecialFolder.Personal) +  intf.GetCardioViewPath() + "\\options.xml";
                    intf.SaveOptions(strOptionsFilename);
                }
            }

            private void label1_Click(object sender, EventArgs e)
            {
             
            }

         
            //HKEY_CURRENT_USER\SOFTWARE\CARDIOVIEW
            //LastPath

            private void label2_Click(object sender, EventArgs e)
            {
             
            }

            private void SaveLastPath(String strLastPath)
            {   
                // Registry.SetValue creates the per-user key if it does not exist yet.
                Registry.SetValue("HKEY_CURRENT_USER\\SOFTWARE\\CARDIOVIEW","LastPath",strLastPath);
            }

            private String ReadLastPath()
            {
                return (string)  Registry.GetValue("HKEY_CURRENT_USER\\SOFTWARE\\CARDIOVIEW","LastPath","");
            }


        private string GetApplicationLocation()
        {
            // The install folder comes from a machine-wide value; when it is missing, the empty
            // default leaves a path that starts with a bare backslash.
            string strApplicationLocation = (string)Registry.GetValue("HKEY_LOCAL_MACHINE\\SOFTWARE\\RalmeTo\\Cardioview 32", "ApplicationLocation", "");

            return strApplicationLocation;

        }


        private void labelHelpManual_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                string appPath = GetApplicationLocation() + "\\CardioView User's Manual.pdf";

                // Any exception from building the path or starting the process ends in the message
                // box below.
                Process.Start(appPath);
            }
            catch
            {
                MessageBox.Show("Help Manual not found");
            }
        }

        private void labelAboutBox_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            intf.AboutBox();
        }

        private void btnReceiveBiolog_Click(object sender, EventArgs e)
        {
            if (intf.GetNumberOfReviewWindows() >= 2)
            {
                MessageBox.Show("Only two review windows can be open.  Please close one and try again.");
                return;
            }

            // The file is named after the patient dialog is accepted, using the patient ID it
            // returns.
            FileDialog filenamestringDialog = new SaveFileDialog();

            filenamestringDialog.Filter = "Scp files (*.scp)|*.scp";

            // These values preset the patient dialog; the fields are reset on each click, so data
            // from an earlier patient is not carried over.
            intf.m_firstName = "";
            intf.m_lastName = "";
            intf.m_dob = 21;
            intf.m_mob = 7;
            intf.m_yob = 1969;
            intf.m_gender = 0;
            intf.m_patientId = "";
            intf.m_height = 0.0;
            intf.m_weight = 0.0;

            int res = intf.PatientInfoDialog();
            // Only a result above 0 goes on to the save dialog; 0 or less ends the handler.
            if (res > 0)
            {

                DateTime timenow = DateTime.Now;

                // Seconds are left out, so patient ID "A12" at 9:05 PM on March 7 gives
                // "A12_03-07-yy_905PM".
                string timestring = timenow.ToString("MM-dd-yy_hmmtt");

                string filenamestring = intf.m_patientId + "_" + timestring;

                filenamestringDialog.FileName = filenamestring;

                //Default dir
                string strLastPath = ReadLastPath();
                if (strLastPath == null || strLastPath == "")
                {
                    filenamestringDialog.InitialDirectory = intf.GetStatTestPath();
                }
                else
                {
                    filenamestringDialog.InitialDirectory = strLastPath;
                }

                if (filenamestringDialog.ShowDialog() == DialogResult.OK)
                {
                    intf.SetStatTest(false);
                    // The received data is written to the chosen path, and a review opens only if
                    // that file then exists.
                    intf.ReceiveBiologFile(filenamestringDialog.FileName);
                    SaveLastPath(Path.GetDirectoryName(filenamestringDialog.FileName));

                    if (File.Exists(filenamestringDialog.FileName))
                    {
                        intf.Review(filenamestringDialog.FileName);
                    }
                }
            }
        }

        /// <summary>
        /// Follows the receive handler's patient and save dialog steps, then runs a test into the
        /// chosen file and handles its result codes as the STAT handler does.
        /// </summary>
        private void btnNewTest_Click(object sender, EventArgs e)
        {
            FileDialog filenamestringDialog = new SaveFileDialog();

            filenamestringDialog.Filter = "Scp files (*.scp)|*.scp";

            intf.m_firstName = "";
            intf.m_lastName = "";
            intf.m_dob = 21;
            intf.m_mob = 7;
            intf.m_yob = 1969;
            intf.m_gender = 0;
            intf.m_patientId = "";
            intf.m_height = 0.0;
            intf.m_weight = 0.0;

            int res = intf.PatientInfoDialog();
            if (res > 0)
            {

                DateTime timenow = DateTime.Now;

                string timestring = timenow.ToString("MM-dd-yy_hmmtt");

                string filenamestring = intf.m_patientId + "_" + timestring;

                filenamestringDialog.FileName = filenamestring;

                //Default dir
                string strLastPath = ReadLastPath();
                if (strLastPath == null || strLastPath == "")
                {
                    filenamestringDialog.InitialDirectory = intf.GetStatTestPath();
                }
                else
                {
                    filenamestringDialog.InitialDirectory = strLastPath;
                }

                filenamestringDialog.RestoreDirectory = true;

                if (filenamestringDialog.ShowDialog() == DialogResult.OK)
                {
                    intf.SetStatTest(false);

                    SaveLastPath(Path.GetDirectoryName(filenamestringDialog.FileName));


                        // Result codes are handled as in btnRunECG_Click: 2 reviews, 3 prints, 4
                        // prints to a file, each only when the file exists.
                        int res2 = intf.Test(filenamestringDialog.FileName);
                        if (File.Exists(filenamestringDialog.FileName) && res2 == 2)
                        {
                            intf.Review(filenamestringDialog.FileName);
                        }
                        if (File.Exists(filenamestringDialog.FileName) && res2 == 3)
                        {
                            intf.ClearReports();
                            intf.AddReport(filenamestringDialog.FileName);
                            intf.Print();
                        }
                        if (File.Exists(filenamestringDialog.FileName) && res2 == 4)
                        {
                            intf.ClearReports();
                            intf.AddReport(filenamestringDialog.FileName);
                            intf.PrintSCPFileToFile(filenamestringDialog.FileName);
                        }
                }
            }
        }

        private void labelPhysicianGuide_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                // Same lookup and failure handling as the help manual link, with a different file
                // name.
                string appPath = GetApplicationLocation() + "\\ECG Physician's Guide.pdf";

                Process.Start(appPath);
            }
            catch
            {
                MessageBox.Show("Physician guide not found");
            }
        }

        private void reviewNoFolderAccess_Click(object sender, EventArgs e)
        {
            var openFileDialog1 = new OpenFileDialog();


            openFileDialog1.Filter = "Scp files (*.scp)|*.scp";

            // Unlike the REVIEW button, several files can be chosen at once, and each one is
            // opened in turn.
            openFileDialog1.Multiselect = true;

            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                var FileNames = openFileDialog1.FileNames;

                // These six configuration calls all run before the first Review call, so each
                // window opened below is created after them.
                intf.DisableExportToXMLMenu();
                intf.DisableOpenMenu();
                intf.CreatePDFFileWithSCPName();
                intf.DoNotBringUpAdobe();
                intf.AddSaveandGeneratePDFButtonToReviewWindow();

                intf.CloseAfterPDF();


                foreach (var FileName in FileNames)
                {
                    if (intf.GetConfirmedStatus(FileName) == 1)
                    {
                        intf.Review(FileName,1,1);
                    }
                    else
                    {
                        intf.Review(FileName,0,1);
                    }
                }
            }
        }

        private void optionsNoBrowse_Click(object sender, EventArgs e)
        {
            // Browsing in the options dialog is turned off before it opens; a result of 1 saves to
            // the same options file as the CONFIGURE button.
            intf.DisableOptionsBrowse();
            if (intf.Options() == 1)
            {
                var progdata = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
                //Save changes

                string strOptionsFilename = progdata + intf.GetCardioViewPath() + "\\options.xml";
                intf.SaveOptions(strOptionsFilename);
            }

        }
    }

    /// <summary>
    /// Does all its work in the constructor: it sets up its own interface, loads or writes the two
    /// options files as DemoForm does, then opens the given file for review.
    /// </summary>
    class ReviewClickedECG
    {

        private CMECGInterface intf;

        public ReviewClickedECG(string strFileName)
		{
			CMECGInterface.Initialize();
            intf = new CMECGInterface();

            string progdata = Environment.GetFolderPath(Environment.SpecialFolder.Personal);

            string strOptionsFilename = progdata +  intf.GetCardioViewPath() + "\\options.xml";
            if (intf.ReadOptions(strOptionsFilename) == 0)
            {
                intf.SaveOptions(strOptionsFilename);
            }

            string strPrintOptionsFilename = progdata + intf.GetCardioViewPath() + "\\printoptions.xml";
            if (intf.ReadPrintOptions(strPrintOptionsFilename) == 0)
            {
                intf.SavePrintOptions(strPrintOptionsFilename);
            }


            // The confirmed status picks the second argument as in the form's review handlers, but
            // the third argument here is 0.
            if (intf.GetConfirmedStatus(strFileName) == 1)
            {
                intf.Review(strFileName, 1, 0);
                
            }
            else
            {
                intf.Review(strFileName, 0, 0);
                
            }
		}


        ~ReviewClickedECG()
        {
          
        }
    }
}
