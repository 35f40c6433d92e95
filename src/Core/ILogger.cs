/*
 * Declares a logging contract with one call for errors and one for informational messages.
 */
namespace GaltaTra.Core;

/// <summary>
/// 日志接口
/// </summary>
public interface ILogger
{
    void LogError(string content);

    void LogInformation(string content);
}
