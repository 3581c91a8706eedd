// Stand-in for WPF's System.Windows.Input.Keyboard (PresentationCore), written from its callers in src/.
// It answers from the key map of the X display the program runs on (libX11's XQueryKeymap), so a key
// held before the call counts. Key is WPF's own enum from WindowsBase, which Mono has.
using System.Runtime.InteropServices;

namespace System.Windows.Input
{
    public static class Keyboard
    {
        private static readonly object _lock = new object();
        private static IntPtr _display;

        public static bool IsKeyDown(Key aKey)
        {
            int lKeySym;
            switch (aKey)
            {
                case Key.LeftAlt:
                    lKeySym = 0xffe9; // XK_Alt_L
                    break;
                case Key.LeftCtrl:
                    lKeySym = 0xffe3; // XK_Control_L
                    break;
                case Key.V:
                    lKeySym = 0x76; // XK_v
                    break;
                default:
                    return false;
            }
            lock (_lock)
            {
                if (_display == IntPtr.Zero)
                {
                    _display = XOpenDisplay(IntPtr.Zero);
                    if (_display == IntPtr.Zero)
                    {
                        return false;
                    }
                }
                byte lKeyCode = XKeysymToKeycode(_display, (IntPtr)lKeySym);
                var lKeys = new byte[32];
                XQueryKeymap(_display, lKeys);
                return lKeyCode != 0 && (lKeys[lKeyCode / 8] & (1 << (lKeyCode % 8))) != 0;
            }
        }

        [DllImport("libX11")]
        private static extern IntPtr XOpenDisplay(IntPtr aName);

        [DllImport("libX11")]
        private static extern byte XKeysymToKeycode(IntPtr aDisplay, IntPtr aKeySym);

        [DllImport("libX11")]
        private static extern int XQueryKeymap(IntPtr aDisplay, byte[] aKeys);
    }
}
