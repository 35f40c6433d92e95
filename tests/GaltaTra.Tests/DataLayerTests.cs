/*
 * Checks the data layer and helper classes directly, without forms, against a fresh database in a
 * temporary folder. It covers the schema migration, row round trips through BaseService together
 * with SyncData bookkeeping, and the pound and reprint numbers. It also covers license refusal,
 * encryption and the formula calculator, configuration load and write, event-bus delivery, and the
 * instrument's parsing of received lines. Each test sets up the state it needs, such as
 * GlobalConsts.AppConfig or files in the working folder, before calling the code under test.
 */
using Dapper;
using GaltaTra.Core;
using GaltaTra.Instruments;
using GaltaTra.Services;
using Microsoft.Data.Sqlite;

namespace GaltaTra.Tests;

public class DataLayerTests : InTempFolder
{
    /// <summary>
    /// Takes a sorted snapshot of every schema object's name and SQL, plus each Parts FullName. Two
    /// snapshots compare equal only when both the schema and the seeded parts are unchanged.
    /// </summary>
    private static List<string> Tables()
    {
        using var conn = new SqliteConnection(GlobalConsts.ConnectionString);
        // The rows a migration adds count too: the parts that the section dialogs list.
        return conn.Query<string>("SELECT name || ':' || IFNULL(sql, '') FROM sqlite_master UNION ALL SELECT FullName FROM Parts ORDER BY 1").ToList();
    }

    [Fact]
    public void MigrationCreatesEveryTableOnceAndASecondRunChangesNothing()
    {
        var first = Tables();
        foreach (var table in new[] { "SyncData", "User", "Role", "Material", "Kind", "Unit", "Vehicle", "LogInfo", "Parts",
                     "Construction", "Advice", "WeighingTemp", "Weighing", "WeighingDelete", "MaterialCheck",
                     "MaterialCheckRecord", "MaterialCheckRecordWeighing" })
        {
            Assert.Contains(first, t => t.StartsWith(table + ":"));
        }
        Assert.Contains("沥青层/上面层", first);

        // Running the migration again over an existing database must add no table, column or part
        // row.
        VersionUpdate.DatabaseMigration();
        Assert.Equal(first, Tables());
    }

    [Fact]
    public void BaseServiceRoundTripsRowsAndUpdateAndDeleteDropTheirSyncEntry()
    {
        var users = new BaseService<User>();
        var user = new User { Id = "u1", RealName = "张三", LoginName = "zs", Password = "x", Role = "r" };
        Assert.True(users.Insert(user));
        Assert.True(users.Insert(new User { Id = "u2", RealName = "李四", LoginName = "ls", Password = "y" }));
        Assert.Equal("张三", users.GetById("u1").RealName);
        // LIKE with % matches every login, and ordering by LoginName puts ls before zs, so u2
        // comes first.
        Assert.Equal(new[] { "u2", "u1" }, users.GetList(new { Name = "%" }, "WHERE LoginName LIKE @Name", "ORDER BY LoginName").Select(u => u.Id));
        Assert.Equal(new[] { "u1" }, users.GetList(new { Name = "zs" }, "WHERE LoginName = @Name").Select(u => u.Id));

        using (var conn = new SqliteConnection(GlobalConsts.ConnectionString))
        {
            // SyncData entries are inserted by hand so the test can see which of them Update and
            // DeleteById remove.
            conn.Execute("INSERT INTO SyncData VALUES ('User', 'u1'), ('User', 'u2'), ('Weighing', 'w1')");
        }

        user.RealName = "张三丰";
        Assert.True(users.Update(user));
        Assert.Equal("张三丰", users.GetById("u1").RealName);
        Assert.True(users.DeleteById("u2"));
        Assert.Null(users.GetById("u2"));

        var weighings = new BaseService<Weighing>();
        var time = new DateTime(2024, 1, 5, 8, 30, 15);
        Assert.True(weighings.Insert(new Weighing
        {
            Id = "w1", PlateNumber = "京A12345", Direction = "入库物料", Material = "砂", Unit = "甲", No = "20240105001",
            GrossWeight = 30.5, TareWeight = 10.25, NetWeight = 20.25, GrossWeightOper = "a", TareWeightOper = "b",
            GrossWeightTime = time, TareWeightTime = time.AddMinutes(5), IsManual = true
        }));
        var read = weighings.GetById("w1");
        // The DateTime values, the bool and the double must all survive the trip through SQLite
        // unchanged.
        Assert.Equal(time, read.GrossWeightTime);
        Assert.Equal(time.AddMinutes(5), read.TareWeightTime);
        Assert.True(read.IsManual);
        Assert.Equal(20.25, read.NetWeight);

        using (var conn = new SqliteConnection(GlobalConsts.ConnectionString))
        {
            // Only the hand-made entry for w1 is left, so updating u1 and deleting u2 removed
            // their entries.
            Assert.Equal(new[] { "Weighing:w1" }, conn.Query<string>("SELECT TableName || ':' || ProviderKey FROM SyncData"));
        }
    }

