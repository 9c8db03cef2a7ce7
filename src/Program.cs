/*
 * Starts the tool: turns on visual styles, then runs MainForm's message loop until that window
 * closes.
 */
using System;
using System.Windows.Forms;

namespace Gardenor.Client.InspectionAdjustmentTool
{
    static class Program
    {
        /// <summary>
        /// Windows Forms needs a single-threaded apartment on the UI thread for COM-based features
        /// such as the clipboard and common dialogs.
        /// </summary>
        [STAThread]
        static void Main()
        {
            // This must run before any control is created, or those controls keep the classic
            // look.
            Application.EnableVisualStyles();
            Application.Run(new MainForm());
        }
    }
}
