/*
 * Sets the text input mode of a Windows CE control. It briefly captures the mouse to learn the
 * control's native window handle, then sends EM_SETINPUTMODE with the given mode to that window's
 * first child.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace DorsaVia.Products.BenzinVerbrauch.SMP
{    
	public class ControlInput
    {         
        [System.Runtime.InteropServices.DllImport("coredll")]
        private static extern IntPtr GetCapture();

        [System.Runtime.InteropServices.DllImport("coredll")]
        private static extern IntPtr GetWindow(IntPtr hWnd, int uCmd);

        [System.Runtime.InteropServices.DllImport("coredll")]
        private static extern IntPtr SendMessage(IntPtr hWnd, ushort msg, ushort wParam, ushort lParam);

		public static void SetInputMode(Control ctrl, InputMode mode)
		{
            const int GW_CHILD = 5;
            const ushort EM_SETINPUTMODE = 222;

            // Turning capture on makes the control's own window the capture window. GetCapture
            // then returns that handle. Capture is released before the message is sent.
            ctrl.Capture = true;
            IntPtr hwndCapture = GetCapture();

            ctrl.Capture = false;
            IntPtr hwndEdit = GetWindow(hwndCapture, GW_CHILD);

            SendMessage(hwndEdit, EM_SETINPUTMODE, 0, (ushort)mode);
        }

    }
}
