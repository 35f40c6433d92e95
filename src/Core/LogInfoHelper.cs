/*
 * Turns weighing-ticket operations (reprint, manual entry, modification and deletion) into
 * one-line audit messages. Each message is stored as a LogInfo row through a shared
 * BaseService<LogInfo>. Each Log* method formats its model into a single string and passes it to
 * InsertLogInfo, which adds a new GUID id, the current local time and the current user's real
 * name. A failed insert is written to the error log instead of reaching the caller.
 */
using System.Collections.Generic;
using GaltaTra.Core;
using GaltaTra.Services;
using Mds.Models;

namespace GaltaTra.Core;

public static class LogInfoHelper
{
    /// <summary>
    /// One service instance is shared by every call that writes LogInfo rows.
    /// </summary>
    private static BaseService<LogInfo> _logInfoService  = new BaseService<LogInfo>();
    private static ILogger Logger = MdsLogger.Instance;

    public static void LogReprint(LogInfoReprint model)
    {
        InsertLogInfo($"补打磅单，原编号[{model.OriginNo}]，现编号[{model.No}]");
    }
    
    public static void LogManual(LogInfoManual model)
    {
        InsertLogInfo($"[{model.Direction}]手工补票，编号[{model.No}]，" +
            $"物料[{model.Material}]，车牌[{model.PlateNumber}]，" +
            $"毛重[{model.GrossWeight}]，皮重[{model.Tare}]，" +
            $"扣重[{model.Deduction}]，净重[{model.NetWeight}]");
    }

    /// <summary>
    /// The first part is always present, and each later part is added only when its original and
    /// current values differ. A change of plate number alone therefore yields two parts joined by a
    /// full-width comma.
    /// </summary>
    public static void LogModify(LogInfoModify model)
    {
        var contents = new List<string>();
        contents.Add($"修改[{model.Direction}]，原编号[{model.OriginalNo}]，编号[{model.No}]");
        if (model.OriginalMaterial != model.Material)
        {
            contents.Add($"原物料[{model.OriginalMaterial}]，现物料[{model.Material}]");
        }
        if (model.OriginalPlateNumber != model.PlateNumber)
        {
            contents.Add($"原车牌[{model.OriginalPlateNumber}]，现车牌[{model.PlateNumber}]");
        }
        if (model.OriginalDeduction != model.Deduction)
        {
            contents.Add($"原扣重[{model.OriginalDeduction}]，现扣重[{model.Deduction}]");
        }
        if (model.OriginalNetWeight != model.NetWeight)
        {
            contents.Add($"原净重[{model.OriginalNetWeight}]，现净重[{model.NetWeight}]");
        }
        
        InsertLogInfo(string.Join("，", contents));
    }
    
    public static void LogDelete(LogInfoDelete model)
    {
        InsertLogInfo($"删除[{model.Direction}]，编号[{model.No}]，" +
            $"物料[{model.Material}]，车牌[{model.PlateNumber}]，" +
            $"毛重[{model.GrossWeight}]，皮重[{model.Tare}]，" +
            $"扣重[{model.Deduction}]，净重[{model.NetWeight}]");
    }

    /// <summary>
    /// Each call builds a new row with a fresh GUID id and the local time, and only exceptions
    /// thrown by the insert are caught and logged.
    /// </summary>
    public static void InsertLogInfo(string content)
    {
        var currentInfo = new LogInfo();
        currentInfo.Id = Guid.NewGuid().ToString();
        currentInfo.LogTime = DateTime.Now;
        // This is evaluated before the try, so an exception while reading the current user's name
        // reaches the caller instead of the error log.
        currentInfo.LogOperater = GlobalConsts.CurrentUser.RealName;
        currentInfo.LogContent = content;
        try
        {
            _logInfoService.Insert(currentInfo);
        }
        catch (Exception ex)
        {
            Logger.LogError($"保存日志出错: {ex}");
        }
    }
}

public class LogInfoReprint
{
    public string OriginNo { get; set; }
    public string No { get; set; }
}

public class LogInfoManual
{
    public string Direction { get; set; }
    public string No { get; set; }
    public string Material { get; set; }
    public string PlateNumber { get; set; }
    public double GrossWeight { get; set; }
    public double Tare { get; set; }
    public double Deduction { get; set; }
    public double NetWeight { get; set; }
}

/// <summary>
/// Holds original and current values in pairs for LogModify to compare, and gross weight and tare
/// are not among them.
/// </summary>
public class LogInfoModify
{
    public string Direction { get; set; }
    public string OriginalNo { get; set; }
    public string No { get; set; }
    public string Material { get; set; }
    public string OriginalMaterial { get; set; }
    public string PlateNumber { get; set; }
    public string OriginalPlateNumber { get; set; }
    public double Deduction { get; set; }
    public double OriginalDeduction { get; set; }
    public double NetWeight { get; set; }
    public double OriginalNetWeight { get; set; }
}

public class LogInfoDelete
{
    public string Direction { get; set; }
    public string No { get; set; }
    public string Material { get; set; }
    public string PlateNumber { get; set; }
    public double GrossWeight { get; set; }
    public double Tare { get; set; }
    public double Deduction { get; set; }
    public double NetWeight { get; set; }
}
