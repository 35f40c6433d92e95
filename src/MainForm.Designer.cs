namespace GaltaTra
{
    partial class MainForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.menu = new System.Windows.Forms.MenuStrip();
            this.menuSystem = new System.Windows.Forms.ToolStripMenuItem();
            this.btnConfig = new System.Windows.Forms.ToolStripMenuItem();
            this.btnChangePassword = new System.Windows.Forms.ToolStripMenuItem();
            this.btnQuit = new System.Windows.Forms.ToolStripMenuItem();
            this.menuWeighing = new System.Windows.Forms.ToolStripMenuItem();
            this.btnWeighing = new System.Windows.Forms.ToolStripMenuItem();
            this.btnManual = new System.Windows.Forms.ToolStripMenuItem();
            this.menuQuery = new System.Windows.Forms.ToolStripMenuItem();
            this.menuWeightDetails = new System.Windows.Forms.ToolStripMenuItem();
            this.btnReceivings = new System.Windows.Forms.ToolStripMenuItem();
            this.btnDeliveries = new System.Windows.Forms.ToolStripMenuItem();
            this.menuWeightByDate = new System.Windows.Forms.ToolStripMenuItem();
            this.btnReceivingByDate = new System.Windows.Forms.ToolStripMenuItem();
            this.btnDeliveryByDate = new System.Windows.Forms.ToolStripMenuItem();
            this.menuWeighingByUnit = new System.Windows.Forms.ToolStripMenuItem();
            this.btnReceivingByUnit = new System.Windows.Forms.ToolStripMenuItem();
            this.btnDeliveryByUnit = new System.Windows.Forms.ToolStripMenuItem();
            this.menuWeighingByMaterial = new System.Windows.Forms.ToolStripMenuItem();
            this.btnReceivingByMaterial = new System.Windows.Forms.ToolStripMenuItem();
            this.btnDeliveryByMaterial = new System.Windows.Forms.ToolStripMenuItem();
            this.menuWeighingByDay = new System.Windows.Forms.ToolStripMenuItem();
            this.btnReceivingByDay = new System.Windows.Forms.ToolStripMenuItem();
            this.btnDeliveryByDay = new System.Windows.Forms.ToolStripMenuItem();
            this.btnLogInfo = new System.Windows.Forms.ToolStripMenuItem();
            this.menuBaseInfo = new System.Windows.Forms.ToolStripMenuItem();
            this.btnRole = new System.Windows.Forms.ToolStripMenuItem();
            this.btnUser = new System.Windows.Forms.ToolStripMenuItem();
            this.btnUnit = new System.Windows.Forms.ToolStripMenuItem();
            this.btnMaterial = new System.Windows.Forms.ToolStripMenuItem();
            this.btnVehicle = new System.Windows.Forms.ToolStripMenuItem();
            this.menuConstructionManager = new System.Windows.Forms.ToolStripMenuItem();
            this.btnConstructionStabily = new System.Windows.Forms.ToolStripMenuItem();
            this.btnConstructionAsphalt = new System.Windows.Forms.ToolStripMenuItem();
            this.btnVideos = new System.Windows.Forms.ToolStripMenuItem();
            this.ucToday = new GaltaTra.U_Control.UCToday();
            this.statusMain = new System.Windows.Forms.StatusStrip();
            this.currentUser = new System.Windows.Forms.ToolStripStatusLabel();
            this.currentUserValue = new System.Windows.Forms.ToolStripStatusLabel();
            this.menu.SuspendLayout();
            this.statusMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // menu
            // 
            this.menu.AutoSize = false;
            this.menu.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.menu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuSystem,
            this.menuWeighing,
            this.menuQuery,
            this.menuBaseInfo,
            this.btnVideos});
            this.menu.Location = new System.Drawing.Point(0, 0);
            this.menu.Name = "menu";
            this.menu.Padding = new System.Windows.Forms.Padding(7, 2, 0, 2);
            this.menu.Size = new System.Drawing.Size(1192, 35);
            this.menu.TabIndex = 1;
            // 
            // menuSystem
            // 
            this.menuSystem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnConfig,
            this.btnChangePassword,
            this.btnQuit});
            this.menuSystem.Image = GaltaTra.Properties.Resources.Menu;
            this.menuSystem.Name = "menuSystem";
            this.menuSystem.Size = new System.Drawing.Size(97, 31);
            this.menuSystem.Text = "系统菜单";
            // 
            // btnConfig
            // 
            this.btnConfig.Image = GaltaTra.Properties.Resources.Setting;
            this.btnConfig.Name = "btnConfig";
            this.btnConfig.Size = new System.Drawing.Size(138, 24);
            this.btnConfig.Text = "系统设置";
            // 
            // btnChangePassword
            // 
            this.btnChangePassword.Image = GaltaTra.Properties.Resources.Edit;
            this.btnChangePassword.Name = "btnChangePassword";
            this.btnChangePassword.Size = new System.Drawing.Size(138, 24);
            this.btnChangePassword.Text = "修改密码";
            // 
            // btnQuit
            // 
            this.btnQuit.Image = GaltaTra.Properties.Resources.Close;
            this.btnQuit.Name = "btnQuit";
            this.btnQuit.Size = new System.Drawing.Size(138, 24);
            this.btnQuit.Text = "退出";
            // 
            // menuWeighing
            // 
            this.menuWeighing.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnWeighing,
            this.btnManual});
            this.menuWeighing.Image = GaltaTra.Properties.Resources.Weight;
            this.menuWeighing.Name = "menuWeighing";
            this.menuWeighing.Size = new System.Drawing.Size(97, 31);
            this.menuWeighing.Text = "称重管理";
            // 
            // btnWeighing
            // 
            this.btnWeighing.Image = GaltaTra.Properties.Resources.Weighing;
            this.btnWeighing.Name = "btnWeighing";
            this.btnWeighing.Size = new System.Drawing.Size(138, 24);
            this.btnWeighing.Text = "称重计量";
            // 
            // btnManual
            // 
            this.btnManual.Image = GaltaTra.Properties.Resources.Edit;
            this.btnManual.Name = "btnManual";
            this.btnManual.Size = new System.Drawing.Size(138, 24);
            this.btnManual.Text = "手工补票";
            // 
            // menuQuery
            // 
            this.menuQuery.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuWeightDetails,
            this.menuWeightByDate,
            this.menuWeighingByUnit,
            this.menuWeighingByMaterial,
            this.menuWeighingByDay,
            this.btnLogInfo});
            this.menuQuery.Image = GaltaTra.Properties.Resources.Chart;
            this.menuQuery.Name = "menuQuery";
            this.menuQuery.Size = new System.Drawing.Size(97, 31);
            this.menuQuery.Text = "数据查询";
            // 
            // menuWeightDetails
            // 
            this.menuWeightDetails.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnReceivings,
            this.btnDeliveries});
            this.menuWeightDetails.Name = "menuWeightDetails";
            this.menuWeightDetails.Size = new System.Drawing.Size(138, 24);
            this.menuWeightDetails.Text = "明细查询";
            // 
            // btnReceivings
            // 
            this.btnReceivings.Image = GaltaTra.Properties.Resources.In;
            this.btnReceivings.Name = "btnReceivings";
            this.btnReceivings.Size = new System.Drawing.Size(168, 24);
            this.btnReceivings.Text = "收料明细查询";
            // 
            // btnDeliveries
            // 
            this.btnDeliveries.Image = GaltaTra.Properties.Resources.Out;
            this.btnDeliveries.Name = "btnDeliveries";
            this.btnDeliveries.Size = new System.Drawing.Size(168, 24);
            this.btnDeliveries.Text = "发料明细查询";
            // 
            // menuWeightByDate
            // 
            this.menuWeightByDate.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnReceivingByDate,
            this.btnDeliveryByDate});
            this.menuWeightByDate.Name = "menuWeightByDate";
            this.menuWeightByDate.Size = new System.Drawing.Size(138, 24);
            this.menuWeightByDate.Text = "日期汇总";
            // 
            // btnReceivingByDate
            // 
            this.btnReceivingByDate.Image = GaltaTra.Properties.Resources.In;
            this.btnReceivingByDate.Name = "btnReceivingByDate";
            this.btnReceivingByDate.Size = new System.Drawing.Size(168, 24);
            this.btnReceivingByDate.Text = "收料日期汇总";
            // 
            // btnDeliveryByDate
            // 
            this.btnDeliveryByDate.Image = GaltaTra.Properties.Resources.Out;
            this.btnDeliveryByDate.Name = "btnDeliveryByDate";
            this.btnDeliveryByDate.Size = new System.Drawing.Size(168, 24);
            this.btnDeliveryByDate.Text = "发料日期汇总";
            // 
            // menuWeighingByUnit
            // 
            this.menuWeighingByUnit.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnReceivingByUnit,
            this.btnDeliveryByUnit});
            this.menuWeighingByUnit.Name = "menuWeighingByUnit";
            this.menuWeighingByUnit.Size = new System.Drawing.Size(138, 24);
            this.menuWeighingByUnit.Text = "单位汇总";
            // 
            // btnReceivingByUnit
            // 
            this.btnReceivingByUnit.Image = GaltaTra.Properties.Resources.In;
            this.btnReceivingByUnit.Name = "btnReceivingByUnit";
            this.btnReceivingByUnit.Size = new System.Drawing.Size(168, 24);
            this.btnReceivingByUnit.Text = "收料单位汇总";
            // 
            // btnDeliveryByUnit
            // 
            this.btnDeliveryByUnit.Image = GaltaTra.Properties.Resources.Out;
            this.btnDeliveryByUnit.Name = "btnDeliveryByUnit";
            this.btnDeliveryByUnit.Size = new System.Drawing.Size(168, 24);
            this.btnDeliveryByUnit.Text = "发料单位汇总";
            // 
            // menuWeighingByMaterial
            // 
            this.menuWeighingByMaterial.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnReceivingByMaterial,
            this.btnDeliveryByMaterial});
            this.menuWeighingByMaterial.Name = "menuWeighingByMaterial";
            this.menuWeighingByMaterial.Size = new System.Drawing.Size(138, 24);
            this.menuWeighingByMaterial.Text = "物料汇总";
            // 
            // btnReceivingByMaterial
            // 
            this.btnReceivingByMaterial.Image = GaltaTra.Properties.Resources.In;
            this.btnReceivingByMaterial.Name = "btnReceivingByMaterial";
            this.btnReceivingByMaterial.Size = new System.Drawing.Size(168, 24);
            this.btnReceivingByMaterial.Text = "收料物料汇总";
            // 
            // btnDeliveryByMaterial
            // 
            this.btnDeliveryByMaterial.Image = GaltaTra.Properties.Resources.Out;
            this.btnDeliveryByMaterial.Name = "btnDeliveryByMaterial";
            this.btnDeliveryByMaterial.Size = new System.Drawing.Size(168, 24);
            this.btnDeliveryByMaterial.Text = "发料物料汇总";
            // 
            // menuWeighingByDay
            // 
            this.menuWeighingByDay.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnReceivingByDay,
            this.btnDeliveryByDay});
            this.menuWeighingByDay.Name = "menuWeighingByDay";
            this.menuWeighingByDay.Size = new System.Drawing.Size(138, 24);
            this.menuWeighingByDay.Text = "报表";
            // 
            // btnReceivingByDay
            // 
            this.btnReceivingByDay.Image = GaltaTra.Properties.Resources.In;
            this.btnReceivingByDay.Name = "btnReceivingByDay";
            this.btnReceivingByDay.Size = new System.Drawing.Size(153, 24);
            this.btnReceivingByDay.Text = "收料日汇总";
            // 
            // btnDeliveryByDay
            // 
            this.btnDeliveryByDay.Image = GaltaTra.Properties.Resources.Out;
            this.btnDeliveryByDay.Name = "btnDeliveryByDay";
            this.btnDeliveryByDay.Size = new System.Drawing.Size(153, 24);
            this.btnDeliveryByDay.Text = "发料日汇总";
            // 
            // btnLogInfo
            // 
            this.btnLogInfo.Name = "btnLogInfo";
            this.btnLogInfo.Size = new System.Drawing.Size(138, 24);
            this.btnLogInfo.Text = "操作日志";
            // 
            // menuBaseInfo
            // 
            this.menuBaseInfo.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnRole,
            this.btnUser,
            this.btnUnit,
            this.btnMaterial,
            this.btnVehicle,
            this.menuConstructionManager});
            this.menuBaseInfo.Image = GaltaTra.Properties.Resources.Info;
            this.menuBaseInfo.Name = "menuBaseInfo";
            this.menuBaseInfo.Size = new System.Drawing.Size(97, 31);
            this.menuBaseInfo.Text = "信息管理";
            // 
            // btnRole
            // 
            this.btnRole.Name = "btnRole";
            this.btnRole.Size = new System.Drawing.Size(168, 24);
            this.btnRole.Text = "角色管理";
            // 
            // btnUser
            // 
            this.btnUser.Name = "btnUser";
            this.btnUser.Size = new System.Drawing.Size(168, 24);
            this.btnUser.Text = "用户管理";
            // 
            // btnUnit
            // 
            this.btnUnit.Name = "btnUnit";
            this.btnUnit.Size = new System.Drawing.Size(168, 24);
            this.btnUnit.Text = "单位管理";
            // 
            // btnMaterial
            // 
            this.btnMaterial.Name = "btnMaterial";
            this.btnMaterial.Size = new System.Drawing.Size(168, 24);
            this.btnMaterial.Text = "物料管理";
            // 
            // btnVehicle
            // 
            this.btnVehicle.Name = "btnVehicle";
            this.btnVehicle.Size = new System.Drawing.Size(168, 24);
            this.btnVehicle.Text = "车辆管理";
            // 
            // menuConstructionManager
            // 
            this.menuConstructionManager.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnConstructionStabily,
            this.btnConstructionAsphalt});
            this.menuConstructionManager.Name = "menuConstructionManager";
            this.menuConstructionManager.Size = new System.Drawing.Size(168, 24);
            this.menuConstructionManager.Text = "路面施工段落";
            // 
            // btnConstructionStabily
            // 
            this.btnConstructionStabily.Name = "btnConstructionStabily";
            this.btnConstructionStabily.Size = new System.Drawing.Size(168, 24);
            this.btnConstructionStabily.Text = "水稳施工段落";
            // 
            // btnConstructionAsphalt
            // 
            this.btnConstructionAsphalt.Name = "btnConstructionAsphalt";
            this.btnConstructionAsphalt.Size = new System.Drawing.Size(168, 24);
            this.btnConstructionAsphalt.Text = "沥青施工段落";
            // 
            // btnVideos
            // 
            this.btnVideos.Image = GaltaTra.Properties.Resources.Video;
            this.btnVideos.Name = "btnVideos";
            this.btnVideos.Size = new System.Drawing.Size(97, 31);
            this.btnVideos.Text = "视频监控";
            // 
            // ucToday
            // 
            this.ucToday.Location = new System.Drawing.Point(10, 40);
            this.ucToday.Name = "ucToday";
            this.ucToday.Size = new System.Drawing.Size(1130, 300);
            this.ucToday.TabIndex = 0;
            // 
            // statusMain
            // 
            this.statusMain.AutoSize = false;
            this.statusMain.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.statusMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.currentUser,
            this.currentUserValue});
            this.statusMain.Location = new System.Drawing.Point(0, 643);
            this.statusMain.Name = "statusMain";
            this.statusMain.Size = new System.Drawing.Size(1192, 30);
            this.statusMain.TabIndex = 0;
            // 
            // currentUser
            // 
            this.currentUser.Image = GaltaTra.Properties.Resources.User;
            this.currentUser.Margin = new System.Windows.Forms.Padding(10, 3, 0, 2);
            this.currentUser.Name = "currentUser";
            this.currentUser.Size = new System.Drawing.Size(108, 25);
            this.currentUser.Text = "当前登录用户：";
            // 
            // currentUserValue
            // 
            this.currentUserValue.Name = "currentUserValue";
            this.currentUserValue.Size = new System.Drawing.Size(44, 25);
            this.currentUserValue.Text = "用户名";
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1192, 673);
            this.Controls.Add(this.ucToday);
            this.Controls.Add(this.statusMain);
            this.Controls.Add(this.menu);
            this.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.Icon = GaltaTra.Properties.Resources.Icon;
            this.Name = "MainForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "MDS物资计量管理系统";
            this.menu.ResumeLayout(false);
            this.menu.PerformLayout();
            this.statusMain.ResumeLayout(false);
            this.statusMain.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.MenuStrip menu;
        private System.Windows.Forms.ToolStripMenuItem menuSystem;
        private System.Windows.Forms.ToolStripMenuItem btnConfig;
        private System.Windows.Forms.ToolStripMenuItem btnChangePassword;
        private System.Windows.Forms.ToolStripMenuItem btnQuit;
        private System.Windows.Forms.ToolStripMenuItem menuWeighing;
        private System.Windows.Forms.ToolStripMenuItem btnWeighing;
        private System.Windows.Forms.ToolStripMenuItem btnManual;
        private System.Windows.Forms.ToolStripMenuItem menuQuery;
        private System.Windows.Forms.ToolStripMenuItem menuWeightDetails;
        private System.Windows.Forms.ToolStripMenuItem btnReceivings;
        private System.Windows.Forms.ToolStripMenuItem btnDeliveries;
        private System.Windows.Forms.ToolStripMenuItem menuWeightByDate;
        private System.Windows.Forms.ToolStripMenuItem btnReceivingByDate;
        private System.Windows.Forms.ToolStripMenuItem btnDeliveryByDate;
        private System.Windows.Forms.ToolStripMenuItem menuWeighingByUnit;
        private System.Windows.Forms.ToolStripMenuItem btnReceivingByUnit;
        private System.Windows.Forms.ToolStripMenuItem btnDeliveryByUnit;
        private System.Windows.Forms.ToolStripMenuItem menuWeighingByMaterial;
        private System.Windows.Forms.ToolStripMenuItem btnReceivingByMaterial;
        private System.Windows.Forms.ToolStripMenuItem btnDeliveryByMaterial;
        private System.Windows.Forms.ToolStripMenuItem menuWeighingByDay;
        private System.Windows.Forms.ToolStripMenuItem btnReceivingByDay;
        private System.Windows.Forms.ToolStripMenuItem btnDeliveryByDay;
        private System.Windows.Forms.ToolStripMenuItem btnLogInfo;
        private System.Windows.Forms.ToolStripMenuItem menuBaseInfo;
        private System.Windows.Forms.ToolStripMenuItem btnRole;
        private System.Windows.Forms.ToolStripMenuItem btnUser;
        private System.Windows.Forms.ToolStripMenuItem btnUnit;
        private System.Windows.Forms.ToolStripMenuItem btnMaterial;
        private System.Windows.Forms.ToolStripMenuItem btnVehicle;
        private System.Windows.Forms.ToolStripMenuItem menuConstructionManager;
        private System.Windows.Forms.ToolStripMenuItem btnConstructionStabily;
        private System.Windows.Forms.ToolStripMenuItem btnConstructionAsphalt;
        private System.Windows.Forms.ToolStripMenuItem btnVideos;
        private GaltaTra.U_Control.UCToday ucToday;
        private System.Windows.Forms.StatusStrip statusMain;
        private System.Windows.Forms.ToolStripStatusLabel currentUser;
        private System.Windows.Forms.ToolStripStatusLabel currentUserValue;
    }
}
