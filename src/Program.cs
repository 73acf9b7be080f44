/*
 * Runs the Windows Forms message loop with MainForm until it closes.
 */
using System;
using System.Windows.Forms;

namespace VE_Map_Downloader
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.Run(new MainForm());
        }
    }
}
