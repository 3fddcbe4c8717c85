/*
 * Checks that clsWindowMessaging registers two distinct ids, that a second instance gets the same
 * ids, and that each send posts its id with zero parameters, read back from native standard error.
 */
using System;
using WindowMessagingHandler;
using Xunit;

namespace Tests
{
    /// <summary>Registering and broadcasting through clsWindowMessaging, with the user32 stand-in in stubs/.</summary>
    public class WindowMessagingTests
    {
        [Fact]
        public void StartAndStop_RegisterTwoKeptIdsAndPostThemToEveryWindow()
        {
            using (clsWindowMessaging first = new clsWindowMessaging())
            using (clsWindowMessaging second = new clsWindowMessaging())
            {
                long start = first.CSHARP_TO_C_MessageId_Start.ToInt64();
                long stop = first.CSHARP_TO_C_MessageId_Stop.ToInt64();
                // RegisterWindowMessage returns ids from 0xC000 through 0xFFFF.
                Assert.InRange(start, 0xC000, 0xFFFF);
                Assert.InRange(stop, 0xC000, 0xFFFF);
                Assert.NotEqual(start, stop);
                Assert.Equal(start, first.CSHARP_TO_C_MessageId_Start.ToInt64());
                // Registering the same string again yields the same id, so a second instance
                // matches the first.
                Assert.Equal(start, second.CSHARP_TO_C_MessageId_Start.ToInt64());
                Assert.Equal(stop, second.CSHARP_TO_C_MessageId_Stop.ToInt64());

                string stderr = ProgramTests.NativeStderr(() => { first.SendMessageToC_Start(); first.SendMessageToC_Stop(); });
                // hWnd 0xffff is HWND_BROADCAST, meaning every top-level window; the lower-case x
                // matches the logged hex.
                Assert.Contains(string.Format("PostMessage(hWnd=0xffff, msg=0x{0:x}, wParam=0, lParam=0)", start), stderr);
                Assert.Contains(string.Format("PostMessage(hWnd=0xffff, msg=0x{0:x}, wParam=0, lParam=0)", stop), stderr);
            }
        }
    }
}
