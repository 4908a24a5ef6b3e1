/*
 * Helpers the tests use to drive the program. Answer polls the open forms with a WinForms timer,
 * and Click and Choose find controls through the recursive Find. Message, Run and Intf reach
 * private members by reflection.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ECG;
using TestApp;

// Drives the program's windows as a user does: the next windows that open are answered from inside their modal loops.
static class Ui
{
    public static readonly string Device = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ecg-device.txt");

    public static string Folder()
    {
        // Each call creates a new GUID-named folder under the temp path and returns its full path.
        return Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString())).FullName;
    }

    public static void Answer(params Action<Form>[] answers)
    {
        // Takes a snapshot of the forms open now, so only windows that open later are answered.
        List<Form> seen = Application.OpenForms.Cast<Form>().ToList();
        // A WinForms timer ticks through the message loop, so it keeps firing while a modal dialog
        // is pumping messages.
        Timer timer = new Timer { Interval = 200 };
        int next = 0;
        Form shown = null;
        timer.Tick += (s, e) =>
        {
            // a window is answered on the tick after it is first seen, when it has settled
            Form f = Application.OpenForms.Cast<Form>().LastOrDefault(x => x.Visible && !seen.Contains(x));
            // A new visible form must be the same one on two ticks in a row before it is answered.
            // A form first found on tick 1 is stored in shown, and if tick 2 finds it again, it is
            // answered.
            if (f == null || f != shown)
            {
                shown = f;
                return;
            }
            seen.Add(f);
            // With two answers, the first window gets answers[0]. The second window gets
            // answers[1], and the timer stops before that last answer runs, even if it blocks.
            if (++next == answers.Length)
                timer.Stop();
            answers[next - 1](f);
        };
        timer.Start();
    }

    public static List<T> Find<T>(Control c) where T : Control
    {
        // Searches depth first, keeping each match of T ahead of the matches found among its
        // descendants.
        return c.Controls.Cast<Control>().SelectMany(k => (k is T ? new[] { (T)k } : new T[0]).Concat(Find<T>(k))).ToList();
    }

    public static void Click(Form f, string text)
    {
        Find<Button>(f).First(b => b.Text == text).PerformClick();
    }

    // types the file into a file dialog and accepts it
    public static void Choose(Form f, string file)
    {
        // The path goes into the first editable combo box; drop-down lists such as a file-type
        // filter are skipped.
        Find<ComboBox>(f).First(c => c.DropDownStyle != ComboBoxStyle.DropDownList).Text = file;
        Find<Button>(f).First(b => b.Text == "Save" || b.Text == "Open").PerformClick();
    }

    public static string Message(Form box)
    {
        // Reads the private field msgbox_text, so box must be a type that declares it.
        return (string)box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box);
    }

    public static void Run(DemoForm form, string handler)
    {
        // Both the sender and the event arguments are passed as null.
        typeof(DemoForm).GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { null, null });
    }

    public static CMECGInterface Intf(DemoForm form)
    {
        return (CMECGInterface)typeof(DemoForm).GetField("intf", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
    }
}
