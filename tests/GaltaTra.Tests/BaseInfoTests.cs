/*
 * Drives the information-management list forms through their buttons and dialogs, as a user would,
 * and checks the result twice: in the grids and in the rows that BaseService reads back from the
 * database. FormSupport's Run performs an action, hands each dialog it opens to the given
 * callback, and returns the message texts that were shown. Those texts are how a refused save is
 * checked. Each test starts from a fresh temporary folder, so every table starts empty apart from
 * the parts that come with the migration.
 */
using GaltaTra.BaseInfo;
using GaltaTra.Core;
using GaltaTra.Services;
using static GaltaTra.Tests.FormSupport;

namespace GaltaTra.Tests;

/// <summary>
/// 信息管理: each list form opened as MainForm opens it, driven through its dialogs, read back from mds.db.
/// </summary>
public class BaseInfoTests : InTempFolder
{
    /// <summary>
    /// Show raises the form's Load event, so the grids are filled as they are when the form is
    /// opened from the main window.
    /// </summary>
    private static T Open<T>(T form) where T : Form
    {
        form.Show();
        return form;
    }

    /// <summary>
    /// A refused save leaves the dialog open, so this callback fills the dialog and then sets
    /// DialogResult. Setting DialogResult on a modal dialog closes it.
    /// </summary>
    private static Action<Form> Cancel(Action<Form> fill) => dlg =>
    {
        fill(dlg);
        dlg.DialogResult = DialogResult.Cancel;
    };

    /// <summary>
    /// Reads every row of the table, so the tests check what was stored, not only what the grid
    /// shows.
    /// </summary>
    private static List<T> Rows<T>() where T : Entity => new BaseService<T>().GetList().ToList();

    [Fact]
    public void RoleIsAddedWithItsPermissionsThroughFrmRolesAndDeleted()
    {
        // The first save has no name and raises the one expected prompt. The dialog then stays
        // open for the real entry.
        using var form = Open(new FrmRoles());
        var seen = Run(() => Click(form, "btnCreate"), dlg =>
        {
            Click(dlg, "btnSave");
            Set(dlg, "txtRoleName", "司磅员");
            var list = Get<ListBox>(dlg, "listPermissions");
            // 单位管理 is granted twice, and the stored string in the assert below holds it only once,
            // so a repeated grant is ignored.
            foreach (var permission in new[] { "单位管理", "用户管理", "单位管理" })
            {
                list.SelectedItem = permission;
                Click(dlg, "btnGrant");
            }
            Click(dlg, "btnSave");
        });

        Assert.Equal(new[] { "请输入角色名" }, seen);
        // Permissions are kept as a single string with each name in brackets, in the order they
        // were granted.
        Assert.Equal("[单位管理][用户管理]", Assert.Single(Rows<Role>()).Permissions);
        Assert.Equal(new[] { "司磅员" }, Cells(form, "gridMain", "clmName"));

        Select(form, "gridMain", "clmName", "司磅员");
        // The confirmation names the role. After it, the role is gone from both the table and the
        // grid.
        Assert.Equal(new[] { "确定要删除角色司磅员吗？" }, Run(() => Click(form, "btnDelete")));
        Assert.Empty(Rows<Role>());
        Assert.Empty(Cells(form, "gridMain", "clmName"));
    }

