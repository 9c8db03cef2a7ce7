using System;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;

// WinForms runs on one thread: the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Gardenor.Client.InspectionAdjustmentTool.Tests
{
    /// <summary>Drives the program's windows as a user would: by control name, clicks and the message loop.</summary>
    internal static class Ui
    {
        public static void Pump(Func<bool> until, int milliseconds = 15000)
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (!until())
            {
                if (watch.ElapsedMilliseconds > milliseconds)
                    throw new TimeoutException("The window did not get there in time.");
                Application.DoEvents();
                Thread.Sleep(5);
            }
        }

        public static T Find<T>(Control root, string name) where T : Control
        {
            return (T)root.Controls.Find(name, true).Single();
        }

        public static MainForm Open()
        {
            MainForm form = new MainForm();
            form.Show();
            Application.DoEvents();
            return form;
        }

        public static string Status(Form form)
        {
            return form.Controls.OfType<StatusStrip>().Single().Items[0].Text;
        }
    }
}