    [Fact]
    public void PoundNumbersCountPerDayAndReprintsCountUp()
    {
        var day = new DateTime(2024, 1, 5, 10, 0, 0);
        // With no weighings yet, the day's first number is the date followed by 001.
        Assert.Equal("20240105001", PoundNumberGenerator.Generate(day));
        var weighings = new BaseService<Weighing>();
        foreach (var no in new[] { "20240105007", "1_20240105003", "20240104009" })
        {
            weighings.Insert(new Weighing { Id = no, No = no, PlateNumber = "p", Direction = "d", Material = "m", Unit = "u", GrossWeightOper = "", TareWeightOper = "" });
        }
        // The highest plain number of that day, 007, plus one gives 008. The previous day's 009 is
        // not counted.
        Assert.Equal("20240105008", PoundNumberGenerator.Generate(day));
        Assert.Equal("1_20240105007", PoundNumberGenerator.GenerateRePrint("20240105007"));
        // A reprint number takes the prefix 1_, and an existing prefix is raised by one.
        Assert.Equal("3_20240105007", PoundNumberGenerator.GenerateRePrint("2_20240105007"));
    }

    [Fact]
    public void LicenseIsRefusedWithoutAFileAndWithAnInvalidCode()
    {
        Assert.False(LicenseHelper.CheckLicense());
        File.WriteAllText("license", "not a code");
        Assert.False(LicenseHelper.CheckLicense());
        // Even a correctly encrypted file is refused when its content is not a valid code.
        File.WriteAllText("license", LorlenoUtils.Encrypt("something else"));
        Assert.False(LicenseHelper.CheckLicense());
    }

    [Fact]
    public void EncryptionRoundTripsAndTheCalculatorEvaluatesAKindFormula()
    {
        var cipher = LorlenoUtils.Encrypt("密码123", "CHANGEME");
        Assert.NotEqual("密码123", cipher);
        Assert.Equal("密码123", LorlenoUtils.Decrypt(cipher, "CHANGEME"));
        // T is replaced by 25, so the formula becomes 25*0.1, which evaluates to 2.5.
        Assert.Equal(2.5, LorlenoUtils.Calculator("T*0.1".Replace("T", 25.ToString())));
        // An incomplete formula gives 0 instead of throwing.
        Assert.Equal(0, LorlenoUtils.Calculator("T*".Replace("T", "25")));
    }

