using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

namespace Gartetix.GartetixX.Message
{
    /// <summary>
    /// Modal progress dialog. Show blocks until Hide closes it (OK) or the user cancels (Cancel);
    /// Step and Hide may be called from any thread.
    /// </summary>
    public static class MessageProgress
    {
        private static Form _form;
        private static ProgressBar _progressBar;
        private static int _position;
        private static volatile bool _hideRequested;

        public static DialogResult Show(int aSteps)
        {
            using (Form lForm = new Form())
            {
                lForm.Text = string.Empty;
                lForm.FormBorderStyle = FormBorderStyle.FixedDialog;
                lForm.ControlBox = false;
                lForm.ShowInTaskbar = false;
                lForm.StartPosition = FormStartPosition.CenterScreen;
                lForm.ClientSize = new Size(360, 80);

                _progressBar = new ProgressBar { Maximum = aSteps, Location = new Point(12, 12), Size = new Size(336, 23) };
                Button lButtonCancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Location = new Point(273, 45) };
                lForm.Controls.Add(_progressBar);
                lForm.Controls.Add(lButtonCancel);
                lForm.CancelButton = lButtonCancel;
                // Steps made before the dialog was shown.
                lForm.Shown += (s, e) => UpdateProgressBar();
                // Hide may come before the dialog's window exists or its modal loop runs (Mono
                // pumps posted calls while it creates the window): the request is kept and the
                // dialog closes on the next tick of its own loop.
                _hideRequested = false;
                var lHideTimer = new System.Windows.Forms.Timer { Interval = 20 };
                lHideTimer.Tick += (s, e) => { if (_hideRequested) lForm.DialogResult = DialogResult.OK; };
                lHideTimer.Start();

                _form = lForm;
                DialogResult lResult = lForm.ShowDialog();
                lHideTimer.Dispose();
                _form = null;
                _position = 0;
                return lResult;
            }
        }

        public static void Step()
        {
            Interlocked.Increment(ref _position);
            Form lForm = _form;
            if (lForm != null && lForm.IsHandleCreated)
            {
                lForm.BeginInvoke((Action)UpdateProgressBar);
            }
        }

        public static void Hide()
        {
            _hideRequested = true;
        }

        private static void UpdateProgressBar()
        {
            _progressBar.Value = Math.Min(_position, _progressBar.Maximum);
        }
    }
}
