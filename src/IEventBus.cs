/*
 * Publish/subscribe contract keyed by event type. IEventHandler is an empty marker, and
 * IEventHandler<TEvent> adds HandleEvent.
 */
namespace GaltaTra;

/// <summary>
/// 事件总线
/// </summary>
public interface IEventBus
{
    void Subscribe<TEvent>(IEventHandler handler) where TEvent : class;

    void Unsubscribe<TEvent>(IEventHandler<TEvent> handler) where TEvent : class;

    void Publish<TEvent>(TEvent eventData) where TEvent : class;
}

/// <summary>
/// 事件处理器
/// </summary>
public interface IEventHandler
{
}

/// <summary>
/// 'in' makes it contravariant: a base-event handler can serve where a derived-event handler is
/// expected.
/// </summary>
public interface IEventHandler<in TEvent> : IEventHandler
{
    void HandleEvent(TEvent eventData);
}
