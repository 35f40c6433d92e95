/*
 * Drives the weighing window end to end as an operator would. The constructor sets the global
 * configuration, user and permissions, seeds units, materials, kinds, one vehicle and two material
 * checks, then opens MainForm and locates the ChengZhong window and its weighing form. Readings
 * reach the scale manager through its private HandleData, and reflection wires its events to the
 * instrument control. Fill, Choose and Plate set the inputs, Weigh clicks and waits for a stored
 * record, and Load chains a first and second weighing. Every wait goes through Pump, which runs
 * the message loop on the test thread until a condition holds or a timeout passes.
 */
using System.Reflection;
using GaltaTra.Core;
using GaltaTra.Devices.Video;
using GaltaTra.Instruments;
using GaltaTra.Services;
using GaltaTra.U_Control;
using GaltaTra.Weight;
using static GaltaTra.Tests.FormSupport;

namespace GaltaTra.Tests;

/// <summary>
/// 称重计量: ChengZhong opened by MainForm, its controls driven as an operator does. The scale's
/// lines go to InstrumentManage (Mono never raises DataReceived); the cameras, scanner and printer
/// are the stand-ins.
/// </summary>
public class WeighingTests : InTempFolder
{
    private readonly MainForm _main;
    private readonly ChengZhong _window;
    private readonly UCWeighingForm _form;
    private readonly InstrumentManage _scale;

    public WeighingTests()
    {
        // The scale port path and the camera addresses point nowhere real. The two entries in
        // Videos are why each weighing expects two pictures (Image1 and Image2).
        GlobalConsts.AppConfig = new AppConfiguration
        {
            Client = new ClientConfiguration { CustomerName = "某项目部", Location = "一号站", PoundRoom = "东磅房" },
            Remote = new RemoteConfiguration { RemoteUrl = "127.0.0.1" },
            Instrument = new InstrumentOptions { PortName = "/dev/galtatra-no-scale" },
            Videos = new List<VideoOptions> { new() { IPAddress = "127.0.0.1", Brand = "Hikvision" }, new() { IPAddress = "127.0.0.1", Brand = "Tplink" } }
        };
        GlobalConsts.CurrentUser = new User { RealName = "王司磅" };
        // Grants every permission the program lists, so no button is hidden or refused for lack of
        // rights.
        GlobalConsts.Permissions = GlobalConsts.AllPermissions.Split(',').ToList();
        // One enabled unit per direction, so each direction's unit combo offers exactly one entry.
        Insert(new Unit { Id = "u1", Name = "甲公司", Direction = "入库单位", Enabled = "启用" },
               new Unit { Id = "u2", Name = "一队", Direction = "出库单位", Enabled = "启用" });
        // Pile number and delivery weight default to disabled. Only m2 turns on the
        // delivery-weight requirement and only m4 the pile requirement, which the pile and
        // delivery-weight tests rely on.
        Material Material(string id, string name, string direction, string pile = "禁用", string delivery = "禁用") =>
            new() { Id = id, Name = name, Direction = direction, Enabled = "启用", MustSetPileNo = pile, MustSetDeliveryWeight = delivery };
        Insert(Material("m1", "碎石", "入库物料"), Material("m2", "砂", "入库物料", delivery: "启用"), Material("m3", "水泥", "入库物料"), Material("m4", "水稳料", "出库物料", pile: "启用"), Material("m5", "石灰", "出库物料"));
        Kind Kind(string id, string material, string name, string mode = "普通扣重", double deduct = 0, string formula = null) =>
            new() { Id = id, MaterialId = material, Name = name, DeductionMode = mode, DefaultDeductWeight = deduct, Formula = formula, BindStability = "", BindConcrete = "", BindAsphalt = "" };
        // k1 deducts a fixed 0.5 t per load. k2 uses the percentage mode with formula T/1.5, which
        // the tests expect to turn the net weight into a volume, e.g. 29.4 / 1.5 = 19.6.
        Insert(Kind("k1", "m1", "5-10mm", deduct: 0.5), Kind("k2", "m1", "10-20mm", "百分比扣重", formula: "T/1.5"), Kind("k3", "m2", "中砂"),
               Kind("k4", "m3", "P.O42.5"), Kind("k5", "m3", "P.O52.5"), Kind("k6", "m4", "水稳"));
        // A preset tare of 10 t lets this plate finish in a single weighing (see
        // VehicleWithAPresetTareIsWeighedOnce).
        Insert(new Vehicle { Id = "v1", PlateNumber = "京A22222", Direction = "入库车辆", Enabled = "启用", IsPreSetTare = "启用", Tare = 10 });
        // 请检: every P.O42.5 load on its own, P.O52.5 in batches of 30 t.
        Insert(new MaterialCheck { Id = "c1", MaterialId = "m3", KindId = "k4", CheckCategory = CheckCategory.Single },
               new MaterialCheck { Id = "c2", MaterialId = "m3", KindId = "k5", CheckCategory = CheckCategory.Batch, CheckAmount = 30 });

        _main = new MainForm();
        // Run shows MainForm and collects the message boxes raised meanwhile. With the configured
        // port unreachable, exactly one connection-failure message is expected.
        Assert.Equal(new[] { "仪表连接失败！请检查" }, Run(() => _main.Show()));
        // Last() takes the most recently opened ChengZhong, the one MainForm has just shown.
        _window = Application.OpenForms.OfType<ChengZhong>().Last();
        _form = Get<UCWeighingForm>(_window, "ucWeighingForm");
        // What UCInstrument.Start attaches once the scale's port opens.
        var instrument = Get<UCInstrument>(_form, "ucInstrument");
        // The reference is kept so Scale can push lines into this same manager.
        _scale = instrument.InstrumentManage;
        // The handlers are non-public, so the delegates are bound by name to the instrument
        // control. Without them, lines passed to HandleData would update the manager but never
        // reach the control the form reads.
        _scale.DataChanged += (DataChangeHandler)Delegate.CreateDelegate(typeof(DataChangeHandler), instrument, "InstrumentManage_DataChanged");
        _scale.DataReset += (DataResetHandler)Delegate.CreateDelegate(typeof(DataResetHandler), instrument, "InstrumentManage_DataReset");
        // Plate recognition is offered once the cameras play.
        Pump(() => Get<Button>(Get<UCPlateNumber>(_form, "ucPlateNumber"), "btnRecognition").Visible);
    }