    [Fact]
    public void UserAddedThroughFrmUsersPassesTheLoginCheckAndARepeatedLoginNameIsRefused()
    {
        // The role is inserted first so that the user dialog has a role to offer. The assert below
        // shows the user stores the role's name, not its Id.
        new BaseService<Role>().Insert(new Role { Id = "r1", Name = "司磅员", Permissions = "" });
        using var form = Open(new FrmUsers());
        void Fill(Form dlg, string realName)
        {
            Set(dlg, "txtRealName", realName);
            Set(dlg, "txtLoginName", "zs");
            Set(dlg, "txtPassword", "pw1");
            Set(dlg, "txtPasswordConfirm", "pw1");
            Click(dlg, "btnSave");
        }
        var seen = Run(() => Click(form, "btnCreate"), dlg => { Click(dlg, "btnSave"); Fill(dlg, "张三"); });
        // The second user reuses the login name zs and is refused. Cancel closes the dialog, so
        // only 张三 is stored.
        seen.AddRange(Run(() => Click(form, "btnCreate"), Cancel(dlg => Fill(dlg, "李四"))));

        Assert.Equal(new[] { "请输入用户名", "登录名zs已存在!" }, seen);
        var user = Assert.Single(Rows<User>());
        Assert.Equal(("张三", "司磅员"), (user.RealName, user.Role));
        // FrmLogin looks the user up by LoginName and this encrypted password.
        Assert.Equal(LorlenoUtils.Encrypt("pw1", "CHANGEME"), user.Password);
        Assert.Equal(new[] { "zs" }, Cells(form, "gridMain", "clmLoginName"));

        Select(form, "gridMain", "clmName", "张三");
        Run(() => Click(form, "btnDelete"));
        Assert.Empty(Rows<User>());
    }

    [Fact]
    public void UnitsAreAddedEditedAndDeletedAndANameRepeatsOnlyInTheOtherDirection()
    {
        using var form = Open(new FrmUnits());
        void Add(Form dlg, string direction)
        {
            Check(dlg, direction, true);
            Set(dlg, "txtName", "甲公司");
            Click(dlg, "btnSave");
        }
        // The first save has a direction but no name and raises the name prompt. The same dialog
        // then saves 甲公司 as an incoming unit.
        var seen = Run(() => Click(form, "btnCreate"), dlg => { Check(dlg, "rdDirectionIn", true); Click(dlg, "btnSave"); Add(dlg, "rdDirectionIn"); });
        seen.AddRange(Run(() => Click(form, "btnCreate"), Cancel(dlg => Add(dlg, "rdDirectionIn"))));
        // The same name is accepted for the outgoing direction, because a name must be unique only
        // within its direction.
        seen.AddRange(Run(() => Click(form, "btnCreate"), dlg => Add(dlg, "rdDirectionOut")));
        Assert.Equal(new[] { "请输入单位名称", "入库单位 甲公司已存在!" }, seen);
        Assert.Equal(new[] { "入库单位", "出库单位" }, Cells(form, "gridMain", "clmDirection"));

        Select(form, "gridMain", "clmDirection", "入库单位");
        Run(() => Click(form, "btnModify"), dlg =>
        {
            Set(dlg, "txtName", "乙公司");
            Check(dlg, "ckbEnabled", false);
            Click(dlg, "btnSave");
        });
        // Index 1 of the direction filter narrows the grid to the incoming unit. That is the
        // renamed 乙公司 row, as the next assert shows.
        Get<ComboBox>(form, "cmbUnitDirection").SelectedIndex = 1;
        Click(form, "btnQuery");
        Assert.Equal(new[] { "乙公司" }, Cells(form, "gridMain", "clmName"));
        // Enabled is stored as the text 禁用 or 启用, not as a bool.
        Assert.Equal("禁用", Rows<Unit>().Single(u => u.Name == "乙公司").Enabled);

        Select(form, "gridMain", "clmName", "乙公司");
        Run(() => Click(form, "btnDelete"));
        // Deleting the renamed unit leaves only the outgoing one.
        Assert.Equal(new[] { "出库单位" }, Rows<Unit>().Select(u => u.Direction));
    }

