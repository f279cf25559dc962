/*
 * Entry point: runs MainForm on the single-threaded apartment thread WinForms needs.
 */
namespace MindFusion.Scheduling.Compact.Samples.CS.Demo
{
    using System;
    using System.Windows.Forms;

    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.Run(new MainForm());
        }
    }
}
