using System;
using TCS.Desk.Media;
using AForge.Video.DirectShow;

namespace LordaTro
{
    // Wraps a native window handle so it can be used as an IWin32Window owner
    internal class WindowWrapper : System.Windows.Forms.IWin32Window
    {
        /// <summary>
        /// Holds the handle as given; the window itself and its lifetime stay with the caller.
        /// </summary>
        private IntPtr _hwnd;

        public WindowWrapper(IntPtr handle)
        {
            _hwnd = handle;
        }

        public IntPtr Handle
        {
            get { return _hwnd; }
        }
    }

}