    [Fact]
    public void MaterialsAndKindsAreKeptAndTheKindsGridShowsTheSelectedMaterialsKinds()
    {
        using (var form = Open(new FrmMaterials()))
        {
            Action<Form> material(string name) => dlg =>
            {
                Check(dlg, "rdDirectionIn", true);
                Set(dlg, "txtName", name);
                Click(dlg, "btnSave");
            };
            Action<Form> kind(string name) => dlg =>
            {
                Set(dlg, "txtName", name);
                Set(dlg, "txtDefaultDeductWeight", "0.5");
                Click(dlg, "btnSave");
            };
            // The empty save raises the name prompt once. Then 碎石 is saved in the same dialog.
            var seen = Run(() => Click(form, "btnMaterialCreate"), dlg => { Check(dlg, "rdDirectionIn", true); Click(dlg, "btnSave"); material("碎石")(dlg); });
            Run(() => Click(form, "btnMaterialCreate"), material("砂"));
            Assert.Equal(new[] { "请输入物料名称" }, seen);
            Select(form, "gridMaterial", "clmName", "碎石");
            Run(() => Click(form, "btnKindCreate"), kind("5-10mm"));
            Run(() => Click(form, "btnKindCreate"), kind("10-20mm"));
            Select(form, "gridMaterial", "clmName", "砂");
            Run(() => Click(form, "btnKindCreate"), kind("中砂"));
            // Kinds belong to the selected material, so after 砂 is selected the grid shows only
            // 中砂, not the two kinds of 碎石.
            Assert.Equal(new[] { "中砂" }, Cells(form, "gridKind", "clmKindName"));

            Select(form, "gridMaterial", "clmName", "碎石");
            Assert.Equal(new[] { "5-10mm", "10-20mm" }, Cells(form, "gridKind", "clmKindName"));
            Select(form, "gridKind", "clmKindName", "10-20mm");
            // Renames the selected kind. The last assert in this block shows its default deduct
            // weight of 0.5 is kept through the edit.
            Run(() => Click(form, "btnKindModify"), dlg => { Set(dlg, "txtName", "10-25mm"); Click(dlg, "btnSave"); });
            Select(form, "gridKind", "clmKindName", "5-10mm");
            Run(() => Click(form, "btnKindDelete"));
            Assert.Equal(new[] { "10-25mm" }, Cells(form, "gridKind", "clmKindName"));
            // 碎石 is still selected, so this renames the material to 碎石A.
            Run(() => Click(form, "btnMaterialModify"), dlg => { Set(dlg, "txtName", "碎石A"); Click(dlg, "btnSave"); });
            Assert.Equal(0.5, Rows<Kind>().Single(k => k.Name == "10-25mm").DefaultDeductWeight);
        }

        // On open and after 搜索 the kinds grid already shows the selected material's kinds.
        using (var form = Open(new FrmMaterials()))
        {
            // On reopening, the selected material is 砂, and the kinds grid already shows its kind
            // without a click.
            Assert.Equal("砂", Get<DataGridView>(form, "gridMaterial").SelectedRows[0].Cells[Get<DataGridViewColumn>(form, "clmName").Index].Value);
            Assert.Equal(new[] { "中砂" }, Cells(form, "gridKind", "clmKindName"));
            Select(form, "gridMaterial", "clmName", "碎石A");
            // Deleting 碎石A also removes its remaining kind 10-25mm, as the kinds table check below
            // shows.
            Run(() => Click(form, "btnMaterialDelete"));
            Assert.Equal(new[] { "砂" }, Cells(form, "gridMaterial", "clmName"));
            Assert.Equal(new[] { "中砂" }, Rows<Kind>().Select(k => k.Name));
            // A kind saved elsewhere (another window) shows after 搜索.
            var sand = Rows<Material>().Single().Id;
            // The kind is written straight to the table with the remaining material's Id. The open
            // grid picks it up only after btnQuery.
            new BaseService<Kind>().Insert(new Kind { Id = "k9", Name = "粗砂", MaterialId = sand, DeductionMode = "普通扣重", BindStability = "", BindConcrete = "", BindAsphalt = "" });
            Click(form, "btnQuery");
            Assert.Equal(new[] { "中砂", "粗砂" }, Cells(form, "gridKind", "clmKindName"));
        }
    }

