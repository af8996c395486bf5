// Stand-in for the Android runtime: bundles and the main thread's message loop.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Threading;

namespace Android.OS
{
    [Runtime.Register("android/os/Bundle", DoNotGenerateAcw = true)]
    public class Bundle : Java.Lang.Object
    {
    }

    /// <summary>The main thread's loop: whatever thread calls Loop runs every posted action, in order.</summary>
    public sealed class Looper
    {
        public static Looper MainLooper { get; } = new Looper();

        readonly BlockingCollection<Action> queue = new BlockingCollection<Action>();
        int pending;

        public Thread Thread { get; private set; }

        public bool IsCurrentThread => Thread == System.Threading.Thread.CurrentThread;

        /// <summary>True when nothing is queued, nothing runs and no delayed post waits.</summary>
        public bool IsIdle => Volatile.Read(ref pending) == 0;

        internal void Post(Action action)
        {
            Interlocked.Increment(ref pending);
            queue.Add(action);
        }

        internal void PostDelayed(Action action, long delayMillis)
        {
            Interlocked.Increment(ref pending);
            Timer timer = null;
            timer = new Timer(_ => { timer.Dispose(); queue.Add(action); }, null, Math.Max(0, delayMillis), Timeout.Infinite);
        }

        /// <summary>Runs the loop on the calling thread until Quit.</summary>
        public void Loop()
        {
            Thread = System.Threading.Thread.CurrentThread;
            SynchronizationContext.SetSynchronizationContext(new LooperSynchronizationContext(this));
            foreach (var action in queue.GetConsumingEnumerable())
            {
                try
                {
                    action();
                }
                catch (Exception e)
                {
                    // In this stub, an exception thrown by a posted action is reported and the
                    // loop goes on. On Android it ends the loop and crashes the process.
                    Runtime.DeviceHost.Tell("crash: " + e);
                }
                finally
                {
                    Interlocked.Decrement(ref pending);
                }
            }
        }

        /// <summary>
        /// In this stub, actions already queued still run before Loop returns. Android's
        /// Looper.quit drops them.
        /// </summary>
        public void Quit() => queue.CompleteAdding();

        sealed class LooperSynchronizationContext : SynchronizationContext
        {
            readonly Looper looper;

            public LooperSynchronizationContext(Looper looper) => this.looper = looper;

            public override void Post(SendOrPostCallback d, object state) => looper.Post(() => d(state));

            public override void Send(SendOrPostCallback d, object state)
            {
                if (looper.IsCurrentThread)
                    d(state);
                else
                    using (var done = new ManualResetEventSlim())
                    {
                        looper.Post(() => { try { d(state); } finally { done.Set(); } });
                        done.Wait();
                    }
            }

            public override SynchronizationContext CreateCopy() => this;
        }
    }

    public class Handler : Java.Lang.Object
    {
        readonly Looper looper;

        public Handler(Looper looper) => this.looper = looper;

        public bool Post(Action action)
        {
            looper.Post(action);
            return true;
        }

        public bool PostDelayed(Action action, long delayMillis)
        {
            looper.PostDelayed(action, delayMillis);
            return true;
        }
    }
}