    public override void Dispose()
    {
        // Closing inside Run captures any dialog raised while the windows close, so the test does
        // not hang on one.
        Run(() =>
        {
            _window.Close();
            _main.Close();
        });
        _window.Dispose();
        _main.Dispose();
        // Restores the earlier working directory last, after the windows are gone.
        base.Dispose();
    }

    private static void Insert<T>(params T[] rows) where T : Entity
    {
        // Rows go in one at a time through the program's own service, so they are stored as the
        // program itself would store them.
        foreach (var row in rows) new BaseService<T>().Insert(row);
    }

    private static List<T> Rows<T>() where T : Entity => new BaseService<T>().GetList().ToList();

    private static void Pump(Func<bool> done, double seconds = 20)
    {
        // The deadline is fixed once, so time spent in done() and DoEvents counts toward it.
        var until = DateTime.Now.AddSeconds(seconds);
        while (!done())
        {
            // Throws TimeoutException instead of hanging when the awaited state never appears (20
            // s by default).
            if (DateTime.Now > until) throw new TimeoutException();
            // Lets pending window messages and timers run on this thread; the form's asynchronous
            // work and UI updates need this to progress.
            Application.DoEvents();
            Thread.Sleep(10);
        }
    }

    private static void Wait(double seconds)
    {
        var until = DateTime.Now.AddSeconds(seconds);
        // A Pump whose condition is only the clock, so the message loop keeps running for the
        // whole wait.
        Pump(() => DateTime.Now > until);
    }

    /// <summary>The scale shows <paramref name="tons"/>; a stable reading is the same line again after 1.5 s.</summary>
    private void Scale(double tons, bool stable = true)
    {
        // HandleData is private, so it is fetched by reflection. Lines pass straight into the
        // manager's parsing as if they came from the port.
        var handle = typeof(InstrumentManage).GetMethod("HandleData", BindingFlags.Instance | BindingFlags.NonPublic);
        // The weight is tons × 1000, rounded and zero-padded to six digits. For example, 30.5
        // gives 30500, written as 030500 between the fixed prefix and suffix.
        var line = $"\u0002+{(int)Math.Round(tons * 1000):000000}017";
        handle.Invoke(_scale, new object[] { line });
        // An unstable reading sends the line only once, so the form sees a value but no repeat
        // yet.
        if (!stable) return;
        // 1.6 s is slightly longer than the 1.5 s stability gap, so the repeated line counts as
        // stable.
        Wait(1.6);
        handle.Invoke(_scale, new object[] { line });
    }

    private static void Choose(object owner, string combo, string text)
    {
        var box = Get<ComboBox>(owner, combo);
        // FindStringExact returns -1 when no item matches, and SelectedIndex -1 leaves the combo
        // with nothing selected.
        box.SelectedIndex = box.FindStringExact(text);
    }

    /// <summary>Types a plate and waits for the lookup that runs once typing pauses.</summary>
    private void Plate(string plate)
    {
        var control = Get<UCPlateNumber>(_form, "ucPlateNumber");
        // Setting Text acts as typing; the control runs its vehicle lookup by itself after the
        // pause.
        Get<ComboBox>(control, "cmbPlateNumber").Text = plate;
        // Waits until the looked-up vehicle carries this plate, which shows the lookup has run and
        // been applied.
        Pump(() => control.Vehicle.PlateNumber == plate);
    }

