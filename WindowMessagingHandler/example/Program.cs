using System;
using WindowMessagingHandler;


namespace WindowMessagingHandlerExample
{
  /// <summary>Registers both messages, prints their ids and broadcasts Start, then Stop.</summary>
  class Program
  {
    static void Main()
    {
      using (clsWindowMessaging messaging = new clsWindowMessaging())
      {
        Console.WriteLine("Start id: 0x{0:X}", messaging.CSHARP_TO_C_MessageId_Start.ToInt64());
        Console.WriteLine("Stop id: 0x{0:X}", messaging.CSHARP_TO_C_MessageId_Stop.ToInt64());
        messaging.SendMessageToC_Start();
        messaging.SendMessageToC_Stop();
      }
    }
  }
}
