/*
 * Creates the application's whole SQLite schema as migration version 1, and Down drops the same
 * tables. Each table is passed to Database.AddTable as a name plus a CREATE TABLE statement. The
 * name comes from nameof, so the C# identifier and the SQL table name must stay identical. Tables
 * that refer to each other, such as Kind.MaterialId or MaterialCheck.MaterialId and KindId, do so
 * through plain TEXT columns. No FOREIGN KEY constraints are declared, so the database does not
 * enforce those links.
 */
using Dapper;
using Microsoft.Data.Sqlite;
using Migrator;

namespace GaltaTra.Migrations
{
    /// <summary>
    /// The number is this migration's version for the Migrator library.
    /// </summary>
    [Migration(1)]
    public class Initialize : Migration
    {
        /// <summary>
        /// Each single-key table uses a TEXT Id declared NOT NULL. SQLite would otherwise allow
        /// NULL in a primary key that is not an INTEGER rowid alias. Times such as LogTime,
        /// WeightTime and AddTime are stored as TEXT because SQLite has no date type, and weights
        /// and volumes are REAL. Flag columns such as Enabled are TEXT in Material, Unit and
        /// Vehicle but INTEGER in Parts, so code reading them must follow each table's type.
        /// SyncData's composite key allows each TableName and ProviderKey pair only once, and
        /// inserting the same pair again fails.
        /// </summary>
        public override void Up()
        {
            //创建数据同步表
            Database.AddTable(nameof(SyncData), @"CREATE TABLE SyncData (
                    TableName TEXT NOT NULL,
                    ProviderKey TEXT NOT NULL,
                    PRIMARY KEY (TableName, ProviderKey)
                )");

            // Role here is a nullable TEXT column, with no declared link to the Role table created
            // next.
            Database.AddTable(nameof(User), @"CREATE TABLE User (
                    Id TEXT NOT NULL,
                    RealName TEXT NOT NULL,
                    LoginName TEXT NOT NULL,
                    Password TEXT NOT NULL,
                    Role TEXT,
                    PRIMARY KEY (Id)
                )");
            //创建角色表
            Database.AddTable(nameof(Role), @"CREATE TABLE Role (
                    Id TEXT NOT NULL,
                    Name TEXT NOT NULL,
                    Permissions TEXT,
                    PRIMARY KEY (Id)
                )");
            //创建材料表
            Database.AddTable(nameof(Material), @"CREATE TABLE Material (
                    Id TEXT NOT NULL,
                    Name TEXT NOT NULL,
                    Direction TEXT NOT NULL,
                    Enabled TEXT NOT NULL,
                    MustSetPileNo TEXT NOT NULL,
                    MustSetDeliveryWeight TEXT NOT NULL,
                    PRIMARY KEY (Id)
                )");
            //创建品名表
            Database.AddTable(nameof(Kind), @"CREATE TABLE Kind (
                    Id TEXT NOT NULL,
                    Name TEXT NOT NULL,
                    DeductionMode TEXT NOT NULL,
                    DefaultDeductWeight REAL,
                    Formula TEXT,
                    MaterialId TEXT NOT NULL,
                    BindStability TEXT NOT NULL,
                    BindConcrete TEXT NOT NULL,
                    BindAsphalt TEXT NOT NULL,
                    PRIMARY KEY (Id)
                )");
            //创建单位表
            Database.AddTable(nameof(Unit), @"CREATE TABLE Unit (
                    Id TEXT NOT NULL,
                    Name TEXT NOT NULL,
                    Direction TEXT NOT NULL,
                    Enabled TEXT NOT NULL,
                    PRIMARY KEY (Id)
                )");
            //创建车辆表
            Database.AddTable(nameof(Vehicle), @"CREATE TABLE Vehicle (
                    Id TEXT NOT NULL,
                    PlateNumber TEXT NOT NULL,
                    Enabled TEXT NOT NULL,
                    Direction TEXT NOT NULL,
                    IsPreSetTare TEXT NOT NULL,
                    Tare REAL NOT NULL,
                    PRIMARY KEY (Id)
                )");

            //创建系统日志表
            Database.AddTable(nameof(LogInfo), @"CREATE TABLE LogInfo (
                    Id TEXT NOT NULL,
                    LogOperater TEXT NOT NULL,
                    LogTime TEXT NOT NULL,
                    LogContent TEXT NOT NULL,
                    PRIMARY KEY (Id)
                )");

            //创建公路表
            Database.AddTable(nameof(Parts), @"CREATE TABLE Parts (
                    Id TEXT NOT NULL,
                    PartType TEXT NOT NULL,
                    Name TEXT NOT NULL,
                    Parent TEXT,
                    OrderNum INTEGER NOT NULL,
                    Enabled INTEGER NOT NULL,
                    Depth INTEGER,
                    FullName TEXT,
                    PRIMARY KEY (Id)
                )");

            //创建工程量表
            Database.AddTable(nameof(Construction), @"CREATE TABLE Construction (
                    Id TEXT NOT NULL,
                    Category INTEGER NOT NULL,
                    SubSection TEXT NOT NULL,
                    SubItem TEXT NOT NULL,
                    Date TEXT NOT NULL,
                    DesignVolume REAL NOT NULL,
                    PRIMARY KEY (Id)
                )");

            //创建通知单表
            Database.AddTable(nameof(Advice), @"CREATE TABLE Advice (
                    Id TEXT NOT NULL,
                    Location TEXT NOT NULL,
                    AdviceNO TEXT,
                    AdviceDate TEXT NOT NULL,
                    ProjectName TEXT NOT NULL,
                    Part TEXT NOT NULL,
                    LeftOrRight TEXT,
                    PileNO TEXT,
                    Strength TEXT NOT NULL,
                    Volume REAL NOT NULL,
                    MouldNO TEXT,
                    Description TEXT NOT NULL,
                    Slump TEXT,
                    Status INTEGER NOT NULL,
                    AddTime TEXT NOT NULL,
                    Customer TEXT,
                    Technician TEXT,
                    Perfecter TEXTL,
                    Researcher TEXT,
                    PartTotalVolume REAL,
                    PRIMARY KEY (Id)
                )");

            //创建称重临时表
            Database.AddTable(nameof(WeighingTemp), @"CREATE TABLE WeighingTemp (
                    Id TEXT NOT NULL,
                    PlateNumber TEXT NOT NULL,
                    Direction TEXT NOT NULL,
                    Material TEXT NOT NULL,
                    Kind TEXT,
                    Unit TEXT NOT NULL,
                    Weight REAL NOT NULL,
                    Partner TEXT,
                    DeductionMode TEXT NOT NULL,
                    DeductWeight REAL NOT NULL,
                    Formula TEXT,
                    PileNo TEXT,
                    DeliveryWeight REAL,
                    Image1 TEXT,
                    Image2 TEXT,
                    Image3 TEXT,
                    WeightOper TEXT NOT NULL,
                    WeightTime TEXT NOT NULL,
                    Remark TEXT,
                    PRIMARY KEY (Id)
                )");

            //创建称重记录表
            Database.AddTable(nameof(Weighing), @"CREATE TABLE Weighing (
                    Id TEXT NOT NULL,
                    PlateNumber TEXT NOT NULL,
                    Direction TEXT NOT NULL,
                    Material TEXT NOT NULL,
                    Kind TEXT,
                    Unit TEXT NOT NULL,
                    No TEXT NOT NULL,
                    GrossWeight REAL NOT NULL,
                    TareWeight REAL NOT NULL,
                    DeductWeight REAL,
                    NetWeight REAL NOT NULL,
                    GrossWeightOper TEXT NOT NULL,
                    TareWeightOper TEXT NOT NULL,
                    GrossWeightTime TEXT NOT NULL,
                    TareWeightTime TEXT NOT NULL,
                    Partner TEXT,
                    DeliveryWeight REAL,
                    Volume REAL,
                    PileNo TEXT,
                    GrossWeightImage1 TEXT,
                    GrossWeightImage2 TEXT,
                    GrossWeightImage3 TEXT,
                    TareWeightImage1 TEXT,
                    TareWeightImage2 TEXT,
                    TareWeightImage3 TEXT,
                    IsManual INTEGER NOT NULL DEFAULT 0,
                    Remark TEXT,
                    PRIMARY KEY (Id)
                )");
            //创建称重删除表
            Database.AddTable(nameof(WeighingDelete), @"CREATE TABLE WeighingDelete (
                    Id TEXT NOT NULL,
                    DeleteOper TEXT NOT NULL,
                    DeleteTime TEXT NOT NULL,
                    PRIMARY KEY (Id)
                )");

            //创建检验表
            Database.AddTable(nameof(MaterialCheck), @"CREATE TABLE MaterialCheck (
                    Id TEXT NOT NULL,
                    MaterialId TEXT NOT NULL,
                    KindId TEXT NOT NULL,
                    CheckCategory INTEGER NOT NULL,
                    CheckAmount REAL NOT NULL,
                    IsDeleted INTEGER NOT NULL DEFAULT 0,
                    PRIMARY KEY (Id)
                )");

            //创建材料监控记录表
            Database.AddTable(nameof(MaterialCheckRecord), @"CREATE TABLE MaterialCheckRecord (
                    Id TEXT NOT NULL,
                    Material TEXT NOT NULL,
                    Kind TEXT NOT NULL,
                    Unit TEXT NOT NULL,
                    Weight REAL NOT NULL,
                    Count INTEGER NOT NULL,
                    BatchNumber TEXT,
                    DateTime TEXT NOT NULL,
                    ImagePath TEXT,
                    IsEnabled INTEGER NOT NULL,
                    PRIMARY KEY (Id)
                )");

            //创建材料监控称重记录表
            Database.AddTable(nameof(MaterialCheckRecordWeighing), @"CREATE TABLE MaterialCheckRecordWeighing (
                    MaterialCheckRecordId TEXT NOT NULL,
                    WeighingId TEXT NOT NULL,
                    PRIMARY KEY (MaterialCheckRecordId, WeighingId)
                )");
        }

