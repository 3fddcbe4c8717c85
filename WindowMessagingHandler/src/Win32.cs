/*
 * Declares two user32 imports: PostMessage queues a message for a window without waiting, and
 * RegisterWindowMessage maps a string to a message id.
 */
using System;
using System.Runtime.InteropServices;


namespace WindowMessagingHandler
{
  public class Win32
  {
    [DllImport("user32.dll")]
    public static extern bool PostMessage(IntPtr hWnd, IntPtr msg, int wParam, int lParam);

    [DllImport("user32.dll")]
    public static extern IntPtr RegisterWindowMessage(string lpString);
  }
}
