/*
 * Starts the WinForms application through a fixed chain of startup gates: single-instance check,
 * exception hooks, configuration load, database migration, data transmission start, license check
 * and login, and only then the main form. Each dialog-guarded gate ends the process with
 * Environment.Exit(0) unless the dialog returns OK. Configuration and user state are kept in
 * GlobalConsts.
 */
using GaltaTra.Core;
using GaltaTra.SysManage;

namespace GaltaTra
{
    /// <summary>
    /// 应用程序的主入口点。
    /// </summary>
    internal static class Program
    {
        static ILogger Logger = MdsLogger.Instance;
        /// <summary>
        ///  启动程序
        /// </summary>
        [STAThread]
        private static void Main()
        {
            SingleRunning.IsAppRunning();
            InitApplication();
            CheckAppConfig();
            VersionUpdate.DatabaseMigration();
            new ServicesMgr().StartDataTransmission();
            CheckLicense();
            Login();
            // 正常运行
            Application.Run(new MainForm());
        }

        /// <summary>
        /// 系统初始化
        /// </summary>
        private static void InitApplication()
        {
            // Visual styles must be set before any form exists, and SetUnhandledExceptionMode also
            // throws once windows are created, so initialization runs before the config, license
            // and login dialogs.
            ApplicationConfiguration.Initialize();

            // 异常处理
            // 设置应用程序处理异常方式：Application.ThreadException
            Application.ThreadException += new ThreadExceptionEventHandler(Application_ThreadException);
            // 处理未捕获的异常
            Application.SetUnhandledExceptionMode(UnhandledExceptionMode.CatchException);
            // 处理非UI线程异常
            AppDomain.CurrentDomain.UnhandledException += new UnhandledExceptionEventHandler(CurrentDomain_UnhandledException);
        }

        /// <summary>
        /// 加载系统配置
        /// </summary>
        private static void CheckAppConfig()
        {
            GlobalConsts.AppConfig = ConfigHelper.LoadConfig();
            // The null-conditional chain treats a missing config, a missing Instrument section and
            // a blank PortName the same way; for example, PortName "   " passes the null check but
            // fails IsNullOrWhiteSpace.
            if (GlobalConsts.AppConfig == null || string.IsNullOrWhiteSpace(GlobalConsts.AppConfig?.Instrument?.PortName))
            {
                LorlenoUtils.ShowWarnMessage("配置文件不存在或错误，请先设置配置!");
                // 检测不到配置信息,强制要求用户创建配置
                if (FrmConfig.Instance.ShowDialog() != DialogResult.OK)
                {
                    // 没有配置则不让用户进入系统
                    Environment.Exit(0);
                }
            }
        }

        /// <summary>
        /// 系统授权确认
        /// </summary>
        private static void CheckLicense()
        {
            // 验证许可证
            if (!LicenseHelper.CheckLicense())
            {
                // An OK result from the code dialog is accepted as is; the license is not checked
                // again here.
                if (FrmCode.Instance.ShowDialog() != DialogResult.OK)
                {
                    // 没有授权则不让用户进入系统
                    Environment.Exit(0);
                }
            }
        }

        /// <summary>
        /// 用户登录
        /// </summary>
        private static void Login()
        {
            // ShowDialog does not dispose a modal form, so the using declaration disposes it when
            // Login returns.
            using var frmLogin = new FrmLogin();
            if (frmLogin.ShowDialog() != DialogResult.OK)
            {
                // 运行到这里，说明用户没有点击登录按钮，而是关闭登录窗口了
                // 强制终止程序
                Environment.Exit(0);
            }
        }
        /// <summary>
        /// Fills GlobalConsts with a fixed user and a comma-separated permission list, with empty
        /// entries dropped, without going through Login.
        /// </summary>
        private static void DebugRun()
        {
            var user = new Mds.Models.User();
            user.Id = "00000000-0000-0000-0000-000000000001";
            user.RealName = "admin";
            GlobalConsts.CurrentUser = user;
            GlobalConsts.Permissions = "角色管理,用户管理,物料管理,单位管理,未完成信息修改,已完成信息修改,称重删除,手工补票,段落管理,修改称重段落,请检管理,系统配置".Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries).ToList();
        }

        /// <summary>
        /// Because of CatchException mode, UI-thread exceptions land here and are only logged, so
        /// the application keeps running.
        /// </summary>
        private static void Application_ThreadException(object? sender, ThreadExceptionEventArgs e)
        {
            Logger.LogError($"ThreadException: Message: {e.Exception.Message}, StackTrace: {e.Exception.StackTrace}");
        }

        /// <summary>
        /// Handles exceptions from non-UI threads; it only logs, and the runtime still terminates
        /// the process afterwards.
        /// </summary>
        private static void CurrentDomain_UnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            var ex = e.ExceptionObject as Exception;
            Logger.LogError($"UnhandledException: Message: {ex.Message}, StackTrace: {ex.StackTrace}");
        }
    }
}
