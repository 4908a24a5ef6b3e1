using System;
using System.Windows.Forms;

namespace TestApp
{
    static class Program
    {
        /// <summary>
        /// A recording given as the only argument opens in one review; otherwise the main window runs.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            if (args.Length == 1)
            {
                new ReviewClickedECG(args[0]);
            }
            else
            {
                Application.Run(new DemoForm());
            }
        }
    }
}
