/*
 * Plain data classes for the system's tables, together with the enums stored in them. Every class
 * deriving from Entity has a string Id; MaterialCheckRecordWeighing and SyncData have none.
 * Several yes/no fields are strings, such as Vehicle.Enabled, which the vehicle form writes as 启用
 * or 禁用, while others, such as Parts.Enabled and MaterialCheck.IsDeleted, are bool. Some links are
 * Id strings, such as Kind.MaterialId and MaterialCheck's MaterialId and KindId.
 */
namespace Mds.Models
{
    /// <summary>
    /// 实体基类: every table row is keyed by a text Id.
    /// </summary>
    public abstract class Entity
    {
        public string Id { get; set; }

        /// <summary>
        /// A list's blank entry (a new entity with no name) shows as empty text; Mono's combo boxes
        /// show an item's ToString when its display member is null.
        /// </summary>
        public override string ToString() => string.Empty;
    }

    /// <summary>
    /// The user list searches both RealName and LoginName. Role is plain text and is shown as
    /// stored.
    /// </summary>
    public class User : Entity
    {
        public string RealName { get; set; }
        public string LoginName { get; set; }
        public string Password { get; set; }
        public string Role { get; set; }
    }

    /// <summary>
    /// Permissions is a single text value, shown unparsed in the role list.
    /// </summary>
    public class Role : Entity
    {
        public string Name { get; set; }
        public string Permissions { get; set; }
    }

    public class Material : Entity
    {
        public string Name { get; set; }
        public string Direction { get; set; }
        public string Enabled { get; set; }
        public string MustSetPileNo { get; set; }
        public string MustSetDeliveryWeight { get; set; }
    }

    public class Kind : Entity
    {
        public string Name { get; set; }
        public string DeductionMode { get; set; }
        public double DefaultDeductWeight { get; set; }
        public string Formula { get; set; }
        public string MaterialId { get; set; }
        public string BindStability { get; set; }
        public string BindConcrete { get; set; }
        public string BindAsphalt { get; set; }
    }

    public class Unit : Entity
    {
        public string Name { get; set; }
        public string Direction { get; set; }
        public string Enabled { get; set; }
    }

    /// <summary>
    /// Enabled and IsPreSetTare hold 启用 or 禁用, and Direction holds 入库车辆 or 出库车辆. Tare is 0 when the
    /// form left it blank. The vehicle form keeps plate plus direction unique.
    /// </summary>
    public class Vehicle : Entity
    {
        public string PlateNumber { get; set; }
        public string Enabled { get; set; }
        public string Direction { get; set; }
        public string IsPreSetTare { get; set; }
        public double Tare { get; set; }
    }

    public class LogInfo : Entity
    {
        public string LogOperater { get; set; }
        public DateTime LogTime { get; set; }
        public string LogContent { get; set; }
    }

    public class Parts : Entity
    {
        public string PartType { get; set; }
        public string Name { get; set; }
        public string Parent { get; set; }
        public int OrderNum { get; set; }
        public bool Enabled { get; set; }
        /// <summary>
        /// Nullable, unlike OrderNum, so a row can have no depth at all.
        /// </summary>
        public int? Depth { get; set; }
        public string FullName { get; set; }
    }

    /// <summary>
    /// Category holds a ProjectCategory, which Dapper sends as its number in the list query. Date
    /// and DesignVolume fill the 施工日期 and 设计方量 columns.
    /// </summary>
    public class Construction : Entity
    {
        public ProjectCategory Category { get; set; }
        public string SubSection { get; set; }
        public string SubItem { get; set; }
        public DateTime Date { get; set; }
        public double DesignVolume { get; set; }
    }

    public class Advice : Entity
    {
        public string Location { get; set; }
        public string AdviceNO { get; set; }
        public DateTime AdviceDate { get; set; }
        public string ProjectName { get; set; }
        public string Part { get; set; }
        public string LeftOrRight { get; set; }
        public string PileNO { get; set; }
        public string Strength { get; set; }
        public double Volume { get; set; }
        public string MouldNO { get; set; }
        public string Description { get; set; }
        public string Slump { get; set; }
        public int Status { get; set; }
        public DateTime AddTime { get; set; }
        public string Customer { get; set; }
        public string Technician { get; set; }
        public string Perfecter { get; set; }
        public string Researcher { get; set; }
        /// <summary>
        /// Nullable, unlike Volume, so a missing total is distinct from zero.
        /// </summary>
        public double? PartTotalVolume { get; set; }
    }

