// Stand-in for WPF's System.Windows.Input.Keyboard (PresentationCore), written from its callers in src/.
// It answers from the Windows Forms key state. Key is WPF's own enum from WindowsBase, which Mono has.
using System.Collections.Generic;
using System.Windows.Forms;

namespace System.Windows.Input
{
    public static class Keyboard
    {
        private static readonly KeyStateFilter _keyState = new KeyStateFilter();

        // Keys are seen from the first call on, through the key messages of the application's message loop.
        static Keyboard()
        {
            Application.AddMessageFilter(_keyState);
        }

        public static bool IsKeyDown(Key aKey)
        {
            switch (aKey)
            {
                case Key.LeftAlt:
                    return (Control.ModifierKeys & Keys.Alt) == Keys.Alt;
                case Key.LeftCtrl:
                    return (Control.ModifierKeys & Keys.Control) == Keys.Control;
                case Key.V:
                    return _keyState.IsDown(Keys.V);
                default:
                    return false;
            }
        }

        private class KeyStateFilter : IMessageFilter
        {
            private const int WM_KEYDOWN = 0x100;
            private const int WM_KEYUP = 0x101;
            private const int WM_SYSKEYDOWN = 0x104;
            private const int WM_SYSKEYUP = 0x105;
            private readonly HashSet<Keys> _down = new HashSet<Keys>();

            public bool IsDown(Keys aKey)
            {
                lock (_down)
                {
                    return _down.Contains(aKey);
                }
            }

            public bool PreFilterMessage(ref Message m)
            {
                Keys lKey = (Keys)((int)m.WParam.ToInt64() & (int)Keys.KeyCode);
                lock (_down)
                {
                    if (m.Msg == WM_KEYDOWN || m.Msg == WM_SYSKEYDOWN)
                    {
                        _down.Add(lKey);
                    }
                    else if (m.Msg == WM_KEYUP || m.Msg == WM_SYSKEYUP)
                    {
                        _down.Remove(lKey);
                    }
                }
                return false;
            }
        }
    }
}
