/*
 * Keeps a process-wide list of messages to run at a later time and polls it once per second on a
 * thread-pool timer. ScheduleMessage stamps each message with a UTC due time and adds it to the
 * list under the shared lock. The timer callback takes that same lock, runs each entry whose time
 * has come and drops it from the list. Because of the polling, a message runs up to about a second
 * after its due time. Dispose stops further polling and leaves any unrun entries in place.
 */
using System;
using System.Collections.Generic;
using System.Threading;

namespace Velvario.InAppMessages.Core
{
    public sealed class InAppMessagesManager
    {
        // This static property is a lazy singleton.  That is, it is not created until it is first requested (accessed).
        private static readonly Lazy<InAppMessagesManager> _instance = new Lazy<InAppMessagesManager>(() => new InAppMessagesManager());

        public static InAppMessagesManager Instance => _instance.Value;

        private readonly List<ScheduledAction> _actions = new List<ScheduledAction>();
        private readonly Timer _timer;
        private readonly object _lock;
        private bool _disposed = false;

        private const int TimerIntervalMilliseconds = 1_000;

        private InAppMessagesManager()
        {
            _lock = new object();
            // Default: due time = 0 to run immediately, but actual execution times managed by scheduled actions
            _timer = new Timer(CheckAndRunActions,
                               null,
                               TimeSpan.Zero,
                               TimeSpan.FromMilliseconds(TimerIntervalMilliseconds)); // Check every TimerIntervalMilliseconds
        }

        public void ScheduleMessage(IInAppMessage message, TimeSpan? delay = null)
        {
            if(message == null)
            {
                LogError("Attempted to schedule a null message.");
                return;
            }

            lock(_lock)
            {
                // A null delay means the message is due at once, so it runs on the next tick; a
                // negative delay gives a past time and behaves the same way.
                var executeAt = DateTime.UtcNow.Add(delay ?? TimeSpan.Zero);

                _actions.Add(new ScheduledAction(executeAt, () => message.Execute()));
            }
        }

        public sealed class ScheduledAction
        {
            public DateTime ExecuteAt { get; set; }
            public Action Action { get; set; }

            public ScheduledAction(DateTime executeAt, Action action)
            {
                if(action == null)
                {
                    throw new ArgumentNullException(nameof(action));
                }

                ExecuteAt = executeAt;
                Action = action;
            }
        }

        private void CheckAndRunActions(object state)
        {
            lock(_lock)
            {
                var now = DateTime.UtcNow;

                // Walks backwards so RemoveAt(i) never shifts entries still to be visited; with
                // three due entries, removing index 2 leaves 0 and 1 where they were.
                for(var i = _actions.Count - 1; i >= 0; i--)
                {
                    var action = _actions[i];
                    if(action.ExecuteAt <= now)
                    {
                        try
                        {
                            action.Action();
                        }
                        catch(Exception)
                        {
                            // If an action throws an exception, we swallow it to prevent the timer from crashing.
                        }

                        // Removal happens even when the action threw, so a failing message is not
                        // retried.
                        _actions.RemoveAt(i);
                    }
                }
            }
        }

        public void Dispose()
        {
            if(_disposed)
            {
                return;
            }

            _timer.Dispose();

            _disposed = true;
        }

        public void LogError(string error)
        {
            Console.WriteLine($"[ERROR] {DateTime.UtcNow}: {error}");
        }
    }
}
