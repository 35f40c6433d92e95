/*
 * Allows one running instance per process name by means of a named mutex. A later instance brings
 * the earlier one's window forward and exits the process.
 */
using System;
using System.Linq;
using System.Runtime.InteropServices;
using System.Diagnostics;
using System.Threading;

namespace GaltaTra.Core;

public class SingleRunning
{
    /// <summary>
    /// Static, so the mutex stays referenced for as long as the process runs.
    /// </summary>
    private static Mutex _mutex;

    [DllImport("User32.dll", EntryPoint = "ShowWindowAsync")]
    private static extern bool ShowWindowAsync(IntPtr hWnd, int cmdShow);

    [DllImport("User32.dll", EntryPoint = "SetForegroundWindow")]
    private static extern int SetForegroundWindow(IntPtr hwnd);

    public static bool IsAppRunning()
    {
        try
        {
            var curPro = Process.GetCurrentProcess();
            string name = curPro.ProcessName;
            var processes = Process.GetProcessesByName(name);
            // createdNew is false when another process already created a mutex with this name.
            _mutex = new Mutex(true, name, out var createdNew);
            if (!createdNew)
            {
                Process other = processes.FirstOrDefault(m => m.Id != curPro.Id);
                if (other != null)
                {
                    ShowWindowAsync(other.MainWindowHandle, 9);
                    SetForegroundWindow(other.MainWindowHandle);
                }

                // Ends this process, so the return below is reached only when the mutex was new
                // and then yields false.
                Environment.Exit(0);
            }

            return !createdNew;
        }
        catch
        {
        }

        // On any exception startup continues as if no other instance were running.
        return false;
    }
}
