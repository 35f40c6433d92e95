using System.Reflection;

namespace GaltaTra.Tests;

/// <summary>
/// Driving WinForms forms under Mono: reach private controls by field name, click them, and run an
/// action while a timer deals with every modal window (MessageBox or ShowDialog) it opens.
/// </summary>
public static class FormSupport
{
    /// <summary>The private (or public) field <paramref name="name"/> of <paramref name="owner"/>.</summary>
    public static T Get<T>(object owner, string name)
    {
        for (var type = owner.GetType(); type != null; type = type.BaseType)
        {
            var field = type.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
            if (field != null) return (T)field.GetValue(owner);
        }
        throw new MissingFieldException(owner.GetType().Name, name);
    }

    /// <summary>Clicks the button or menu item held in field <paramref name="name"/>.</summary>
    public static void Click(object owner, string name)
    {
        switch (Get<object>(owner, name))
        {
            case ToolStripItem item: item.PerformClick(); break;
            case Button button: button.PerformClick(); break;
            case var other: throw new ArgumentException($"{name} is a {other?.GetType().Name}");
        }
    }

    /// <summary>Sets the Text of the control in field <paramref name="name"/>.</summary>
    public static void Set(object owner, string name, string text) => Get<Control>(owner, name).Text = text;

    /// <summary>Checks or unchecks the CheckBox or RadioButton in field <paramref name="name"/>.</summary>
    public static void Check(object owner, string name, bool value) => ((dynamic)Get<Control>(owner, name)).Checked = value;

    /// <summary>The values a grid (field <paramref name="grid"/>) shows in a column (field <paramref name="column"/>).</summary>
    public static List<string> Cells(object owner, string grid, string column)
    {
        var index = Get<DataGridViewColumn>(owner, column).Index;
        return Get<DataGridView>(owner, grid).Rows.Cast<DataGridViewRow>().Select(r => r.Cells[index].Value?.ToString()).ToList();
    }

    /// <summary>Selects the single grid row whose <paramref name="column"/> shows <paramref name="value"/>, as a right click does.</summary>
    public static void Select(object owner, string grid, string column, string value)
    {
        var view = Get<DataGridView>(owner, grid);
        var row = view.Rows[Cells(owner, grid, column).IndexOf(value)];
        view.ClearSelection();
        row.Selected = true;
    }

    /// <summary>
    /// Runs <paramref name="action"/> on this thread while a timer watches for modal windows. Each
    /// message box is recorded (its text) and answered with <paramref name="answer"/>; each other
    /// dialog goes to the next of <paramref name="dialogs"/> (which fills and closes it), or is
    /// cancelled and recorded as "unexpected Name" when none is left. Returns what was recorded.
    /// An exception in a dialog handler cancels that dialog and is rethrown after the action.
    /// </summary>
    public static List<string> Run(Action action, DialogResult answer, params Action<Form>[] dialogs)
    {
        var seen = new List<string>();
        var handled = new HashSet<Form>();
        var pending = new Queue<Action<Form>>(dialogs);
        Exception failure = null;
        using var timer = new System.Windows.Forms.Timer { Interval = 50 };
        timer.Tick += (_, _) =>
        {
            var form = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal && f.Visible && !handled.Contains(f));
            if (form == null) return;
            handled.Add(form);
            // A dialog leaves the set as it hides, so a reused one (a file dialog shown again) is new
            // however soon it reopens.
            EventHandler hidden = null;
            hidden = (_, _) =>
            {
                if (form.Visible) return;
                handled.Remove(form);
                form.VisibleChanged -= hidden;
            };
            form.VisibleChanged += hidden;
            var text = form.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
            if (text != null)
            {
                seen.Add((string)text.GetValue(form));
                form.DialogResult = answer;
                return;
            }
            if (pending.Count == 0)
            {
                seen.Add("unexpected " + form.Name);
                form.DialogResult = DialogResult.Cancel;
                return;
            }
            // Posted, not run in the tick: Mono fires no tick while one runs, so a message box the
            // handler opens would otherwise never be closed.
            var handler = pending.Dequeue();
            form.BeginInvoke(new Action(() =>
            {
                try
                {
                    handler(form);
                }
                catch (Exception ex)
                {
                    failure ??= ex;
                    form.DialogResult = DialogResult.Cancel;
                }
            }));
        };
        timer.Start();
        action();
        timer.Stop();
        if (failure != null) throw new Exception("dialog handler failed", failure);
        if (pending.Count > 0) throw new Exception($"{pending.Count} expected dialog(s) did not open");
        return seen;
    }

    /// <summary>Same as <see cref="Run(Action, DialogResult, Action{Form}[])"/>, answering message boxes with Yes.</summary>
    public static List<string> Run(Action action, params Action<Form>[] dialogs) => Run(action, DialogResult.Yes, dialogs);

    /// <summary>
    /// Waits for a task started on this UI thread, pumping its queue (which runs the task's
    /// continuations) as the program's message loop does.
    /// </summary>
    public static void Pump(Task task)
    {
        while (!task.IsCompleted)
        {
            Application.DoEvents();
            Thread.Sleep(10);
        }
        task.GetAwaiter().GetResult();
    }

    public static T Pump<T>(Task<T> task)
    {
        Pump((Task)task);
        return task.Result;
    }
}
