/*
 * Drives the application through its real forms and entry points: start-up under mono, the
 * configuration and licence dialogs, login and password change, the main window, menu dialogs,
 * data forwarding and video tiles. The FormSupport helpers fill controls, press buttons and answer
 * dialogs, and Run returns the message texts seen along the way, which the tests compare in order.
 * Some tests set GlobalConsts state before opening a form, since the forms read config, user and
 * permissions from it. The start-up test runs a separate process and finds its windows with
 * xdotool.
 */
using System.Diagnostics;
using System.Reflection;
using GaltaTra.Core;
using GaltaTra.Services;
using GaltaTra.SysManage;
using GaltaTra.Weight;
using Microsoft.Data.Sqlite;
using Dapper;
using static GaltaTra.Tests.FormSupport;

namespace GaltaTra.Tests;

/// <summary>
/// Start-up, login, the main window and the system menu, as Program and MainForm join them.
/// </summary>
public class AppTests : InTempFolder
{
    /// <summary>
    /// Files shipped beside the test assembly; plain relative paths in these tests point to the
    /// current folder instead.
    /// </summary>
    private static string Bin(string file) => Path.Combine(AppDomain.CurrentDomain.BaseDirectory, file);

    /// <summary>The first administrator, made with the README's sqlite3 lines.</summary>
    private static void AddFirstUser()
    {
        var readme = File.ReadAllText(Bin("README.md"));
        // 16 is the length of the marker sqlite3 mds.db plus its opening quote, so start lands on
        // the SQL's first character, and the SQL ends at the next quote followed by a newline.
        var start = readme.IndexOf("sqlite3 mds.db \"", StringComparison.Ordinal) + 16;
        using var conn = new SqliteConnection(GlobalConsts.ConnectionString);
        conn.Execute(readme.Substring(start, readme.IndexOf("\"\n", start, StringComparison.Ordinal) - start));
    }

    /// <summary>
    /// Invokes a private static parameterless method of GaltaTra.Program by name, such as
    /// CheckAppConfig; static, hence the null target.
    /// </summary>
    private static void Program(string step) =>
        typeof(MainForm).Assembly.GetType("GaltaTra.Program").GetMethod(step, BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, null);

    private static void Xdotool(params string[] args)
    {
        // Waits for xdotool to finish, so the key has been sent before the next step.
        using var process = Process.Start(new ProcessStartInfo("xdotool", string.Join(" ", args)) { UseShellExecute = false });
        process.WaitForExit();
    }

    /// <summary>xdotool's own name search does not match Chinese titles, so every window's name is read.</summary>
    private static void WaitForWindow(string title)
    {
        // Polls every 300 ms for up to 60 s and needs an exact match of a whole window name; on
        // timeout the exception carries the title.
        var until = DateTime.Now.AddSeconds(60);
        while (DateTime.Now < until)
        {
            var list = new ProcessStartInfo("sh", "-c \"for w in $(xdotool search --name .); do xdotool getwindowname $w; done\"")
            {
                UseShellExecute = false, RedirectStandardOutput = true, StandardOutputEncoding = System.Text.Encoding.UTF8
            };
            using var names = Process.Start(list);
            if (names.StandardOutput.ReadToEnd().Split('\n').Contains(title)) return;
            Thread.Sleep(300);
        }
        throw new TimeoutException(title);
    }

    [Fact]
    public void StartInAnEmptyFolderAsksForTheConfigAndCancellingItEndsTheProgram()
    {
        // The process starts in Folder, so it finds no settings there; the Return dismisses the
        // 提示信息 message, after which 系统配置 must open.
        using var app = Process.Start(new ProcessStartInfo("mono", $"\"{Bin("GaltaTra.exe")}\"") { UseShellExecute = false, WorkingDirectory = Folder });
        try
        {
            WaitForWindow("提示信息");
            Xdotool("key", "Return");
            WaitForWindow("系统配置");
            Assert.False(app.HasExited);
            Xdotool("key", "Escape");
            // Escape cancels 系统配置, and the process must end by itself with exit code 0 within 30
            // s.
            Assert.True(app.WaitForExit(30000));
            Assert.Equal(0, app.ExitCode);
        }
        finally
        {
            // Kills a process left running by a failed assertion, so no window outlives the test.
            if (!app.HasExited) app.Kill();
        }
        // Cancelling leaves neither a settings file nor today's log file behind.
        Assert.False(File.Exists(Path.Combine(Folder, "appsettings.json")));
        Assert.False(File.Exists(Path.Combine(Folder, "Log", $"{DateTime.Today:yyyy-MM-dd}.txt")));
    }

