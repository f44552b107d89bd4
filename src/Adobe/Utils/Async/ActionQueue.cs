/*
 * Runs submitted actions one at a time on the thread pool, in submission order. Execute enqueues
 * under a shared lock, and ProcessQueue starts a task only when none is running. Each task's
 * finally block clears the running flag and pulls the next action, so the chain continues even
 * when an action throws.
 */
using System;
using System.Threading.Tasks;
using System.Collections.Generic;

namespace Adobe.Utils.Async
{
    static internal class ActionQueue
    {
        public static void Execute(Action action)
        {
            lock (sMutex)
            {
                sActions.Enqueue(action);
            }
            ProcessQueue();
        }

        private static void OnTaskCompleted()
        {
            lock (sMutex)
            {
                sIsRunningTask = false;
            }
            ProcessQueue();
        }

        private static void ProcessQueue()
        {
            Action action;
            lock (sMutex)
            {
                if (sIsRunningTask || sActions.Count == 0)
                {
                    return;
                }
                action = sActions.Dequeue();
                // The flag is set inside the same lock as the dequeue, so two concurrent callers
                // cannot both start a task.
                sIsRunningTask = true;
            }

            Task.Run(() =>
            {
                try
                {
                    action();
                }
                finally
                {
                    OnTaskCompleted();
                }
            });
        }

        static readonly object sMutex = new object();

        static readonly Queue<Action> sActions = new Queue<Action>();
        static bool sIsRunningTask;
    }
}
