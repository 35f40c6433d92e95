/*
 * Wires each menu item to a dialog, hides some items based on the user's permission strings, and
 * on load shows the user's name, fills the today panel, starts a background database backup and
 * opens the weighing window. The weighing window is modeless: while it is open the weighing menu
 * is disabled and this window is minimized, and its closing event restores both. Dialogs that can
 * change today's data rebind the matching part of the today panel after they close.
 */
using GaltaTra.Weight;
using GaltaTra.BaseInfo;
using GaltaTra.Report;
using GaltaTra.SysManage;
using GaltaTra.Core;
using Mds.Models;

namespace GaltaTra
{
    public partial class MainForm : Form
    {
        LorlenoPrinter LorlenoPrinter = LorlenoPrinter.Instance;
        public MainForm()
        {
            // InitializeComponent must run first, because BindEvents and InitPermission both use
            // the menu items it creates.
            InitializeComponent();
            BindEvents();
            InitPermission();
        }

        private void BindEvents()
        {
            this.Load += (sender, e) => MainForm_Load();
            this.FormClosing += (sender, e) =>
            {
                // Any answer other than Yes cancels the close, so the quit menu item, which only
                // calls Close, also goes through this prompt.
                if (LorlenoUtils.ShowQuestionMessage("确定要退出系统吗？") != DialogResult.Yes)
                {
                    e.Cancel = true;
                }
            };

            //系统菜单
            btnConfig.Click += (sender, e) => FrmConfig.Instance.ShowDialog();
            btnChangePassword.Click += (sender, e) => { using (var frm = new FrmChagenPassword()) frm.ShowDialog(); };
            btnQuit.Click += (sender, e) => this.Close();

            //称重管理
            btnWeighing.Click += (sender, e) => OpenFrmWeighing();
            btnManual.Click += (sender, e) =>
            {
                using var frm = new FrmManual();
                // Only an OK result rebinds the whole today panel; cancelling the manual ticket
                // dialog leaves it as it was.
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    ucToday.Bind();
                }
            };

            //明细查询
            btnReceivings.Click += (sender, e) =>
            {
                using (var frm = new FrmReceivings()) frm.ShowDialog();
                // Rebinds only the receiving part of the today panel, whatever the dialog
                // returned.
                ucToday.BindReceivingToday();
            };
            btnDeliveries.Click += (sender, e) =>
            {
                using (var frm = new FrmDeliveries()) frm.ShowDialog();
                // The delivery counterpart of the receiving refresh above, likewise run on every
                // close.
                ucToday.BindDeliveryToday();
            };

            //日期汇总
            btnReceivingByDate.Click += (sender, e) => { using (var frm = new FrmReceivingByDate()) frm.ShowDialog(); };
            btnDeliveryByDate.Click += (sender, e) => { using (var frm = new FrmDeliveryByDate()) frm.ShowDialog(); };

            //单位汇总
            btnReceivingByUnit.Click += (sender, e) => { using (var frm = new FrmReceivingByUnit()) frm.ShowDialog(); };
            btnDeliveryByUnit.Click += (sender, e) => { using (var frm = new FrmDeliveryByUnit()) frm.ShowDialog(); };

            //物料汇总
            btnReceivingByMaterial.Click += (sender, e) => { using (var frm = new FrmReceivingByMaterial()) frm.ShowDialog(); };
            btnDeliveryByMaterial.Click += (sender, e) => { using (var frm = new FrmDeliveryByMaterial()) frm.ShowDialog(); };

            //报表
            btnReceivingByDay.Click += (sender, e) => { using (var frm = new FrmReceivingByDay()) frm.ShowDialog(); };
            btnDeliveryByDay.Click += (sender, e) => { using (var frm = new FrmDeliveryByDay()) frm.ShowDialog(); };

            //操作日志
            btnLogInfo.Click += (sender, e) => { using (var frm = new FrmLogInfo()) frm.ShowDialog(); };

            //信息管理
            btnRole.Click += (sender, e) => { using (var frm = new FrmRoles()) frm.ShowDialog(); };
            btnUser.Click += (sender, e) => { using (var frm = new FrmUsers()) frm.ShowDialog(); };
            btnUnit.Click += (sender, e) => { using (var frm = new FrmUnits()) frm.ShowDialog(); };
            btnMaterial.Click += (sender, e) => { using (var frm = new FrmMaterials()) frm.ShowDialog(); };
            btnVehicle.Click += (sender, e) => { using (var frm = new FrmVehicles()) frm.ShowDialog(); };
            // One dialog class serves both construction menus; the ProjectCategory argument
            // selects which kind of section it manages.
            btnConstructionStabily.Click += (sender, e) => { using (var frm = new FrmConstructions(ProjectCategory.Stabily)) frm.ShowDialog(); };
            btnConstructionAsphalt.Click += (sender, e) => { using (var frm = new FrmConstructions(ProjectCategory.Asphalt)) frm.ShowDialog(); };

            //视频监控
            btnVideos.Click += (sender, e) => { using (var frm = new FrmVideos()) frm.ShowDialog(); };
        }

        private void InitPermission()
        {
            // Each check is an exact string match, done once at construction; items not listed
            // here stay visible for every user.
            var permissions = GlobalConsts.Permissions;
            btnConfig.Visible = permissions.Contains("系统配置");
            btnManual.Visible = permissions.Contains("手工补票");
            btnRole.Visible = permissions.Contains("角色管理");
            btnUser.Visible = permissions.Contains("用户管理");
            btnUnit.Visible = permissions.Contains("单位管理");
            btnMaterial.Visible = permissions.Contains("物料管理");
            menuConstructionManager.Visible = permissions.Contains("段落管理");
        }

        private void MainForm_Load()
        {
            currentUserValue.Text = GlobalConsts.CurrentUser.RealName;
            // This maximized state is short-lived, because OpenFrmWeighing below minimizes the
            // window again, so after load the main form ends up minimized.
            this.WindowState = FormWindowState.Maximized;
            ucToday.Bind();

            // A background thread, so an unfinished backup does not keep the process running after
            // the main window closes.
            new Thread(LorlenoUtils.BackupDatabase) { IsBackground = true }.Start();
            OpenFrmWeighing();
        }

        private void OpenFrmWeighing()
        {
            var frm = new ChengZhong();
            frm.Show();
            // Restores what the last two lines of this method changed, so the menu can open a new
            // weighing window again.
            frm.ClosingForm += () =>
            {
                menuWeighing.Enabled = true;
                this.WindowState = FormWindowState.Maximized;
            };
            // Every refresh raised by the weighing window rebinds the whole today panel.
            frm.OnRefresh += () => ucToday.Bind();
            // Disabling the menu keeps the user from opening a second weighing window while this
            // one is open.
            menuWeighing.Enabled = false;
            this.WindowState = FormWindowState.Minimized;
        }
    }
}