    [Fact]
    public void VehiclesAreAddedEditedAndDeletedAndTheListFilterWorks()
    {
        using var form = Open(new FrmVehicles());
        // Vehicles are edited in place on the list form, not in a dialog. Save fills the edit
        // fields, clicks btnSave and returns the messages shown.
        List<string> Save(string plate, string direction, bool enabled, string tare) => Run(() =>
        {
            Set(form, "txtPlateNumber", plate);
            Get<ComboBox>(form, "cmbVehicleDirection").SelectedItem = direction;
            Check(form, "ckbEnabled", enabled);
            Check(form, "ckbPreSetTare", tare != "");
            Set(form, "txtTare", tare);
            Click(form, "btnSave");
        });
        // The empty plate raises 请输入车牌号. The same plate is then accepted once per direction, and
        // the fourth save repeats 入库车辆 and is refused.
        var seen = Save("", "入库车辆", true, "");
        seen.AddRange(Save("京A12345", "入库车辆", true, "15.5"));
        seen.AddRange(Save("京A12345", "出库车辆", false, ""));
        seen.AddRange(Save("京A12345", "入库车辆", true, ""));
        Assert.Equal(new[] { "请输入车牌号", "入库车辆 京A12345已存在!" }, seen);
        var preset = Rows<Vehicle>().Single(v => v.Direction == "入库车辆");
        // A preset tare stores both flags as 启用 and keeps the tare value 15.5.
        Assert.Equal(("启用", "启用", 15.5), (preset.Enabled, preset.IsPreSetTare, preset.Tare));
        Assert.Equal(("禁用", "禁用"), Rows<Vehicle>().Where(v => v.Direction == "出库车辆").Select(v => (v.Enabled, v.IsPreSetTare)).Single());

        Click(form, "btnCreate");
        Save("苏B00001", "出库车辆", true, "");
        Get<ComboBox>(form, "cmbDirection").SelectedItem = "出库车辆";
        // A123 matches part of 京A12345. Together with the 出库车辆 filter, this leaves out 苏B00001.
        Set(form, "txtQueryPlateNumber", "A123");
        Click(form, "btnQuery");
        Assert.Equal(new[] { "京A12345" }, Cells(form, "gridMain", "clmPlateNumber"));

        Select(form, "gridMain", "clmPlateNumber", "京A12345");
        Click(form, "btnModify");
        // btnModify loads the selected row into the edit fields, including its direction.
        Assert.Equal("出库车辆", Get<ComboBox>(form, "cmbVehicleDirection").Text);
        // Saving after btnModify renames the existing row and raises no message. The plate list
        // below shows no extra row.
        Assert.Empty(Save("京A54321", "出库车辆", true, "9"));
        Set(form, "txtQueryPlateNumber", "");
        Click(form, "btnQuery");
        Assert.Equal(new[] { "京A54321", "苏B00001" }, Cells(form, "gridMain", "clmPlateNumber"));
        Assert.Equal(9, Rows<Vehicle>().Single(v => v.PlateNumber == "京A54321").Tare);

        Select(form, "gridMain", "clmPlateNumber", "苏B00001");
        Run(() => Click(form, "btnDelete"));
        // The two remaining plates are the incoming 京A12345 and the renamed outgoing 京A54321.
        Assert.Equal(new[] { "京A12345", "京A54321" }, Rows<Vehicle>().Select(v => v.PlateNumber).OrderBy(p => p));
    }

