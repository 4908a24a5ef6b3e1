// Stand-in for the engine's windows: acquisition, patient information, review and options.
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace ATL
{
    internal static class Windows
    {
        static Panel Trace(Func<Recording> recording)
        {
            Panel trace = new Panel { Dock = DockStyle.Fill, BackColor = Color.White };
            trace.Paint += (s, a) => recording().Draw(a.Graphics, Rectangle.Inflate(trace.ClientRectangle, -10, -10));
            trace.Resize += (s, a) => trace.Invalidate();
            return trace;
        }

        static DialogResult Dialog(string title, Control body)
        {
            Form f = new Form { Text = title, Width = 520, Height = 170, FormBorderStyle = FormBorderStyle.FixedDialog, MaximizeBox = false, MinimizeBox = false, StartPosition = FormStartPosition.CenterScreen };
            Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK }, cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel };
            FlowLayoutPanel bar = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 35, FlowDirection = FlowDirection.RightToLeft };
            bar.Controls.AddRange(new Control[] { cancel, ok });
            body.Dock = DockStyle.Fill;
            f.Controls.AddRange(new Control[] { body, bar });
            f.AcceptButton = ok;
            f.CancelButton = cancel;
            return f.ShowDialog();
        }

        static string Ask(FileDialog dialog, string filter, string fileName)
        {
            dialog.Filter = filter;
            dialog.InitialDirectory = Path.GetDirectoryName(fileName);
            dialog.FileName = Path.GetFileName(fileName);
            return dialog.ShowDialog() == DialogResult.OK ? dialog.FileName : null;
        }

        // records until the user's choice: 0 cancel, 1 save, 2 review, 3 print, 4 print to file
        internal static int Acquire(Recording r, bool statTest)
        {
            Form f = new Form { Text = "ECG Acquisition", Width = 900, Height = 450, StartPosition = FormStartPosition.CenterScreen };
            int res = 0;
            PatientEditor editor = statTest ? new PatientEditor(r) { Dock = DockStyle.Top } : null;
            FlowLayoutPanel bar = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 35 };
            string[] choices = { "Cancel", "Save", "Review", "Print", "Print to File" };
            for (int i = 1; i <= choices.Length; i++)
            {
                int choice = i % choices.Length;
                Button button = new Button { Text = choices[choice], AutoSize = true };
                button.Click += (s, a) => { res = choice; f.Close(); };
                bar.Controls.Add(button);
            }
            f.Controls.AddRange(new Control[] { Trace(() => r), bar });
            if (editor != null)
                f.Controls.Add(editor);
            f.ShowDialog();
            if (editor != null && res != 0)
                editor.Apply(r);
            return res;
        }

        internal static int PatientDialog(Recording r)
        {
            PatientEditor editor = new PatientEditor(r);
            if (Dialog("Patient Information", editor) != DialogResult.OK)
                return 0;
            editor.Apply(r);
            return 1;
        }

        internal static int Options(Engine e)
        {
            TextBox folder = new TextBox { Text = e.StatTestPath, Width = 380 };
            FlowLayoutPanel body = new FlowLayoutPanel();
            body.Controls.Add(new Label { Text = "STAT test folder", AutoSize = true });
            body.Controls.Add(folder);
            if (!e.NoBrowse)
            {
                Button browse = new Button { Text = "Browse..." };
                browse.Click += (s, a) =>
                {
                    FolderBrowserDialog dialog = new FolderBrowserDialog { SelectedPath = folder.Text };
                    if (dialog.ShowDialog() == DialogResult.OK)
                        folder.Text = dialog.SelectedPath;
                };
                body.Controls.Add(browse);
            }
            if (Dialog("Options", body) != DialogResult.OK)
                return 0;
            e.StatTestPath = folder.Text;
            return 1;
        }

        // the recording's patient, confirmed status and trace, counted in the engine's review windows
        internal static Form Review(Engine e, string fileName, bool confirmed)
        {
            Recording r = null;
            Form f = new Form { Width = 900, Height = 450, StartPosition = FormStartPosition.CenterScreen };
            Panel trace = Trace(() => r);
            Action<bool> title = status => f.Text = Path.GetFileName(fileName) + (status ? " - Confirmed" : " - Not confirmed");
            Action<string> open = name =>
            {
                fileName = name;
                r = Recording.Load(name);
                trace.Invalidate();
            };
            ToolStripMenuItem file = new ToolStripMenuItem("&File");
            file.DropDownItems.Add(new ToolStripMenuItem("&Open...", null, (s, a) =>
            {
                string name = Ask(new OpenFileDialog(), "Scp files (*.scp)|*.scp", fileName);
                if (name != null)
                {
                    open(name);
                    title(r.Confirmed);
                }
            }) { Enabled = !e.NoOpenMenu });
            file.DropDownItems.Add(new ToolStripMenuItem("&Export to XML...", null, (s, a) =>
            {
                string name = Ask(new SaveFileDialog(), "XML files (*.xml)|*.xml", Path.ChangeExtension(fileName, ".xml"));
                if (name != null)
                    r.Save(name);
            }) { Enabled = !e.NoExportMenu });
            MenuStrip menu = new MenuStrip();
            menu.Items.Add(file);
            f.Controls.AddRange(new Control[] { trace, menu });
            f.MainMenuStrip = menu;
            if (e.SaveAndPdfButton)
            {
                Button save = new Button { Text = "Save and Generate PDF", Dock = DockStyle.Bottom, Height = 30 };
                save.Click += (s, a) =>
                {
                    string pdf = Path.ChangeExtension(fileName, ".pdf");
                    if (!e.PdfWithScpName && (pdf = Ask(new SaveFileDialog(), "PDF files (*.pdf)|*.pdf", pdf)) == null)
                        return;
                    r.Confirmed = true;
                    r.Save(fileName);
                    title(true);
                    r.WritePdf(pdf);
                    if (!e.NoViewer)
                        try { Process.Start(pdf); } catch { }
                    if (e.CloseAfterPdf)
                        f.Close();
                };
                f.Controls.Add(save);
            }
            open(fileName);
            title(confirmed);
            e.Reviews.Add(f);
            f.FormClosed += (s, a) => e.Reviews.Remove(f);
            return f;
        }
    }

    // edits the patient fields of a recording
    internal class PatientEditor : FlowLayoutPanel
    {
        TextBox first, last, id;
        DateTimePicker birth;
        ComboBox gender = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
        NumericUpDown height, weight;

        internal PatientEditor(Recording r)
        {
            AutoSize = true;
            Add("First name", first = new TextBox { Text = r.FirstName });
            Add("Last name", last = new TextBox { Text = r.LastName });
            Add("Patient ID", id = new TextBox { Text = r.PatientId });
            Add("Birth date", birth = new DateTimePicker { Format = DateTimePickerFormat.Short, Width = 100, Value = new DateTime(r.YearOfBirth, r.MonthOfBirth, r.DayOfBirth) });
            gender.Items.AddRange(Recording.Genders);
            gender.SelectedIndex = r.Gender;
            Add("Gender", gender);
            Add("Height (in)", height = new NumericUpDown { Maximum = 1000, DecimalPlaces = 1, Width = 60, Value = (decimal)r.Height });
            Add("Weight (lb)", weight = new NumericUpDown { Maximum = 1000, DecimalPlaces = 1, Width = 60, Value = (decimal)r.Weight });
        }

        void Add(string label, Control control)
        {
            Controls.Add(new Label { Text = label, AutoSize = true, Padding = new Padding(0, 6, 0, 0) });
            Controls.Add(control);
        }

        internal void Apply(Recording r)
        {
            r.FirstName = first.Text; r.LastName = last.Text; r.PatientId = id.Text;
            r.YearOfBirth = birth.Value.Year; r.MonthOfBirth = birth.Value.Month; r.DayOfBirth = birth.Value.Day;
            r.Gender = gender.SelectedIndex;
            r.Height = (double)height.Value; r.Weight = (double)weight.Value;
        }
    }
}
