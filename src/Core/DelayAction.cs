namespace GaltaTra.Core;

/// <summary>
/// 延迟执行: runs an action once calls have paused for the given time, on the control's UI thread.
/// </summary>
public class DelayAction
{
    private System.Threading.Timer _timer;

    public void Debounce(int milliseconds, Control control, Action action)
    {
        _timer?.Dispose();
        _timer = new System.Threading.Timer(_ =>
        {
            if (control.IsHandleCreated && !control.IsDisposed)
            {
                control.BeginInvoke(action);
            }
        }, null, milliseconds, Timeout.Infinite);
    }
}
