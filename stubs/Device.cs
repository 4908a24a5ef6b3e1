// Stand-in for the ECG recorder: the environment variable ECG_DEVICE names a text file of samples
// in microvolts, 500 a second, separated by white space or commas. Without it the device is not connected.
using System;
using System.IO;
using System.Windows.Forms;

namespace ATL
{
    internal static class Device
    {
        internal static int[] Read()
        {
            string file = Environment.GetEnvironmentVariable("ECG_DEVICE");
            if (file == null || !File.Exists(file))
            {
                MessageBox.Show("The ECG recorder is not connected.", Module1.Name);
                return null;
            }
            return Array.ConvertAll(File.ReadAllText(file).Split(new[] { ' ', '\t', '\r', '\n', ',' }, StringSplitOptions.RemoveEmptyEntries), int.Parse);
        }
    }
}
