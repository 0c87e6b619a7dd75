using System;
using System.Windows.Forms;

namespace BelvaVel
{
    /// <summary>
    /// Does the host program's part for the scan form: creates it, hands it the path of gta_sa.exe
    /// that the OGG REPORT tab hashes, and shows it.
    /// </summary>
    static class Program
    {
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Scan_All scan = new Scan_All();
            if (args.Length > 0)
                scan.GTAPath = args[0];
            // Returns when the form hides itself on close.
            scan.ShowDialog();
        }
    }
}
