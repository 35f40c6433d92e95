namespace GaltaTra.Core;

/// <summary>
/// Plain data holder mirroring one weighing record's ticket fields; no logic or validation lives
/// here.
/// </summary>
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