    [Fact]
    public void FrmPlateNumberGivesBackThePlateKeyedOnIt()
    {
        using var form = Open(new FrmVehicles());
        Run(() => Click(form, "btnSelectPlateNumber"), dlg =>
        {
            void Key(string panel, string text) =>
                Get<TableLayoutPanel>(dlg, panel).Controls.Cast<Button>().Single(b => b.Text == text).PerformClick();
            // All 31 province keys, the last row's 黑 too, are one size.
            Assert.Single(Get<TableLayoutPanel>(dlg, "pnlProvince").Controls.Cast<Button>().Select(b => b.Size).Distinct());
            // Every key lies inside its panel, so none is hidden (the font measures as designed).
            foreach (var panel in new[] { "pnlProvince", "pnlLetter", "pnlNumber" }.Select(name => Get<TableLayoutPanel>(dlg, name)))
            {
                // The message names the panel, the key and both rectangles, so a failure shows
                // which key lies outside its panel.
                Assert.All(panel.Controls.Cast<Button>(), b => Assert.True(panel.ClientRectangle.Contains(b.Bounds), $"{panel.Name} {b.Text} {b.Bounds} {panel.ClientRectangle}"));
            }
            // Traced against the expected 粤B12349. The B keyed before any province does not
            // appear, and the plate takes no more than seven characters, so 6 and 7 are not taken.
            // btnRemove then drops 5, and 9 takes its place.
            Key("pnlLetter", "B");
            Key("pnlProvince", "粤");
            Key("pnlLetter", "B");
            foreach (var digit in "1234567")
            {
                Key("pnlNumber", digit.ToString());
            }
            Click(dlg, "btnRemove");
            Key("pnlNumber", "9");
            Click(dlg, "btnOK");
        });
        Assert.Equal("粤B12349", Get<TextBox>(form, "txtPlateNumber").Text);
    }

    [Fact]
    public void ConstructionSectionsAreKeptPerCategory()
    {
        // The parts come with the migrated database.
        foreach (var (category, title, parts) in new[] { (ProjectCategory.Stabily, "水稳段落管理", "底基层 基层"), (ProjectCategory.Asphalt, "沥青段落管理", "下面层 中面层 上面层") })
        {
            // The first part of each category is the one the dialog selects by default.
            var part = parts.Split(' ')[0];
            using var form = Open(new FrmConstructions(category));
            Assert.Equal(title, form.Text);
            var seen = Run(() => Click(form, "btnCreate"), dlg =>
            {
                Assert.Equal(parts, string.Join(" ", Get<ComboBox>(dlg, "cmbSubItem").Items.Cast<Parts>().Select(p => p.Name)));
                Assert.Equal(part, Get<ComboBox>(dlg, "cmbSubItem").Text);
                // A design volume alone is not enough: the save asks for the section name, which
                // is filled in before the second save.
                Set(dlg, "txtDesignVolume", "120.5");
                Click(dlg, "btnSave");
                Set(dlg, "txtSubSection", "K0+000~K1+000");
                // The time of day is set here, but the saved row keeps only the day, as the assert
                // after the edit shows.
                Get<DateTimePicker>(dlg, "pickerDate").Value = new DateTime(2024, 5, 6, 10, 0, 0);
                Click(dlg, "btnSave");
            });
            Assert.Equal(new[] { "请输入段落名称" }, seen);
            Assert.Equal(new[] { part }, Cells(form, "gridMain", "clmSubItem"));

            Select(form, "gridMain", "clmSubItem", part);
            Run(() => Click(form, "btnModify"), dlg =>
            {
                Assert.Equal("编辑段落", dlg.Text);
                Set(dlg, "txtDesignVolume", "130");
                Click(dlg, "btnSave");
            });
            // One section is kept for each category, and the edit changed only the design volume.
            var saved = Rows<Construction>().Single(c => c.Category == category);
            Assert.Equal((new DateTime(2024, 5, 6), "K0+000~K1+000", 130d), (saved.Date, saved.SubSection, saved.DesignVolume));
        }

        using var stabily = Open(new FrmConstructions(ProjectCategory.Stabily));
        Select(stabily, "gridMain", "clmSubItem", "底基层");
        Run(() => Click(stabily, "btnDelete"));
        // Deleting the stabilised section leaves the asphalt one, so each form deletes only within
        // its own category.
        Assert.Equal(ProjectCategory.Asphalt, Assert.Single(Rows<Construction>()).Category);
    }
}
