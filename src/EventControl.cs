/*
 * Base for panels that run device work off the UI thread, one job at a time per control. Process
 * disables the owner through Enable, runs the job on a background thread inside a lock that
 * controls given the same lock object share, reports any exception message through Error, and
 * re-enables on the UI thread. Message, Progress and Shot are raised on whichever thread calls
 * their helper.
 */
using System;
using System.Windows.Forms;
using System.Threading;
using Gardenor.Otd;
using System.Resources;

namespace Gardenor.Client.InspectionAdjustmentTool
{
    public class EventControl : UserControl
    {
        protected object Lock { get; set; }
        protected StringProvider StringProvider { get; set; }
        protected DeviceDescription Device { get; private set; }
        /// <summary>
        /// Non-null while a job runs or until its cleanup has run on the UI thread; Process uses it
        /// as the busy flag.
        /// </summary>
        Thread thread;
        public event Action<bool> Enable;
        public event Common.Controls.BaseForm.ProgressHandler Progress;
        public event Action<string> Message;
        public event Action<string> Error;
        public event MethodInvoker Shot;
        public EventControl() { }

        protected EventControl(DeviceDescription device, StringProvider stringProvider, object _lock)
        {
            Device = device;
            StringProvider = stringProvider;
            Lock = _lock;
            // Null cannot be locked on, and a value type is boxed separately for each caller, so
            // either is replaced by a new object that only this control uses.
            if (Lock == null || Lock is ValueType) { Lock = new object(); }
            thread = null;
        }

        public virtual void SetEnable(bool enable)
        {

        }

        protected void SetProgress(int current, int max)
        {
            if (Progress != null) { Progress(current, max); }
        }

        protected void ShowMessage(string message)
        {
            if (Message != null) { Message(message); }
        }

        protected void ShowError(Exception ex)
        {
            if (Error != null) { Error(ex.Message); }
        }

        protected void SnapShot()
        {
            if (Shot != null) { Shot(); }
        }

        protected void Process(MethodInvoker work)
        {
            // A call made while a job is busy is dropped, not queued.
            if (thread != null) { return; }
            thread = new Thread(() =>
            {
                lock (Lock)
                {
                    try
                    {
                        work();
                    }
                    catch (Exception ex)
                    {
                        ShowError(ex);
                    }
                    finally
                    {
                        // The cleanup runs on the UI thread, so Enable is raised and thread is
                        // cleared there; a new job cannot start until it has run.
                        BeginInvoke(new MethodInvoker(() =>
                        {
                            SetOwnerEnable(true);
                            thread = null;
                        }));
                    }
                }
            });
            thread.IsBackground = true;
            SetOwnerEnable(false);
            thread.Start();
        }

        private void SetOwnerEnable(bool enable)
        {
            if (Enable != null) { Enable(enable); }
        }
    }
}
