/*
 * Keeps an external data-sync executable running while remote sync is enabled in the app config.
 * StartDataTransmission checks once. StartServices starts a background thread that repeats the
 * same check and then waits about 30 minutes. StartApp launches the exe from a relative path only
 * if no process of that name is running and the file exists. Any exception raised while starting
 * it is ignored.
 */
using System.Diagnostics;
using System.IO;
using System.Threading;

namespace GaltaTra.Core;

public class ServicesMgr
{
    private Thread mThread;
    private const string LorlenoDataSyncAppName = "LorlenoDataSync"; // 数据转发服务

    /// <summary>
    /// When the name is the current process's own, this instance is in the list too, so another
    /// copy only shows as more than one match.
    /// </summary>
    public bool IsRunning(string strProcessName)
    {
        Process[] pInstances = Process.GetProcessesByName(strProcessName);
        string curProcessName = Process.GetCurrentProcess().ProcessName;
        if (strProcessName == curProcessName)
        {
            return pInstances.Length > 1;
        }

        return pInstances.Length > 0;
    }

    public void StartServices()
    {
        this.StartDaemon();
    }

    public void StartDataTransmission()
    {
        if (GlobalConsts.AppConfig.Remote.Enabled)
        {
            this.StartApp(LorlenoDataSyncAppName);
        }
    }

    private void StartApp(string strAppName)
    {
        try
        {
            if (!this.IsRunning(strAppName))
            {
                string strAppFile = strAppName + ".exe";
                // A relative file name, resolved against the current working directory.
                if (File.Exists(strAppFile))
                {
                    Process.Start(strAppFile);
                }
            }
        }
        catch
        {

        }
    }

    private void StartDaemon()
    {
        mThread = new Thread(Daemon);
        // A background thread does not keep the process alive when the app exits.
        mThread.IsBackground = true;
        mThread.Start();
    }

    private void Daemon()
    {
        while (mThread.IsAlive)
        {
            try
            {
                // 开启数据转发服务
                if (GlobalConsts.AppConfig.Remote.Enabled)
                {
                    this.StartApp(LorlenoDataSyncAppName);
                }
            }
            catch
            {

            }

            // 每30分钟查看下是否启动, 使用短sleep主要为了能快速结束
            for (int i = 0; i < 30 * 60 * 100; i++)
            {
                if (!mThread.IsAlive)
                {
                    break;
                }

                // 30 × 60 × 100 sleeps of 10 ms add up to 1,800,000 ms, which is 30 minutes. The
                // short slices let the loop check the thread state often.
                Thread.Sleep(10);
            }
        }
    }
}
