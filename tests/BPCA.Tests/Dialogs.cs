/*
 * Runs an action on the calling thread while a polling thread dismisses message boxes, and returns
 * how many it closed. The poller scans Application.OpenForms every 20 ms until the action returns
 * or throws. The done flag, read and written through Volatile, is the only signal between the two
 * threads. Join makes sure the count is read after the last close.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows.Forms;

namespace BPCA.Tests
{
    /// <summary>
    /// Answers Util's message boxes: while an action runs, a background thread closes each open
    /// MessageBoxForm with Yes (an OK-only box closes the same way).
    /// </summary>
    static class Dialogs
    {
        public static int Answer(Action action)
        {
            HashSet<Form> answered = new HashSet<Form>();
            bool done = false;
            Thread answerer = new Thread(() =>
            {
                while (!Volatile.Read(ref done))
                {
                    Form[] open;
                    try
                    {
                        // Copying the collection can throw if a form opens or closes
                        // mid-enumeration, so the scan is simply tried again.
                        open = Application.OpenForms.Cast<Form>().ToArray();
                    }
                    catch (InvalidOperationException)
                    {
                        continue;
                    }
                    // The answered set keeps a box that is still closing from being answered
                    // twice, and its size is the method's result.
                    foreach (Form form in open.Where(f => f.GetType().Name == "MessageBoxForm" && f.IsHandleCreated && !answered.Contains(f)))
                    {
                        answered.Add(form);
                        // DialogResult is set on the form's own thread through Invoke, and setting
                        // it closes the modal box.
                        form.Invoke((Action)(() => form.DialogResult = DialogResult.Yes));
                    }
                    Thread.Sleep(20);
                }
            });
            answerer.Start();
            try
            {
                action();
            }
            finally
            {
                Volatile.Write(ref done, true);
                answerer.Join();
            }
            return answered.Count;
        }
    }
}