        /// <summary>
        /// Drops all 17 tables that Up creates, one call each. Because no foreign keys are
        /// declared, the order of the drops does not affect whether they succeed. Every row in them
        /// is lost, including weighing history.
        /// </summary>
        public override void Down()
        {
            // SyncData is dropped first, together with the pairs it records.
            Database.RemoveTable(nameof(SyncData));
            Database.RemoveTable(nameof(User));
            Database.RemoveTable(nameof(Role));
            Database.RemoveTable(nameof(Material));
            // Kind rows point at Material only through MaterialId text, so this drop and the
            // Material drop above are independent.
            Database.RemoveTable(nameof(Kind));
            Database.RemoveTable(nameof(Unit));
            Database.RemoveTable(nameof(Vehicle));
            Database.RemoveTable(nameof(LogInfo));
            Database.RemoveTable(nameof(Parts));
            Database.RemoveTable(nameof(Construction));
            // Advice carries nullable PartTotalVolume and an INTEGER Status.
            Database.RemoveTable(nameof(Advice));
            // WeighingTemp keeps a single Weight with up to three image paths.
            Database.RemoveTable(nameof(WeighingTemp));
            // Weighing records gross and tare separately, each with its own operator, time and
            // three images; IsManual defaults to 0 when an insert leaves it out.
            Database.RemoveTable(nameof(Weighing));
            Database.RemoveTable(nameof(WeighingDelete));
            // MaterialCheck marks deletion with IsDeleted, which defaults to 0.
            Database.RemoveTable(nameof(MaterialCheck));
            Database.RemoveTable(nameof(MaterialCheckRecord));
            // This link table's composite key lets each record and weighing pair appear once,
            // which allows many-to-many links.
            Database.RemoveTable(nameof(MaterialCheckRecordWeighing));
        }

    }
}
