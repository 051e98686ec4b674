// Stand-in for android.os.Looper and android.os.Handler as bound by the Android runtime
// (Mono.Android): the message loop of a thread. The main looper is the UI thread; like the
// Android runtime it installs a SynchronizationContext there, so awaits come back to it.
using System;
using System.Collections.Concurrent;
using System.Threading;
using Android.Runtime;

namespace Android.OS
{
    /// <summary>
    /// Runs the messages posted to one thread, one at a time, until Quit.
    /// </summary>
    [Register("android/os/Looper", DoNotGenerateAcw = true)]
    public sealed class Looper : Java.Lang.Object
    {
        [ThreadStatic]
        private static Looper current;
        private static Looper main;

        private readonly BlockingCollection<Action> queue = new BlockingCollection<Action>();

        private Looper()
        {
            Thread = Thread.CurrentThread;
        }

        /// <summary>
        /// The looper of the UI thread, once PrepareMainLooper has run.
        /// </summary>
        public static Looper MainLooper => main;

        public Thread Thread { get; }

        public static Looper MyLooper()
        {
            return current;
        }

        public static void Prepare()
        {
            if (current != null)
                throw new InvalidOperationException("Only one Looper may be created per thread");
            current = new Looper();
            SynchronizationContext.SetSynchronizationContext(new LooperSynchronizationContext(current));
        }

        /// <summary>
        /// Makes the calling thread's looper the main (UI) looper.
        /// </summary>
        public static void PrepareMainLooper()
        {
            Prepare();
            main = current;
        }

        /// <summary>
        /// Runs posted messages on the calling thread until its looper quits. An exception thrown
        /// by a message ends the loop and is rethrown, as an uncaught exception on Android's UI
        /// thread ends the app.
        /// </summary>
        public static void Loop()
        {
            Looper looper = current ?? throw new InvalidOperationException("No Looper; Looper.Prepare() wasn't called on this thread.");
            foreach (Action message in looper.queue.GetConsumingEnumerable())
                message();
        }

        /// <summary>
        /// Stops the loop; messages posted after this are dropped.
        /// </summary>
        public void Quit()
        {
            queue.CompleteAdding();
        }

        internal bool Post(Action message)
        {
            try
            {
                queue.Add(message);
                return true;
            }
            catch (InvalidOperationException)
            {
                return false;
            }
        }
    }

    /// <summary>
    /// Posts work to a looper's thread.
    /// </summary>
    [Register("android/os/Handler", DoNotGenerateAcw = true)]
    public class Handler : Java.Lang.Object
    {
        private readonly Looper looper;

        public Handler(Looper looper)
        {
            this.looper = looper ?? throw new ArgumentNullException(nameof(looper));
        }

        public Looper Looper => looper;

        /// <summary>
        /// Queues the action; false when the looper has quit.
        /// </summary>
        public bool Post(Action action)
        {
            return looper.Post(action);
        }

        public bool PostDelayed(Action action, long delayMillis)
        {
            Timer timer = null;
            timer = new Timer(_ =>
            {
                timer.Dispose();
                looper.Post(action);
            });
            timer.Change(Math.Max(0, delayMillis), Timeout.Infinite);
            return true;
        }
    }

    /// <summary>
    /// Sends and posts continuations to the looper's thread.
    /// </summary>
    internal sealed class LooperSynchronizationContext : SynchronizationContext
    {
        private readonly Looper looper;

        public LooperSynchronizationContext(Looper looper)
        {
            this.looper = looper;
        }

        public override void Post(SendOrPostCallback d, object state)
        {
            looper.Post(() => d(state));
        }

        public override void Send(SendOrPostCallback d, object state)
        {
            if (Looper.MyLooper() == looper)
            {
                d(state);
                return;
            }
            using (var done = new ManualResetEventSlim())
            {
                Exception error = null;
                looper.Post(() =>
                {
                    try
                    {
                        d(state);
                    }
                    catch (Exception e)
                    {
                        error = e;
                    }
                    finally
                    {
                        done.Set();
                    }
                });
                done.Wait();
                if (error != null)
                    throw error;
            }
        }

        public override SynchronizationContext CreateCopy()
        {
            return this;
        }
    }
}
