/*
 * In-process publish/subscribe in which handlers are kept in lists keyed by the event type they
 * subscribed under, and each list is locked on itself while it changes. Publish finds every key
 * that the published type can be assigned to, copies each list under its lock, and calls
 * HandleEvent on each handler through reflection. Exceptions are collected so that every handler
 * runs. Afterwards a single exception is rethrown as is, and several become an AggregateException.
 * LockExtensions supplies the lock wrappers, and ReflectionHelper supplies the generic-interface
 * test.
 */
using System.Collections.Concurrent;
using System.Reflection;
using System.Runtime.ExceptionServices;

namespace GaltaTra;

public class EventBus : IEventBus
{
    public EventBus()
    {
        Handlers = new ConcurrentDictionary<Type, List<IEventHandler>>();
    }

    /// <summary>
    /// There is one list per subscribed type. The dictionary is concurrent but the lists are not,
    /// so every read or write of a list goes through Locking on that list.
    /// </summary>
    protected ConcurrentDictionary<Type, List<IEventHandler>> Handlers { get; }

    public void Subscribe<TEvent>(IEventHandler handler) where TEvent : class
    {
        Subscribe(typeof(TEvent), handler);
    }

    /// <summary>
    /// Subscribing the same handler instance twice under one type keeps a single entry, so it is
    /// invoked once per publish.
    /// </summary>
    public void Subscribe(Type eventType, IEventHandler handler)
    {
        // 加锁
        GetOrCreateHandlers(eventType).Locking(handlers =>
        {
            // 事件处理器是否注册
            if (!handlers.Contains(handler))
            {
                // 事件注册
                handlers.Add(handler);
            }
        });
    }

    public void Unsubscribe<TEvent>(IEventHandler<TEvent> handler) where TEvent : class
    {
        Unsubscribe(typeof(TEvent), handler);
    }

    public void Unsubscribe(Type eventType, IEventHandler handler)
    {
        // Handlers are removed by reference, and an unknown type gets an empty list created for it
        // as a side effect of GetOrCreateHandlers.
        GetOrCreateHandlers(eventType).Locking(handlers => { handlers.RemoveAll(h => h == handler); });
    }

    public void UnsubscribeAll<TEvent>() where TEvent : class
    {
        UnsubscribeAll(typeof(TEvent));
    }

    public void UnsubscribeAll(Type eventType)
    {
        // 加锁
        GetOrCreateHandlers(eventType).Locking(handlers =>
        {
            // 剔除全部事件处理器
            handlers.Clear();
        });
    }

    public void Publish<TEvent>(TEvent eventData) where TEvent : class
    {
        Publish(typeof(TEvent), eventData);
    }

    public void Publish(Type eventType, object eventData)
    {
        var exceptions = new List<Exception>();

        TriggerHandlers(eventType, eventData, exceptions);

        if (exceptions.Any())
        {
            if (exceptions.Count == 1)
            {
                // Capture().Throw() rethrows the handler's exception with its original stack trace
                // instead of wrapping it.
                ExceptionDispatchInfo.Capture(exceptions[0]).Throw();
            }

            throw new AggregateException(
                "More than one error has occurred while triggering the event: " +
                eventType, exceptions);
        }
    }

    private List<IEventHandler> GetOrCreateHandlers(Type eventType)
    {
        return Handlers.GetOrAdd(eventType, type => new List<IEventHandler>());
    }

    protected IEnumerable<EventTypeWithEventHandlers> GetHandler(Type eventType)
    {
        var handlers = new List<EventTypeWithEventHandlers>();

        // Base classes and interfaces match too, so publishing a type Derived : Base triggers the
        // handlers under Derived and also those under Base.
        foreach (var item in Handlers.Where(h => eventType == h.Key || h.Key.IsAssignableFrom(eventType)))
        {
            handlers.Add(new EventTypeWithEventHandlers(item.Key, item.Value));
        }

        return handlers.ToArray();
    }

    protected virtual void TriggerHandlers(Type eventType, object eventData, List<Exception> exceptions)
    {
        foreach (var handlerWithEventData in GetHandler(eventType))
        {
            // The loop iterates a copy taken under the lock, so handlers may subscribe or
            // unsubscribe during dispatch without altering the collection being enumerated.
            foreach (var handlerInstance in handlerWithEventData.EventHandlers.Locking(h => h.ToList()))
            {
                TriggerHandler(handlerInstance, handlerWithEventData.EventType, eventData, exceptions);
            }
        }
    }

    protected virtual void TriggerHandler(IEventHandler handler, Type eventType, object eventData, List<Exception> exceptions)
    {
        try
        {
            if (ReflectionHelper.IsAssignableToGenericType(handler.GetType(), typeof(IEventHandler<>)))
            {
                // IEventHandler<> is closed over the key type the handler was subscribed under,
                // not the published type, and the published object is passed as the argument. In
                // the Base example, HandleEvent(Base) receives the Derived instance.
                typeof(IEventHandler<>)
                    .MakeGenericType(eventType)
                    .GetMethod("HandleEvent", new[] { eventType })!
                    .Invoke(handler, new[] { eventData });
            }
            else
            {
                throw new Exception("The object instance is not an event handler. ");
            }
        }
        catch (TargetInvocationException ex)
        {
            // Invoke wraps whatever HandleEvent throws, so the inner exception is kept and Publish
            // surfaces the handler's own error.
            exceptions.Add(ex.InnerException);
        }
        catch (Exception ex)
        {
            exceptions.Add(ex);
        }
    }

    protected class EventTypeWithEventHandlers
    {
        public EventTypeWithEventHandlers(Type eventType, List<IEventHandler> eventHandlers)
        {
            EventType = eventType;
            EventHandlers = eventHandlers;
        }

        public Type EventType { get; }

        public List<IEventHandler> EventHandlers { get; }
    }
}

public static class LockExtensions
{
    public static void Locking(this object source, Action action)
    {
        lock (source)
        {
            action();
        }
    }

    public static void Locking<T>(this T source, Action<T> action) where T : class
    {
        lock (source)
        {
            action(source);
        }
    }

    public static TResult Locking<TResult>(this object source, Func<TResult> func)
    {
        lock (source)
        {
            return func();
        }
    }

    public static TResult Locking<T, TResult>(this T source, Func<T, TResult> func) where T : class
    {
        lock (source)
        {
            return func(source);
        }
    }
}

public static class ReflectionHelper
{
    /// <summary>
    /// Checks the type itself, then its interfaces, then recurses up the base chain, returning true
    /// at the first generic type whose definition equals genericType. For example, class H :
    /// IEventHandler&lt;Foo&gt; matches IEventHandler&lt;&gt; through its interfaces.
    /// </summary>
    public static bool IsAssignableToGenericType(Type givenType, Type genericType)
    {
        var typeInfo = givenType.GetTypeInfo();
        if (typeInfo.IsGenericType && givenType.GetGenericTypeDefinition() == genericType)
        {
            return true;
        }

        foreach (var interfaceType in typeInfo.GetInterfaces())
        {
            if (interfaceType.GetTypeInfo().IsGenericType && interfaceType.GetGenericTypeDefinition() == genericType)
            {
                return true;
            }
        }

        if (typeInfo.BaseType == null)
        {
            return false;
        }

        return IsAssignableToGenericType(typeInfo.BaseType, genericType);
    }
}
