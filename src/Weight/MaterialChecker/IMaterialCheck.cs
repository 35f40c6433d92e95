namespace GaltaTra.Weight.MaterialChecker;

/// <summary>
/// 验收处理: checks a completed weighing against the material checks
/// </summary>
public interface IMatetialCheckHandler
{
    void Handle(Weighing model);
}

/// <summary>
/// 验收策略
/// </summary>
public interface IMaterialCheckStrategy
{
    void Check(MaterialCheck materialCheck, Weighing model);
}