    private void Fill(bool incoming, string plate, string material, string kind, string unit)
    {
        // The direction is chosen first, presumably because the material, kind and unit lists
        // depend on it. The later combos are chosen by text from whatever lists are then loaded.
        Check(_form, incoming ? "rdDirectionIn" : "rdDirectionOut", true);
        Choose(_form, "cmbMaterial", material);
        Choose(_form, "cmbKind", kind);
        Choose(_form, "cmbUnit", unit);
        // A null plate leaves the plate box untouched; the refusal test uses this to weigh with no
        // plate.
        if (plate != null) Plate(plate);
    }

    /// <summary>Clicks 称重 and waits until the weighing is stored; returns the messages shown.</summary>
    private List<string> Weigh(params Action<Form>[] dialogs)
    {
        // A first weighing raises SuccessWeighingTemp. A second weighing, or a preset-tare load,
        // raises SuccessWeighing. Either one ends the wait.
        var done = false;
        void Temp(WeighingTemp _) => done = true;
        void Done(Weighing _) => done = true;
        _form.SuccessWeighingTemp += Temp;
        _form.SuccessWeighing += Done;
        try
        {
            return Run(() =>
            {
                Click(_form, "btnWeighing");
                // If neither event fires, for example when validation refuses the click, this Pump
                // times out. Tests that expect a refusal click btnWeighing directly instead.
                Pump(() => done);
            }, dialogs);
        }
        finally
        {
            // Unsubscribing in finally keeps these local handlers from lingering on the form into
            // later calls.
            _form.SuccessWeighingTemp -= Temp;
            _form.SuccessWeighing -= Done;
        }
    }

    private UCWeighingList Lists => Get<UCWeighingList>(_window, "ucWeighingList");

    /// <summary>
    /// Looks a tab control up by field name inside the weighing list.
    /// </summary>
    private T Tab<T>(string name) => Get<T>(Lists, name);

    /// <summary>Double-clicks the grid row whose <paramref name="column"/> shows <paramref name="value"/>.</summary>
    private static void DoubleClick(object owner, string column, string value)
    {
        var grid = Get<DataGridView>(owner, "gridMain");
        // IndexOf finds the first row showing the value; plates are unique within each test.
        var row = Cells(owner, "gridMain", column).IndexOf(value);
        // OnCellMouseDoubleClick is protected, so it is invoked by reflection with a two-click
        // left-button event on column 0 of that row.
        typeof(DataGridView).GetMethod("OnCellMouseDoubleClick", BindingFlags.Instance | BindingFlags.NonPublic)
            .Invoke(grid, new object[] { new DataGridViewCellMouseEventArgs(1, row, 0, 0, new MouseEventArgs(MouseButtons.Left, 2, 0, 0, 0)) });
    }

    /// <summary>The ticket numbers on the stand-in printer's tickets, once <paramref name="count"/> are out.</summary>
    internal static List<string> Tickets(int count, string label = "磅单号")
    {
        List<string> numbers = null;
        Pump(() =>
        {
            try
            {
                // Opens each workbook from a copy of its bytes read into memory.
                numbers = Directory.GetFiles("Printed").Select(file =>
                {
                    var sheet = new OfficeOpenXml.ExcelPackage(new MemoryStream(File.ReadAllBytes(file))).Workbook.Worksheets.First();
                    // Finds the first cell whose text is the label; the value is taken from the
                    // cell directly to its right.
                    var cell = sheet.Cells.First(c => c.Text == label);
                    return sheet.Cells[cell.Start.Row, cell.Start.Column + 1].Text;
                }).OrderBy(n => n).ToList();
                // Returns as soon as at least count tickets are readable; more than count can
                // appear in the result.
                return numbers.Count >= count;
            }
            catch (Exception)
            {
                // A missing Printed folder, a partly written file or a sheet without the label all
                // count as not ready yet.
                return false; // none yet, or one still being written
            }
        });
        return numbers;
    }

    /// <summary>First weighing, then the second one chosen in the pending list (入库 or 出库).</summary>
    private Weighing Load(bool incoming, string plate, string material, string kind, string unit, double first, double second, params Action<Form>[] dialogs)
    {
        Fill(incoming, plate, material, kind, unit);
        Scale(first);
        // The first weighing must show no message at all.
        Assert.Empty(Weigh());
        // Opens the pending row of the matching direction, so the second Weigh completes that
        // record.
        DoubleClick(Tab<UserControl>(incoming ? "ucReceivingsUnCompleted" : "ucDeliveriesUnCompleted"), "clmPlateNumber", plate);
        Scale(second);
        // Only the second weighing gets the dialog handlers, since checks and scans happen at
        // completion.
        Weigh(dialogs);
        // Single() requires the plate to have exactly one completed record in the test.
        return Rows<Weighing>().Single(w => w.PlateNumber == plate);
    }

