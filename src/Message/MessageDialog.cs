using System;
using System.Threading;
using System.Windows.Forms;
using Gartetix.GartetixX.Tools;

namespace Gartetix.GartetixX.Message
{
    /// <summary>
    /// Modal message box.
    /// </summary>
    public static class MessageDialog
    {
        /// <summary>
        /// Shows the message on the owner's UI thread, so it may be called from a worker thread.
        /// </summary>
        public static DialogResult Show(Form aOwner, string aText, string aCaption, MessageBoxButtons aButtons, MessageDialogIcon aIcon = MessageDialogIcon.Info)
        {
            // Launcher starts its worker before it shows the form. A worker (a thread without a
            // Windows Forms context) waits up to ten seconds until the owner's window is made and
            // Invoke can reach its UI thread; a message shown on the worker meanwhile could not be
            // clicked under Mono.
            var lEnd = DateTime.Now.AddSeconds(10);
            while (!(SynchronizationContext.Current is WindowsFormsSynchronizationContext) && !aOwner.InvokeRequired && DateTime.Now < lEnd)
            {
                Thread.Sleep(50);
            }

            // Before the owner's window exists its UI thread is not known: show it without owner.
            if (!aOwner.IsHandleCreated)
            {
                return Show(aText, aCaption, aButtons, aIcon);
            }

            DialogResult lResult = DialogResult.None;
            aOwner.SynchronizedInvoke(() =>
            {
                lResult = MessageBox.Show(aOwner, aText, aCaption, aButtons, (MessageBoxIcon)aIcon);
            });
            return lResult;
        }

        public static DialogResult Show(string aText, string aCaption, MessageBoxButtons aButtons, MessageDialogIcon aIcon)
        {
            return MessageBox.Show(aText, aCaption, aButtons, (MessageBoxIcon)aIcon);
        }
    }
}
