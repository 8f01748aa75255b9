/*
 * Keeps a static list of handlers per event name and calls them synchronously, in the order added,
 * on the dispatching thread.
 */
using System.Collections.Generic;
using Game.Event;

namespace Game.Event
{
    public delegate void GameEventHandler(object sender, GameEvent e);
}

/// <summary>
/// 按事件名分发事件，同一个监听只加一次
/// </summary>
public class GameEventDispatcher
{
    private static Dictionary<string, List<GameEventHandler>> listeners = new Dictionary<string, List<GameEventHandler>>();

    public static void addListener(string eventName, GameEventHandler handler)
    {
        if (!listeners.ContainsKey(eventName))
        {
            listeners.Add(eventName, new List<GameEventHandler>());
        }
        // Delegates for the same method on the same object compare equal, so calling
        // ModelLevelManager.Load twice still registers one handler.
        if (!listeners[eventName].Contains(handler))
        {
            listeners[eventName].Add(handler);
        }
    }

    public static void dispatchEvent(string eventName, object sender, GameEvent e)
    {
        if (listeners.ContainsKey(eventName))
        {
            foreach (GameEventHandler handler in listeners[eventName])
            {
                handler(sender, e);
            }
        }
    }
}
