/*
 * Broadcasts two registered window messages, a start signal and a stop signal, to all top-level
 * windows. Each message id is registered from a fixed string on first property read and then
 * cached. The send methods post the cached id. Disposal releases any native window handle that is
 * attached.
 */
using System;
using System.Windows.Forms;


namespace WindowMessagingHandler
{
  public class clsWindowMessaging : NativeWindow, IDisposable
  {
    private const int HWND_BROADCAST = 0xFFFF;
    private bool disposed = false;
    /// <summary>
    /// Zero means the id is not yet registered.
    /// </summary>
    private IntPtr CSHARP_TO_CMessageId_Start = IntPtr.Zero;
    private IntPtr CSHARP_TO_CMessageId_Stop = IntPtr.Zero;
    private string MSG_CSHARP_TO_C_Start = "305A0848-D183-44a3-A22E-92A2FD0797BA";
    private string MSG_CSHARP_TO_C_Stop = "1AF7BE61-A502-4805-A79D-0C0027360EB6";
    
    public clsWindowMessaging()
    {
    }

    /// <summary>Posts the Start message to every top-level window</summary>
    public void SendMessageToC_Start()
    {
      IntPtr hWnd = (IntPtr)HWND_BROADCAST;
      if (IntPtr.Zero != hWnd)
      {
        // Reading the property registers the id if needed, so no setup call is required before
        // sending.
        Win32.PostMessage(hWnd, CSHARP_TO_C_MessageId_Start, 0, 0);
      }
    }

    /// <summary>Posts the Stop message to every top-level window</summary>
    public void SendMessageToC_Stop()
    {

      IntPtr hWnd = (IntPtr)HWND_BROADCAST;
      if (IntPtr.Zero != hWnd)
      {
        Win32.PostMessage(hWnd, CSHARP_TO_C_MessageId_Stop, 0, 0);
      }
    }

    public IntPtr CSHARP_TO_C_MessageId_Start
    {
      get
      {
        if (IntPtr.Zero.Equals(CSHARP_TO_CMessageId_Start))
        {
          // Registering the same string yields the same id in every process, so a receiver that
          // registers it sees matching messages.
          CSHARP_TO_CMessageId_Start = Win32.RegisterWindowMessage(MSG_CSHARP_TO_C_Start);
        }
        return (CSHARP_TO_CMessageId_Start);
      }
    }

    public IntPtr CSHARP_TO_C_MessageId_Stop
    {
      get
      {
        if (IntPtr.Zero.Equals(CSHARP_TO_CMessageId_Stop))
        {
          CSHARP_TO_CMessageId_Stop = Win32.RegisterWindowMessage(MSG_CSHARP_TO_C_Stop);
        }
        return (CSHARP_TO_CMessageId_Stop);
      }
    }

    #region IDisposable Members

    public void Dispose()
    {
      Dispose(true);
      GC.SuppressFinalize(this);
    }

    private void Dispose(bool disposing)
    {
      if (!this.disposed)
      {
        if (!Handle.Equals(IntPtr.Zero))
        {
          // ReleaseHandle detaches the handle without destroying the window.
          ReleaseHandle();
        }
      }
      // Once set, later Dispose or finalizer calls do nothing.
      this.disposed = true;
    }

    ~clsWindowMessaging()
    {
      Dispose(false);
    }

    #endregion
  }
}