    [Fact]
    public void SettingsAreSavedFromFrmConfigAndReadBackWithTheHelpersScaleFormat()
    {
        // With no config loaded, CheckAppConfig opens with the missing-config message, the first
        // text expected below.
        GlobalConsts.AppConfig = null;
        // 辅助检测: the bytes the scale sends and the number it shows.
        var helper = new FrmInstrumentHelper { Options = new Instruments.InstrumentOptions { PortName = "/dev/ttyS1" } };
        Set(helper, "txtNumber", "1250");
        // AnalysisNewLine turns a received line into a Match, from whose groups GetOptions fills
        // helper.Options; the assertion fixes the outcome as code 3, length 8, start 2 and no
        // reversal.
        var match = helper.GetType().GetMethod("AnalysisNewLine", BindingFlags.NonPublic | BindingFlags.Instance)
            .Invoke(helper, new object[] { "01250\u0003+0012500\u0003+0012500\u0003+00125" }) as System.Text.RegularExpressions.Match;
        Assert.True((bool)helper.GetType().GetMethod("GetOptions", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(helper, new object[] { match.Groups }));
        Assert.Equal(((byte)3, 8, 2, false), (helper.Options.NewLineCode, helper.Options.DataLength, helper.Options.NumberStart, helper.Options.IsReverse));
        // A dialog that does not end in OK makes CheckAppConfig end the process.
        var seen = Run(() => Program("CheckAppConfig"), DialogResult.OK, config =>
        {
            // Saving before any field is filled gives 请输入项目部, the second expected message.
            Click(config, "btnSave");
            Set(config, "txtCustomer", "某项目部");
            Set(config, "txtLocation", "一号站");
            Set(config, "txtPoundRoom", "东磅房");
            Set(config, "txtRemoteUrl", "127.0.0.1");
            Check(config, "ckbNetworkEnabled", true);
            // The serial ports this machine would list.
            foreach (var name in new[] { "cmbPortName", "cmbTrafficLightPortName" })
            {
                // Ports are added by hand because the machine may list none.
                Get<ComboBox>(config, name).Items.Add("/dev/ttyS1");
                Get<ComboBox>(config, name).SelectedItem = "/dev/ttyS1";
            }
            // Index 1 is saved as the brand "Hikvision", as checked below.
            Get<ComboBox>(config, "cmbVideoBrand1").SelectedIndex = 1;
            Set(config, "txtVideoIPAddress1", "127.0.0.1");
            Set(config, "txtVideoChannel1", "1");
            // The repeated admin is dropped on saving, leaving admin and zs in their first order.
            Set(config, "txtUserNames", "admin,zs,admin");

            // What 辅助检测 hands back when it ends with OK.
            config.GetType().GetMethod("LoadInstrument", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(config, new object[] { helper.Options });
            Click(config, "btnSave");
        });

        Assert.Equal(new[] { "配置文件不存在或错误，请先设置配置!", "请输入项目部", "参数设置成功" }, seen);
        var saved = ConfigHelper.LoadConfig();
        Assert.Equal(("某项目部", "一号站", "东磅房"), (saved.Client.CustomerName, saved.Client.Location, saved.Client.PoundRoom));
        Assert.Equal(("127.0.0.1", true), (saved.Remote.RemoteUrl, saved.Remote.Enabled));
        // DataLength and NumberStart travel from the helper's options into the saved file.
        Assert.Equal(("/dev/ttyS1", 8, 2), (saved.Instrument.PortName, saved.Instrument.DataLength, saved.Instrument.NumberStart));
        var video = Assert.Single(saved.Videos);
        Assert.Equal(("Hikvision", "127.0.0.1", 1), (video.Brand, video.IPAddress, video.Channel));
        Assert.Equal("/dev/ttyS1", saved.TrafficLight.PortName);
        Assert.Equal(new[] { "admin", "zs" }, saved.UserNames);

        // Opened again, as from the main window, 系统配置 lists each port once.
        Run(() => FrmConfig.Instance.ShowDialog(), config => config.DialogResult = DialogResult.Cancel);
        // A second opening of the shared instance must list the machine's ports plus the one saved
        // port, not repeat them.
        Assert.Equal(System.IO.Ports.SerialPort.GetPortNames().Length + 1, Get<ComboBox>(FrmConfig.Instance, "cmbTrafficLightPortName").Items.Count);
    }

    [Fact]
    public void FrmCodeRefusesACodeThatIsNotValid()
    {
        DialogResult result = DialogResult.None;
        var seen = Run(() => result = FrmCode.Instance.ShowDialog(), code =>
        {
            Set(code, "txtCode", "not a code");
            Click(code, "btnAuth");
            // Queued so that it runs after the click's handling, closing the dialog whatever the
            // click did.
            code.BeginInvoke(new Action(() => code.DialogResult = DialogResult.Cancel));
        });
        Assert.Equal(new[] { "注册码错误!" }, seen);
        Assert.NotEqual(DialogResult.OK, result);
        // A refused code writes no license file into the current folder.
        Assert.False(File.Exists("license"));
    }

    private static DialogResult Login(string name, string password, List<string> seen)
    {
        var result = DialogResult.None;
        seen.AddRange(Run(() => result = new FrmLogin().ShowDialog(), login =>
        {
            Get<ComboBox>(login, "cmbLoginName").Text = name;
            Set(login, "txtPassword", password);
            Click(login, "btnLogin");
            // If the click did not set OK, the queued step cancels, so each call returns OK or
            // Cancel and cannot hang.
            login.BeginInvoke(new Action(() => { if (login.DialogResult != DialogResult.OK) login.DialogResult = DialogResult.Cancel; }));
        }));
        return result;
    }

    [Fact]
    public void TheFirstUserLogsInAndChangesThePasswordForTheNextLogin()
    {
        AddFirstUser();
        GlobalConsts.AppConfig = new AppConfiguration();
        var seen = new List<string>();
        // A name of one space counts as empty and gives 请输入用户名!.
        Assert.Equal(DialogResult.Cancel, Login(" ", "admin", seen));
        Assert.Equal(DialogResult.Cancel, Login("admin", "wrong", seen));
        Assert.Equal(DialogResult.OK, Login("admin", "admin", seen));
        Assert.Equal(new[] { "请输入用户名!", "用户名或密码错误!" }, seen);
        Assert.Equal("管理员", GlobalConsts.CurrentUser.RealName);
        Assert.Equal(GlobalConsts.AllPermissions.Split(','), GlobalConsts.Permissions);
        // A successful login writes the login name into the saved config's UserNames.
        Assert.Equal(new[] { "admin" }, ConfigHelper.LoadConfig().UserNames);

        seen = Run(() => new FrmChagenPassword().ShowDialog(), change =>
        {
            // The first save uses a wrong original password and must be refused; the second uses
            // the right one.
            Set(change, "txtOriginPassword", "wrong");
            Set(change, "txtPassword", "new-pass");
            Set(change, "txtPasswordConfirm", "new-pass");
            Click(change, "btnSave");
            Set(change, "txtOriginPassword", "admin");
            Click(change, "btnSave");
        });
        Assert.Equal(new[] { "原始密码错误!", "密码修改成功，下次登录生效!" }, seen);
        // The old password fails and the new one works on the next login.
        Assert.Equal(DialogResult.Cancel, Login("admin", "admin", seen));
        Assert.Equal(DialogResult.OK, Login("admin", "new-pass", seen));
    }

    [Fact]
    public void MainWindowFollowsThePermissionsSummarisesTodayBacksUpAndAsksBeforeQuitting()
    {
        // The scale port cannot open, which gives the 仪表连接失败 message when the window shows.
        GlobalConsts.AppConfig = new AppConfiguration { Instrument = new Instruments.InstrumentOptions { PortName = "/dev/null-scale" } };
        GlobalConsts.CurrentUser = new User { RealName = "王司磅" };
        // Only btnManual and btnUser become available with these two permissions, as the tuple
        // below checks.
        GlobalConsts.Permissions = new List<string> { "用户管理", "手工补票" };
        // One incoming weighing today, so the today panel's receiving grid shows one row: 中砂 with
        // 12.5.
        new BaseService<Weighing>().Insert(new Weighing
        {
            Id = "w1", No = "1", Direction = "入库物料", Material = "砂", Kind = "中砂", Unit = "甲", PlateNumber = "京A1",
            GrossWeightOper = "", TareWeightOper = "", NetWeight = 12.5, GrossWeightTime = DateTime.Now, TareWeightTime = DateTime.Now
        });

        var main = new MainForm();
        var seen = Run(() =>
        {
            main.Show();
            // DoEvents lets the load-time work run, including opening the ChengZhong window found
            // below.
            Application.DoEvents();
        });
        Assert.Equal(new[] { "仪表连接失败！请检查" }, seen);
        bool Available(string item) => Get<ToolStripItem>(main, item).Available;
        Assert.Equal((false, true, false, true, false, false), (Available("btnConfig"), Available("btnManual"), Available("btnRole"),
            Available("btnUser"), Available("btnUnit"), Available("menuConstructionManager")));
        Assert.Equal(new[] { "中砂" }, Cells(Get<Control>(main, "ucToday"), "gridReceiving", "clmReceivingKind"));
        Assert.Equal(new[] { "12.5" }, Cells(Get<Control>(main, "ucToday"), "gridReceiving", "clmReceivingAmount"));

        // The weighing window is open, so its menu waits until it closes.
        var weighing = Application.OpenForms.OfType<ChengZhong>().Single();
        // The weighing menu stays disabled while that window is open and becomes enabled again
        // once it closes after its confirmation.
        Assert.False(Get<ToolStripItem>(main, "menuWeighing").Enabled);
        Assert.Equal(new[] { "是否退出称重系统界面？" }, Run(weighing.Close));
        Assert.True(Get<ToolStripItem>(main, "menuWeighing").Enabled);

        var until = DateTime.Now.AddSeconds(10);
        // Waits up to 10 s for an mds*.db copy to appear in Bak while the main window is open.
        while (!Directory.Exists("Bak") || Directory.GetFiles("Bak", "mds*.db").Length == 0)
        {
            Assert.True(DateTime.Now < until, "no backup");
            Thread.Sleep(100);
        }

        // Answering No keeps the window; Yes closes and disposes it.
        Assert.Equal(new[] { "确定要退出系统吗？" }, Run(main.Close, DialogResult.No));
        Assert.True(main.Visible);
        Assert.Equal(new[] { "确定要退出系统吗？" }, Run(main.Close, DialogResult.Yes));
        Assert.True(main.IsDisposed);
    }

    [Fact]
    public void DialogsOpenedFromTheMenuAreDisposedOnceClosed()
    {
        GlobalConsts.Permissions = new List<string> { "单位管理" };
        using var main = new MainForm();
        var closed = new List<Form>();
        // The first handler runs for FrmUnits; its btnCreate opens FrmUnitAdd, which the second
        // handler cancels before units closes, hence the order FrmUnitAdd, FrmUnits.
        Run(() => Click(main, "btnUnit"), units =>
        {
            Click(units, "btnCreate");
            closed.Add(units);
            units.Close();
        }, add =>
        {
            closed.Add(add);
            add.DialogResult = DialogResult.Cancel;
        });
        Assert.Equal(new[] { "FrmUnitAdd", "FrmUnits" }, closed.Select(form => form.GetType().Name));
        Assert.All(closed, form => Assert.True(form.IsDisposed));
    }

    [Fact]
    public void DataForwardingStartsOnlyWhenRemoteIsEnabled()
    {
        // The forwarding program is copied into the current folder, where its log file is then
        // looked for.
        File.Copy(Bin("LorlenoDataSync.exe"), "LorlenoDataSync.exe");
        GlobalConsts.AppConfig = new AppConfiguration { Remote = new RemoteConfiguration { Enabled = false } };
        new ServicesMgr().StartDataTransmission();
        // Three seconds without a log file stands for the program not having started.
        Thread.Sleep(3000);
        Assert.False(File.Exists("LorlenoDataSync.log"));

        GlobalConsts.AppConfig.Remote.Enabled = true;
        new ServicesMgr().StartDataTransmission();
        try
        {
            var until = DateTime.Now.AddSeconds(30);
            while (!File.Exists("LorlenoDataSync.log"))
            {
                Assert.True(DateTime.Now < until, "not started");
                Thread.Sleep(100);
            }
        }
        finally
        {
            // Mono names the process mono-sgen, not after its assembly.
            Process.Start(new ProcessStartInfo("pkill", "-f LorlenoDataSync.exe") { UseShellExecute = false }).WaitForExit();
        }
    }

    [Fact]
    public void FrmVideosPlaysTheConfiguredCamerasInItsTilesAndClosesThem()
    {
        GlobalConsts.AppConfig = new AppConfiguration
        {
            Videos = new List<Devices.Video.VideoOptions> { new() { Brand = "Hikvision", IPAddress = "127.0.0.1" }, new() { Brand = "Tplink", IPAddress = "127.0.0.1" } }
        };
        var form = new FrmVideos();
        form.Show();
        var tiles = new[] { "video1", "video2", "video3" }.Select(name => Get<U_Control.UCVideo>(form, name)).ToList();
        string Capture(U_Control.UCVideo tile)
        {
            // TP-Link's preview starts at the end of its callback chain.
            for (var i = 0; i < 50; i++)
            {
                // An empty path means the tile is not playing yet, so capturing is retried up to
                // 50 times at 100 ms intervals, about 5 s.
                var path = Pump(tile.CapturePictureAsync());
                if (path != string.Empty) return path;
                Thread.Sleep(100);
                Application.DoEvents();
            }
            return string.Empty;
        }
        Assert.All(tiles.Take(2).Select(Capture), path => Assert.True(File.Exists(path)));
        Assert.Equal(string.Empty, Pump(tiles[2].CapturePictureAsync()));

        form.Close();
        // After the form closes, no tile can capture.
        Assert.All(tiles.Take(2), tile => Assert.Equal(string.Empty, Pump(tile.CapturePictureAsync())));
    }
}
