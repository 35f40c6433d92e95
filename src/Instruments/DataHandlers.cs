namespace GaltaTra.Instruments
{
    /// <summary>
    /// 重量变化: the raw number, its display text and whether it is stable
    /// </summary>
    public delegate void DataChangeHandler(int number, string display, bool stable);

    /// <summary>
    /// 磅面清空
    /// </summary>
    public delegate void DataResetHandler();
}