    private string[] Counters()
    {
        var display = Get<UCWeighingDisplay>(_window, "ucWeighingDisplay");
        // The order is pending incoming, completed incoming, pending outgoing, completed outgoing,
        // matching the four-string assertions.
        return new[] { "lblReceivingsUnCompleted", "lblReceivingsCompleted", "lblDeliveriesUnCompleted", "lblDeliveriesCompleted" }.Select(l => Get<Label>(display, l).Text).ToArray();
    }

    /// <summary>MainForm's today summary of incoming loads: material, kind, count, amount.</summary>
    private List<string> Today()
    {
        var today = Get<UCToday>(_main, "ucToday");
        // Each row becomes its cell values joined by spaces, e.g. material, kind, count and amount
        // as "碎石 5-10mm 2 29".
        return Get<DataGridView>(today, "gridReceiving").Rows.Cast<DataGridViewRow>().Select(r => string.Join(" ", r.Cells.Cast<DataGridViewCell>().Select(c => c.Value))).ToList();
    }

    /// <summary>
    /// Ordered by LogTime, so the assertions read entries in the order the actions happened.
    /// </summary>
    private static List<string> Logs() => Rows<LogInfo>().OrderBy(l => l.LogTime).Select(l => l.LogContent).ToList();

    [Fact]
    public void FirstWeighingOfAnIncomingLoadIsKeptPendingWithTwoPicturesAndTheOperator()
    {
        Fill(true, "京A11111", "碎石", "5-10mm", "甲公司");
        Scale(30.5);
        Assert.Empty(Weigh());

        var temp = Assert.Single(Rows<WeighingTemp>());
        // The deduct weight 0.5 comes from kind k1's default, and the operator comes from the
        // current user's RealName.
        Assert.Equal(("京A11111", "入库物料", "碎石", "5-10mm", "甲公司", 30.5, 0.5, "王司磅"),
            (temp.PlateNumber, temp.Direction, temp.Material, temp.Kind, temp.Unit, temp.Weight, temp.DeductWeight, temp.WeightOper));
        // One picture per configured camera.
        Assert.True(File.Exists(temp.Image1) && File.Exists(temp.Image2));
        Assert.Equal(new[] { "京A11111" }, Cells(Tab<UCReceivingsUnCompleted>("ucReceivingsUnCompleted"), "gridMain", "clmPlateNumber"));
        // Only the pending-incoming counter moves after a first weighing.
        Assert.Equal(new[] { "1", "0", "0", "0" }, Counters());
    }

    [Fact]
    public void SecondWeighingDeductsByTheKindsModeNumbersTheTicketAndPrintsIt()
    {
        Fill(true, "京A11111", "碎石", "5-10mm", "甲公司");
        Scale(30.5);
        Weigh();
        Fill(true, "京A33333", "碎石", "10-20mm", "甲公司");
        // For k2, the percentage kind, the 2 entered here is a percentage, not tons.
        Set(_form, "txtDeductWeight", "2");
        Scale(40);
        Weigh();

        var pending = Tab<UCReceivingsUnCompleted>("ucReceivingsUnCompleted");
        DoubleClick(pending, "clmPlateNumber", "京A11111");
        Scale(10.2);
        Assert.Empty(Weigh());
        DoubleClick(pending, "clmPlateNumber", "京A33333");
        // Choosing the pending row brings back the deduct value stored at the first weighing.
        Assert.Equal("2", Get<TextBox>(_form, "txtDeductWeight").Text);
        Scale(10);
        Assert.Empty(Weigh());

        var today = DateTime.Today.ToString("yyyyMMdd");
        var rows = Rows<Weighing>().OrderBy(w => w.No).Select(w => (w.No, w.PlateNumber, w.GrossWeight, w.TareWeight, w.DeductWeight, w.NetWeight, w.Volume));
        // Net weights: 30.5 − 10.2 − 0.5 = 19.8, and 40 − 10 = 30 less 2 % (0.6) = 29.4. Only k2
        // has a formula, so only the second load has a volume: 29.4 / 1.5 = 19.6. Numbers run from
        // 001 within the day in weighing order.
        Assert.Equal(new[] { (today + "001", "京A11111", 30.5, 10.2, 0.5, 19.8, 0d), (today + "002", "京A33333", 40d, 10d, 0.6, 29.4, 19.6) }, rows);
        Assert.Empty(Rows<WeighingTemp>());
        Assert.Empty(Cells(pending, "gridMain", "clmPlateNumber"));
        Assert.Equal(new[] { today + "001", today + "002" }, Tickets(2));
    }

