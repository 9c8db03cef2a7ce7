using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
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
        public static void Pump(Func<bool> until, int milliseconds = 20000)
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

        public static IEnumerable<Control> All(Control root)
        {
            foreach (Control child in root.Controls)
            {
                yield return child;
                foreach (Control grandChild in All(child))
                    yield return grandChild;
            }
        }

        public static T Find<T>(Control root, string name) where T : Control
        {
            return (T)root.Controls.Find(name, true).Single();
        }

        public static void Click(Control root, string name)
        {
            Find<Button>(root, name).PerformClick();
        }

        public static NumericUpDown Number(Control root, string name)
        {
            return Find<NumericUpDown>(root, name);
        }

        public static object Field(object owner, string name)
        {
            return owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(owner);
        }

        /// <summary>The main window, with auto-save writing into a folder of its own.</summary>
        public static MainForm Open(string autoSaveFolder = null)
        {
            MainForm form = new MainForm();
            Find<TextBox>(form, "textBoxPath").Text = autoSaveFolder ?? Path.Combine(Path.GetTempPath(), "inspection-tests");
            form.Show();
            Application.DoEvents();
            return form;
        }

        /// <summary>Refreshes the unit list and picks the given unit.</summary>
        public static MainForm OpenUnit(int index, string autoSaveFolder = null)
        {
            MainForm form = Open(autoSaveFolder);
            Find<Button>(form, "buttonRequest").PerformClick();
            Find<ComboBox>(form, "comboBoxItems").SelectedIndex = index;
            Application.DoEvents();
            return form;
        }

        /// <summary>Clicks the board's radio button and gives its panel.</summary>
        public static T Board<T>(MainForm form, string id) where T : BoardControl
        {
            All(form).OfType<RadioButton>().Single(radio => radio.Text == id).PerformClick();
            Application.DoEvents();
            return All(form).OfType<T>().Single(panel => panel.DeviceID.ToString() == id);
        }

        public static string Status(Form form)
        {
            return form.Controls.OfType<StatusStrip>().Single().Items[0].Text;
        }

        /// <summary>Starts a panel's work and waits until the panel is enabled again; gives the errors it reported.</summary>
        public static List<string> Run(EventControl panel, Action start)
        {
            bool done = false;
            List<string> errors = new List<string>();
            Action<bool> enable = enabled => done |= enabled;
            Action<string> error = message => { lock (errors) errors.Add(message); };
            panel.Enable += enable;
            panel.Error += error;
            // An error is also shown in a message box: it is accepted as a user would.
            try
            {
                using (Answer(dialog => dialog.DialogResult = DialogResult.OK, "MessageBoxForm"))
                {
                    start();
                    Pump(() => done);
                }
            }
            finally
            {
                panel.Enable -= enable;
                panel.Error -= error;
            }
            return errors;
        }

        /// <summary>Answers the next modal dialog (of the given kind, if named) as soon as it opens.</summary>
        public static IDisposable Answer(Action<Form> answer, string kind = null)
        {
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 };
            timer.Tick += (sender, e) =>
            {
                Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(form => form.Modal && (kind == null || form.GetType().Name == kind));
                if (dialog == null)
                    return;
                timer.Dispose();
                answer(dialog);
            };
            timer.Start();
            return timer;
        }
    }

    /// <summary>What the device stand-in wrote to the console while it was captured.</summary>
    internal sealed class DeviceLog : IDisposable
    {
        private readonly TextWriter original = Console.Out;
        private readonly StringWriter lines = new StringWriter();

        public DeviceLog()
        {
            Console.SetOut(TextWriter.Synchronized(this.lines));
        }

        public string Text
        {
            get { return this.lines.ToString(); }
        }

        public void Dispose()
        {
            Console.SetOut(this.original);
        }
    }
}
