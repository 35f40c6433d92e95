// Stand-in for LorlenoDataSync.exe, the separate data forwarding program (数据转发服务) that
// GaltaTra starts when remote is enabled. The real one is a host program that is not here: this one
// only notes in its working folder that it runs, then stays up until it is ended.
using System;
using System.IO;
using System.Threading;

internal static class Program
{
    private static void Main()
    {
        File.AppendAllText("LorlenoDataSync.log", $"{DateTime.Now:yyyy-MM-dd HH:mm:ss} started{Environment.NewLine}");
        Thread.Sleep(Timeout.Infinite);
    }
}