    [Fact]
    public void OutgoingLoadTakesItsSectionFromFrmSetPartAsPileNo()
    {
        // The section is made as 信息管理 makes it, on a part that ships with the database.
        using (var sections = new BaseInfo.FrmConstructions(ProjectCategory.Stabily))
        {
            sections.Show();
            // The create button opens the add dialog, which the handler fills and saves.
            Run(() => Click(sections, "btnCreate"), add =>
            {
                Assert.Equal("底基层", Get<ComboBox>(add, "cmbSubItem").Text);
                Set(add, "txtSubSection", "K0+000~K1+000");
                Set(add, "txtDesignVolume", "100");
                Click(add, "btnSave");
            });
        }
        var section = Assert.Single(Rows<Construction>()).Id;
        Fill(false, "京B12345", "水稳料", "水稳", "一队");
        Scale(12);
        // Material m4 requires a pile number, so weighing with no section selected is refused
        // before any record is made.
        Assert.Equal(new[] { "请选择段落！" }, Run(() => Click(_form, "btnWeighing")));
        Run(() => Click(_form, "btnSelectConstruction"), part =>
        {
            var grid = Get<DataGridView>(part, "dgvList");
            var select = Get<DataGridViewColumn>(part, "clmSelectCementStabilizedMacadam").Index;
            grid.CurrentCell = grid.Rows[0].Cells[select];
            // OnCellContentClick is protected. Invoking it on the select column of the first row
            // acts like clicking that cell's content.
            typeof(DataGridView).GetMethod("OnCellContentClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(grid, new object[] { new DataGridViewCellEventArgs(select, 0) });
        });
        // The box shows the sub-section then the sub-item, separated by a space.
        Assert.Equal("K0+000~K1+000 底基层", Get<TextBox>(_form, "txtConstruction").Text);
        Weigh();
        // The construction's Id is stored as PileNo, not its display text.
        Assert.Equal(section, Assert.Single(Rows<WeighingTemp>()).PileNo);

        DoubleClick(Tab<UserControl>("ucDeliveriesUnCompleted"), "clmPlateNumber", "京B12345");
        Scale(42);
        Weigh();
        var weighing = Assert.Single(Rows<Weighing>());
        // Net 42 − 12 = 30. No kind deduction applies to 水稳, and PileNo carries over from the
        // pending record.
        Assert.Equal(("出库物料", 42d, 12d, 30d, section), (weighing.Direction, weighing.GrossWeight, weighing.TareWeight, weighing.NetWeight, weighing.PileNo));
        Assert.Equal(new[] { "京B12345" }, Cells(Tab<UCDeliveriesCompleted>("ucDeliveriesCompleted"), "gridMain", "clmPlateNumber"));
        // On the ticket, sub-section and sub-item are joined by an underscore instead of a space.
        Assert.Equal(new[] { "K0+000~K1+000_底基层" }, Tickets(1, "使用部位"));
    }

    [Fact]
    public void VehicleWithAPresetTareIsWeighedOnce()
    {
        Fill(true, "京A22222", "碎石", "5-10mm", "甲公司");
        Scale(25);
        Weigh();
        // The preset tare of 10 t completes the load at the first weighing, so no pending row is
        // left.
        Assert.Empty(Rows<WeighingTemp>());
        var weighing = Assert.Single(Rows<Weighing>());
        // Net 25 − 10 − 0.5 = 14.5.
        Assert.Equal((25d, 10d, 0.5, 14.5, "王司磅"), (weighing.GrossWeight, weighing.TareWeight, weighing.DeductWeight, weighing.NetWeight, weighing.TareWeightOper));
        Assert.Single(Tickets(1));
    }

    [Fact]
    public void MaterialChecksTakeACertificateScanPerLoadOrCloseABatchAtItsAmount()
    {
        // The single-check kind opens a scan dialog at completion; the handler scans and saves.
        var single = Load(true, "京C00001", "水泥", "P.O42.5", "甲公司", 35, 15, scan =>
        {
            Click(scan, "btnScan");
            Click(scan, "btnSave");
        });
        var record = Assert.Single(Rows<MaterialCheckRecord>());
        // One record for this load: weight 35 − 15 = 20, count 1, enabled.
        Assert.Equal((20d, 1, true), (record.Weight, record.Count, record.IsEnabled));
        Assert.True(File.Exists(record.ImagePath));

        Load(true, "京C00002", "水泥", "P.O52.5", "甲公司", 30, 10);
        Load(true, "京C00003", "水泥", "P.O52.5", "甲公司", 30, 10);
        Load(true, "京C00004", "水泥", "P.O52.5", "甲公司", 30, 15);
        var batches = Rows<MaterialCheckRecord>().Where(r => r.Kind == "P.O52.5").OrderBy(r => r.Count).Select(r => (r.Weight, r.Count, r.IsEnabled));
        // Nets of 20, 20 and 15. The first two add up to 40, which reaches the 30 t batch, into
        // one record with count 2. The third load's 15 starts another record with count 1, which
        // is expected not enabled.
        Assert.Equal(new[] { (15d, 1, false), (40d, 2, true) }, batches);
        using var conn = new Microsoft.Data.Sqlite.SqliteConnection(GlobalConsts.ConnectionString);
        // Four link rows: one for the single check and one for each of the three batch loads.
        Assert.Equal(4, Dapper.SqlMapper.ExecuteScalar<int>(conn, "SELECT COUNT(1) FROM MaterialCheckRecordWeighing"));
        Assert.Equal(1, Dapper.SqlMapper.ExecuteScalar<int>(conn, "SELECT COUNT(1) FROM MaterialCheckRecordWeighing WHERE WeighingId = @Id", new { single.Id }));
    }

    [Fact]
    public void DeliveryWeightAndItsScanAreKeptForAMaterialThatNeedsThem()
    {
        Fill(true, "京D00001", "砂", "中砂", "甲公司");
        Scale(31);
        // Material m2 requires a delivery weight, so a click without one is refused.
        Assert.Equal(new[] { "请输入正确的发货重量!" }, Run(() => Click(_form, "btnWeighing")));
        Set(_form, "txtDeliveryWeight", "20.5");
        // With the delivery weight set, the first weighing opens the scan dialog.
        Weigh(scan =>
        {
            Click(scan, "btnScan");
            Click(scan, "btnSave");
        });
        // The scan dialog is shown again for the next load and scans again.
        Fill(true, "京D00002", "砂", "中砂", "甲公司");
        Set(_form, "txtDeliveryWeight", "18");
        Weigh(scan =>
        {
            Click(scan, "btnScan");
            Click(scan, "btnSave");
        });
        // Each pending record keeps its own scan path in Image3.
        Assert.All(Rows<WeighingTemp>(), t => Assert.True(File.Exists(t.Image3)));
        var temp = Rows<WeighingTemp>().Single(t => t.PlateNumber == "京D00001");
        Assert.Equal(20.5, temp.DeliveryWeight);

        DoubleClick(Tab<UserControl>("ucReceivingsUnCompleted"), "clmPlateNumber", "京D00001");
        Scale(11);
        Weigh();
        var weighing = Assert.Single(Rows<Weighing>());
        // The delivery weight and the scan path pass from the pending record to the completed one.
        // Net is 31 − 11 = 20.
        Assert.Equal((20.5, temp.Image3, 20d), (weighing.DeliveryWeight, weighing.GrossWeightImage3, weighing.NetWeight));
    }

    [Fact]
    public void CompletedRowsAreEditedReprintedAndDeletedAndTheCountersFollow()
    {
        var kept = Load(true, "京A11111", "碎石", "5-10mm", "甲公司", 30.5, 10.5);
        var deleted = Load(true, "京A33333", "碎石", "5-10mm", "甲公司", 20, 10);
        var (first, second) = (kept.No, deleted.No);
        Assert.Equal(new[] { "0", "2", "0", "0" }, Counters());
        // Nets of 30.5 − 10.5 − 0.5 = 19.5 and 20 − 10 − 0.5 = 9.5 give two loads totaling 29.
        Assert.Equal(new[] { "碎石 5-10mm 2 29" }, Today());
        var completed = Tab<UCReceivingsCompleted>("ucReceivingsCompleted");

        Select(completed, "gridMain", "clmPlateNumber", "京A11111");
        var seen = Run(() => Click(completed, "btnModify"), edit =>
        {
            Set(edit, "txtDeductWeight", "1");
            Click(edit, "btnSave");
        });
        Assert.Equal(new[] { "是否打印磅单？" }, seen);
        kept = Rows<Weighing>().Single(w => w.Id == kept.Id);
        // Editing prefixes the number with "1_" and recomputes net as 30.5 − 10.5 − 1 = 19.
        Assert.Equal(("1_" + first, 1d, 19d), (kept.No, kept.DeductWeight, kept.NetWeight));

        Select(completed, "gridMain", "clmPlateNumber", "京A11111");
        Assert.Equal(new[] { "原磅单将作废，确定要补打京A11111磅单吗？" }, Run(() => Click(completed, "btnRePrint")));
        // Reprinting raises the prefix from "1_" to "2_".
        Assert.Equal("2_" + first, Rows<Weighing>().Single(w => w.Id == kept.Id).No);

        Select(completed, "gridMain", "clmPlateNumber", "京A33333");
        Assert.Equal(new[] { "确定要删除京A33333入库信息吗？", "删除成功!" }, Run(() => Click(completed, "btnDelete")));
        Assert.Equal(new[] { kept.Id }, Rows<Weighing>().Select(w => w.Id));
        // The deleted record is copied to WeighingDelete under the same Id, together with the
        // operator who deleted it.
        Assert.Equal(("王司磅", deleted.Id), Rows<WeighingDelete>().Select(d => (d.DeleteOper, d.Id)).Single());
        Assert.Equal(new[] { "京A11111" }, Cells(completed, "gridMain", "clmPlateNumber"));
        Assert.Equal(new[] { "0", "1", "0", "0" }, Counters());
        // The summary drops the deleted load and shows the edited net of 19.
        Assert.Equal(new[] { "碎石 5-10mm 1 19" }, Today());

        // One log entry per action, in order: edit, reprint and delete.
        Assert.Equal(new[]
        {
            $"修改[收料]，原编号[{first}]，编号[1_{first}]，原扣重[0.5]，现扣重[1]，原净重[19.5]，现净重[19]",
            $"补打磅单，原编号[1_{first}]，现编号[2_{first}]",
            $"删除[收料]，编号[{second}]，物料[碎石5-10mm]，车牌[京A33333]，毛重[20]，皮重[10]，扣重[0.5]，净重[9.5]"
        }, Logs());
        // The edit and the reprint each print the ticket again.
        Assert.Equal(new[] { "1_" + first, "2_" + first, first, second }, Tickets(4));
    }

    [Fact]
    public void PendingRowsAreEditedAndDeletedAndTheCountersFollow()
    {
        Fill(true, "京A11111", "碎石", "5-10mm", "甲公司");
        Scale(30);
        Weigh();
        // No kind is chosen for 石灰 and no new reading is sent before this outgoing weighing.
        Fill(false, "京B11111", "石灰", "", "一队");
        Weigh();
        Assert.Equal(new[] { "1", "0", "1", "0" }, Counters());

        var incoming = Tab<UCReceivingsUnCompleted>("ucReceivingsUnCompleted");
        Select(incoming, "gridMain", "clmPlateNumber", "京A11111");
        // Changing the plate in the edit dialog renames the pending row.
        Run(() => Click(incoming, "btnModify"), edit =>
        {
            Set(edit, "txtPlateNumber", "京A99999");
            Click(edit, "btnSave");
        });
        Assert.Equal(new[] { "京A99999" }, Cells(incoming, "gridMain", "clmPlateNumber"));

        var outgoing = Tab<UCDeliveriesUnCompleted>("ucDeliveriesUnCompleted");
        Select(outgoing, "gridMain", "clmPlateNumber", "京B11111");
        Assert.Equal(new[] { "确定要删除京B11111出库信息吗？", "删除成功!" }, Run(() => Click(outgoing, "btnDelete")));
        // Only the incoming pending row is left, renamed, with its weight unchanged.
        Assert.Equal(new[] { ("京A99999", 30d) }, Rows<WeighingTemp>().Select(t => (t.PlateNumber, t.Weight)));
        Assert.Empty(Cells(outgoing, "gridMain", "clmPlateNumber"));
        Assert.Equal(new[] { "1", "0", "0", "0" }, Counters());
    }

    [Fact]
    public void ManualTicketFromMainFormIsSavedPrintedAndLogged()
    {
        // Alone in the folder the file dialog lists, and not named as a picture: Mono's file dialog,
        // closed while it makes thumbnails of the pictures it lists, can deadlock.
        var picture = Path.Combine(Directory.CreateDirectory(Path.Combine(Folder, "pick")).FullName, "photo.dat");
        // A small JPEG is written under a .dat name so the dialog lists it without treating it as
        // a picture.
        using (var bitmap = new Bitmap(8, 8)) bitmap.Save(picture, System.Drawing.Imaging.ImageFormat.Jpeg);
        Form manual = null;
        // The file dialog is found on the current manual form by field name. Its name box is
        // filled and open is clicked, as for a chosen file.
        Action<Form> pick = _ =>
        {
            var dialog = Get<OpenFileDialog>(manual, "_fileDialog");
            Get<ComboBox>(dialog, "fileNameComboBox").Text = picture;
            Click(dialog, "openSaveButton");
        };
        // An incoming ticket, then an outgoing one: each is logged under its own direction.
        var seen = new List<string>();
        // Runs once per direction; each pass opens a new manual form from MainForm.
        foreach (var (direction, material, kind, unit, plate) in new[] { ("rdDirectionIn", "碎石", "10-20mm", "甲公司", "京E00001"), ("rdDirectionOut", "石灰", "", "一队", "京E00002") })
        {
            // Three pick handlers follow the form handler, one for each file dialog the add
            // buttons open.
            seen.AddRange(Run(() => Click(_main, "btnManual"), form =>
            {
                manual = form;
                Get<OpenFileDialog>(form, "_fileDialog").InitialDirectory = Path.GetDirectoryName(picture);
                Check(form, direction, true);
                Choose(form, "cmbMaterial", material);
                Choose(form, "cmbKind", kind);
                Choose(form, "cmbUnit", unit);
                Set(form, "txtPlateNumber", plate);
                Set(form, "txtGrossWeight", "30");
                Set(form, "txtTare", "12");
                Set(form, "txtDeductWeight", "0.5");
                // The first save is refused with the photo prompt, since no pictures have been
                // added yet.
                Click(form, "btnSave");
                foreach (var add in new[] { "btnAddInstrumentIn", "btnAddVehicleIn", "btnAddInstrumentOut" })
                {
                    Click(form, add);
                }
                // With the three pictures added, this save succeeds and asks whether to print.
                Click(form, "btnSave");
                // Queued after the save, this closes a form that is still open by setting Cancel,
                // so Run can return.
                form.BeginInvoke(new Action(() => { if (form.DialogResult != DialogResult.OK) form.DialogResult = DialogResult.Cancel; }));
            }, pick, pick, pick));
        }

        // Each pass shows the photo prompt, then the print question.
        Assert.Equal(new[] { "请上传入场仪表照片！", "是否打印磅单？", "请上传入场仪表照片！", "是否打印磅单？" }, seen);
        var weighing = Rows<Weighing>().Single(w => w.Direction == "入库物料");
        var outgoing = Rows<Weighing>().Single(w => w.Direction == "出库物料");
        // Net 30 − 12 − 0.5 = 17.5 and volume 17.5 / 1.5 ≈ 11.67 from kind k2's formula.
        Assert.Equal((true, DateTime.Today.ToString("yyyyMMdd") + "001", 17.5, 11.67), (weighing.IsManual, weighing.No, weighing.NetWeight, weighing.Volume));
        Assert.True(File.Exists(weighing.TareWeightImage1));
        Assert.True(File.Exists(outgoing.GrossWeightImage1));
        Assert.Equal(new[] { weighing.No, outgoing.No }.OrderBy(n => n), Tickets(2));
        // Only the text before "，物料" is compared, which covers the direction tag and the number.
        Assert.Equal(new[] { $"[收料]手工补票，编号[{weighing.No}]", $"[发料]手工补票，编号[{outgoing.No}]" }, Logs().Select(l => l.Substring(0, l.IndexOf("，物料", StringComparison.Ordinal))));
        // The summary lists incoming loads only, so the outgoing ticket does not appear.
        Assert.Equal(new[] { "碎石 10-20mm 1 17.5" }, Today());
    }

    [Fact]
    public void TypingThePlateOfAPendingLoadSelectsItForTheSecondWeighing()
    {
        Fill(true, "京A11111", "碎石", "10-20mm", "甲公司");
        Set(_form, "txtDeductWeight", "1");
        Scale(30);
        Weigh();

        Plate("京A11111");
        // Typing a pending plate selects its record: the direction is restored and the material is
        // locked.
        Assert.True(Get<RadioButton>(_form, "rdDirectionIn").Checked);
        Assert.False(Get<ComboBox>(_form, "cmbMaterial").Enabled);
        Assert.Equal(("碎石", "10-20mm", "甲公司", "1", "百分比扣重"), (Get<ComboBox>(_form, "cmbMaterial").Text, Get<ComboBox>(_form, "cmbKind").Text,
            Get<ComboBox>(_form, "cmbUnit").Text, Get<TextBox>(_form, "txtDeductWeight").Text, Get<Label>(_form, "lblDeductionMode").Text));
        Scale(10);
        Weigh();
        Assert.Empty(Rows<WeighingTemp>());
        // Net 30 − 10 = 20, less 1 % (0.2) for the percentage kind = 19.8.
        Assert.Equal((30d, 10d, 19.8), Rows<Weighing>().Select(w => (w.GrossWeight, w.TareWeight, w.NetWeight)).Single());
    }

    [Fact]
    public void WeighingWithoutAPlateOrWithAZeroOrUnstableWeightIsRefused()
    {
        Fill(true, null, "碎石", "5-10mm", "甲公司");
        Scale(30);
        // No plate has been typed, so the click is refused.
        var seen = Run(() => Click(_form, "btnWeighing"));
        Plate("京A11111");
        // A zero reading sent once, neither valid nor stable.
        Scale(0, stable: false);
        seen.AddRange(Run(() => Click(_form, "btnWeighing")));
        // A nonzero reading sent once, so it is not yet stable.
        Scale(30, stable: false);
        seen.AddRange(Run(() => Click(_form, "btnWeighing")));
        // A camera that fails while the photos are taken.
        Func<Task<List<string>>> broken = () => throw new IOException("camera");
        _form.CapturePicturesAsync += broken;
        Scale(30);
        seen.AddRange(Run(() => Click(_form, "btnWeighing")));
        _form.CapturePicturesAsync -= broken;

        // The messages appear in the order the four refused clicks happen.
        Assert.Equal(new[] { "请输入车牌号！", "重量不正确，暂时不能称重。", "重量不稳定，暂时不能称重。", "称重失败!" }, seen);
        // No refused click stores anything, pending or completed.
        Assert.Empty(Rows<WeighingTemp>());
        Assert.Empty(Rows<Weighing>());
    }
}
