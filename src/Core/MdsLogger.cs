/*
 * Singleton ILogger that appends each non-blank error message to the daily file Log/yyyy-MM-dd.txt
 * as a timestamp, '#' and the text. LogError returns at once and writes on a long-running task,
 * and the lock serializes appends from concurrent tasks. LogInformation discards its input.
 */
namespace GaltaTra.Core;

public class MdsLogger : ILogger
{
    public static MdsLogger Instance { get; } = new MdsLogger();

    private readonly object _lockLogger = new object();
    
    private MdsLogger()
    {
    }

    public void LogError(string content)
    {
        if (string.IsNullOrWhiteSpace(content))
        {
            return;
        }

        Task.Factory.StartNew((content) =>
        {
            WriteToFile(content?.ToString());
        }, content, TaskCreationOptions.LongRunning);
    }

    public void LogInformation(string content)
    {
    }

    private void WriteToFile(string content)
    {
        lock (_lockLogger)
        {
            var dir = "Log";
            if (!Directory.Exists(dir))
            {
                Directory.CreateDirectory(dir);
            }
            using (var sw = new StreamWriter($"Log/{DateTime.Today:yyyy-MM-dd}.txt", true))
            {
                sw.WriteLine($"{DateTime.Now:yyyy-MM-dd HH:mm:ss}#{content}");
            }
        }
    }
}
