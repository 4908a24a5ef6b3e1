// Stand-in for the engine's recording format and PDF report: a recording is the XML of this class
// (patient fields, confirmed flag, samples in microvolts at 500 a second), and a report is a one-page PDF 1.4.
using System;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Text;
using System.Xml.Serialization;

namespace ATL
{
    public class Recording
    {
        public static readonly string[] Genders = { "Unspecified", "Male", "Female" };
        static readonly XmlSerializer serializer = new XmlSerializer(typeof(Recording));

        public string FirstName, LastName, PatientId;
        public double Height, Weight;
        public int Gender, YearOfBirth, MonthOfBirth, DayOfBirth;
        public bool Confirmed;
        public int[] Samples = new int[0];

        public static Recording Load(string fileName)
        {
            using (Stream s = File.OpenRead(fileName))
                return (Recording)serializer.Deserialize(s);
        }

        public void Save(string fileName)
        {
            using (Stream s = File.Create(fileName))
                serializer.Serialize(s, this);
        }

        // the patient line of the report
        public override string ToString()
        {
            return string.Format(CultureInfo.InvariantCulture, "{0}, {1}   ID: {2}   Born: {3}-{4:00}-{5:00}   {6}   {7} in   {8} lb",
                LastName, FirstName, PatientId, YearOfBirth, MonthOfBirth, DayOfBirth, Genders[Gender], Height, Weight);
        }

        // the trace across the rectangle, 1 mV to a quarter of its height
        public PointF[] Trace(RectangleF r)
        {
            PointF[] points = new PointF[Samples.Length];
            for (int i = 0; i < points.Length; i++)
                points[i] = new PointF(r.Left + r.Width * i / Math.Max(1, points.Length - 1), r.Top + r.Height / 2 - Samples[i] * r.Height / 4000);
            return points;
        }

        public void Draw(Graphics g, Rectangle r)
        {
            g.DrawString(ToString(), SystemFonts.DefaultFont, Brushes.Black, r.Location);
            PointF[] points = Trace(new RectangleF(r.Left, r.Top + 20, r.Width, r.Height - 20));
            if (points.Length > 1)
                g.DrawLines(Pens.Black, points);
        }

        // a landscape letter page: the patient line in Helvetica, the trace as a path
        public void WritePdf(string fileName)
        {
            StringBuilder content = new StringBuilder("BT /F1 10 Tf 36 570 Td (" + ToString().Replace("\\", "\\\\").Replace("(", "\\(").Replace(")", "\\)") + ") Tj ET\n0.5 w\n");
            PointF[] points = Trace(new RectangleF(36, 60, 720, 480));
            for (int i = 0; i < points.Length; i++)
                content.AppendFormat(CultureInfo.InvariantCulture, "{0:0.##} {1:0.##} {2}\n", points[i].X, 612 - points[i].Y, i == 0 ? "m" : "l");
            content.Append("S");
            string[] objects = {
                "<< /Type /Catalog /Pages 2 0 R >>",
                "<< /Type /Pages /Kids [3 0 R] /Count 1 >>",
                "<< /Type /Page /Parent 2 0 R /MediaBox [0 0 792 612] /Resources << /Font << /F1 4 0 R >> >> /Contents 5 0 R >>",
                "<< /Type /Font /Subtype /Type1 /BaseFont /Helvetica >>",
                "<< /Length " + content.Length + " >>\nstream\n" + content + "\nendstream" };
            StringBuilder pdf = new StringBuilder("%PDF-1.4\n");
            StringBuilder xref = new StringBuilder("xref\n0 6\n0000000000 65535 f \n");
            for (int i = 0; i < objects.Length; i++)
            {
                xref.Append(pdf.Length.ToString("D10") + " 00000 n \n");
                pdf.Append(i + 1 + " 0 obj\n" + objects[i] + "\nendobj\n");
            }
            pdf.Append(xref + "trailer\n<< /Size 6 /Root 1 0 R >>\nstartxref\n" + pdf.Length + "\n%%EOF\n");
            File.WriteAllText(fileName, pdf.ToString(), Encoding.ASCII);
        }
    }
}