    /// <summary>
    /// Holds one reading with a single Weight, operator, time and three image paths. Weighing
    /// instead keeps separate gross and tare readings.
    /// </summary>
    public class WeighingTemp : Entity
    {
        public string PlateNumber { get; set; }
        public string Direction { get; set; }
        public string Material { get; set; }
        public string Kind { get; set; }
        public string Unit { get; set; }
        public double Weight { get; set; }
        public string Partner { get; set; }
        public string DeductionMode { get; set; }
        public double DeductWeight { get; set; }
        public string Formula { get; set; }
        public string PileNo { get; set; }
        public double DeliveryWeight { get; set; }
        public string Image1 { get; set; }
        public string Image2 { get; set; }
        public string Image3 { get; set; }
        public string WeightOper { get; set; }
        public DateTime WeightTime { get; set; }
        public string Remark { get; set; }
    }

    /// <summary>
    /// Gross and tare each carry their own weight, operator, time and three image paths.
    /// DeductWeight and NetWeight are stored fields, not computed here.
    /// </summary>
    public class Weighing : Entity
    {
        public string PlateNumber { get; set; }
        public string Direction { get; set; }
        public string Material { get; set; }
        public string Kind { get; set; }
        public string Unit { get; set; }
        public string No { get; set; }
        public double GrossWeight { get; set; }
        public double TareWeight { get; set; }
        public double DeductWeight { get; set; }
        public double NetWeight { get; set; }
        public string GrossWeightOper { get; set; }
        public string TareWeightOper { get; set; }
        public DateTime GrossWeightTime { get; set; }
        public DateTime TareWeightTime { get; set; }
        public string Partner { get; set; }
        public double DeliveryWeight { get; set; }
        public double Volume { get; set; }
        public string PileNo { get; set; }
        public string GrossWeightImage1 { get; set; }
        public string GrossWeightImage2 { get; set; }
        public string GrossWeightImage3 { get; set; }
        public string TareWeightImage1 { get; set; }
        public string TareWeightImage2 { get; set; }
        public string TareWeightImage3 { get; set; }
        public bool IsManual { get; set; }
        public string Remark { get; set; }
    }

    /// <summary>
    /// Besides the Id, holds only who deleted and when.
    /// </summary>
    public class WeighingDelete : Entity
    {
        public string DeleteOper { get; set; }
        public DateTime DeleteTime { get; set; }
    }

    /// <summary>
    /// Ties a material and a kind by Id to a CheckCategory and a CheckAmount. IsDeleted is a bool
    /// flag kept on the row.
    /// </summary>
    public class MaterialCheck : Entity
    {
        public string MaterialId { get; set; }
        public string KindId { get; set; }
        public CheckCategory CheckCategory { get; set; }
        public double CheckAmount { get; set; }
        public bool IsDeleted { get; set; }
    }

    public class MaterialCheckRecord : Entity
    {
        public string Material { get; set; }
        public string Kind { get; set; }
        public string Unit { get; set; }
        public double Weight { get; set; }
        public int Count { get; set; }
        public string BatchNumber { get; set; }
        public DateTime DateTime { get; set; }
        public string ImagePath { get; set; }
        public bool IsEnabled { get; set; }
    }

    /// <summary>
    /// Not an Entity and has no Id; just the pair linking a check record to a weighing.
    /// </summary>
    public class MaterialCheckRecordWeighing
    {
        public string MaterialCheckRecordId { get; set; }
        public string WeighingId { get; set; }
    }

    /// <summary>
    /// Not an Entity, so it has no Id.
    /// </summary>
    public class SyncData
    {
        public string TableName { get; set; }
        public string ProviderKey { get; set; }
    }

    /// <summary>
    /// 工程类别: the Category of a Construction row
    /// </summary>
    public enum ProjectCategory
    {
        /// <summary>
        /// Construction.Category stores these explicit numbers, so changing them would stop
        /// matching existing rows. FrmConstructions titles Stabily as 水稳 and every other value as
        /// 沥青.
        /// </summary>
        Stabily = 1,
        Asphalt = 2
    }

    /// <summary>
    /// 称重列表类别
    /// </summary>
    public enum ListCategory
    {
        /// <summary>
        /// Values count from 0 in declared order.
        /// </summary>
        ReceivingsUnCompleted,
        ReceivingsCompleted,
        DeliveriesUnCompleted,
        DeliveriesCompleted
    }

    /// <summary>
    /// 请检类别: 单次检验 or 按批次累计
    /// </summary>
    public enum CheckCategory
    {
        /// <summary>
        /// Explicit 0 and 1, the values MaterialCheck.CheckCategory holds.
        /// </summary>
        Single = 0,
        Batch = 1
    }
}