    [Fact]
    public void ConfigIsWrittenAndLoadedBackAndAMissingOrBrokenFileGivesNull()
    {
        Assert.Null(ConfigHelper.LoadConfig());
        ConfigHelper.WriteConfig(new AppConfiguration
        {
            Client = new ClientConfiguration { CustomerName = "客户", Location = "" },
            Instrument = new InstrumentOptions { PortName = "COM3", BaudRate = 4800, NumberStart = 3 },
            Videos = new List<Devices.Video.VideoOptions> { new() { IPAddress = "127.0.0.1", Brand = "Hikvision", Channel = 2 }, new() },
            UserNames = new List<string> { "admin" }
        });
        var config = ConfigHelper.LoadConfig();
        Assert.Equal("客户", config.Client.CustomerName);
        // An empty Location is written out but loads back as null.
        Assert.Null(config.Client.Location);
        Assert.Equal("COM3", config.Instrument.PortName);
        Assert.Equal(4800, config.Instrument.BaudRate);
        // DataBits was never set, so it loads back as its default of 8.
        Assert.Equal(8, config.Instrument.DataBits);
        Assert.Equal(3, config.Instrument.NumberStart);
        Assert.Equal("Hikvision", config.Videos[0].Brand);
        Assert.Equal(2, config.Videos[0].Channel);
        // Two videos are written but one loads back: the second entry, with only default values,
        // is not kept.
        Assert.Single(config.Videos);
        Assert.Equal(new[] { "admin" }, config.UserNames);

        File.WriteAllText("appsettings.json", "{ not json");
        Assert.Null(ConfigHelper.LoadConfig());
    }

    /// <summary>
    /// Records each event it receives and then runs Then, so a test can act from inside a delivery.
    /// </summary>
    private class Handler<T> : IEventHandler<T>
    {
        public List<T> Seen { get; } = new();

        public Action Then { get; set; }

        public void HandleEvent(T eventData)
        {
            Seen.Add(eventData);
            Then?.Invoke();
        }
    }

    [Fact]
    public void EventBusDeliversToSubscribersOfTheTypeAndItsBaseTypesUntilTheyUnsubscribe()
    {
        var bus = new EventBus();
        var handler = new Handler<string>();
        var baseHandler = new Handler<object>();
        bus.Subscribe<string>(handler);
        bus.Subscribe<object>(baseHandler);
        // A string reaches both the string and object subscribers. The plain object in the next
        // publish reaches only the object subscriber.
        bus.Publish("one");
        var other = new object();
        bus.Publish(other);
        // A handler may unsubscribe itself while the event is delivered.
        handler.Then = () => bus.Unsubscribe<string>(handler);
        bus.Publish("two");
        bus.Publish("three");
        Assert.Equal(new[] { "one", "two" }, handler.Seen);
        Assert.Equal(new[] { "one", other, "two", "three" }, baseHandler.Seen);
    }

    private static List<(int number, string display, bool stable)> Feed(InstrumentOptions options, params string[] lines)
    {
        // InstrumentManage reads its options from GlobalConsts.AppConfig, so they are set before
        // it is built.
        GlobalConsts.AppConfig = new AppConfiguration { Instrument = options };
        var manage = new InstrumentManage();
        var seen = new List<(int, string, bool)>();
        manage.DataChanged += (number, display, stable) => seen.Add((number, display, stable));
        manage.Start();
        // The private HandleData method is called by reflection, so lines are fed in without a
        // serial port.
        var handle = typeof(InstrumentManage).GetMethod("HandleData", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
        foreach (var line in lines)
        {
            handle.Invoke(manage, new object[] { line });
        }
        manage.Stop();
        return seen;
    }

    [Fact]
    public void InstrumentTurnsAReceivedLineIntoNumberDisplayAndStability()
    {
        var options = new InstrumentOptions { PortName = "/dev/null-scale" };
        // The repeated line adds no second event, and the line with letters adds none, leaving a
        // single reading of 25600 shown as 25.60.
        Assert.Equal(new[] { (25600, "25.60", false) }, Feed(options, "\u0002+025600017", "\u0002+025600017", "\u0002+0abc00017"));

        options.IsReverse = true;
        // With IsReverse set, the characters are read in reverse order, giving a reading of 12340,
        // shown as 12.34.
        Assert.Equal(new[] { (12340, "12.34", false) }, Feed(options, "710043210+\u0002"));
    }
}
