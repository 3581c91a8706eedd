/*
 * Shows a borderless, non-modal, pale red notification strip owned by the given form, placed
 * inside its lower edge, and closes it after the given number of milliseconds with a Windows Forms
 * timer.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Gartetix.GartetixX.Message
{
    /// <summary>
    /// Non-modal notification at the bottom of the owner form; it closes itself after the given time.
    /// </summary>
    public static class MessageNotify
    {
        public static void Show(string aText, NotifyType aNotifyType, Form aOwner, int aDurationMs = 5000)
        {
            Form lForm = new Form();
            lForm.FormBorderStyle = FormBorderStyle.None;
            lForm.ShowInTaskbar = false;
            lForm.StartPosition = FormStartPosition.Manual;
            // The strip is 40 pixels narrower than the owner, e.g. an 800 pixel wide owner gives a
            // 760 pixel strip, 20 pixels in from each side.
            lForm.Size = new Size(aOwner.Width - 40, 60);
            lForm.Location = new Point(aOwner.Left + 20, aOwner.Bottom - lForm.Height - 20);
            lForm.BackColor = Color.FromArgb(255, 224, 224);
            lForm.Controls.Add(new Label { Text = aText, Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleCenter });

            Timer lTimer = new Timer { Interval = aDurationMs };
            lTimer.Tick += (s, e) => lForm.Close();
            // Closing disposes both the timer and the form, so nothing is left once the
            // notification ends.
            lForm.FormClosed += (s, e) =>
            {
                lTimer.Dispose();
                lForm.Dispose();
            };
            lForm.Show(aOwner);
            // The timer starts only after Show, so the duration counts from when the strip
            // appears.
            lTimer.Start();
        }
    }
}
