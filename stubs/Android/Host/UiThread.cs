// Stand-in for Android's main looper: one thread with a SynchronizationContext that runs all app code.
using System;
using System.Collections.Generic;
using System.Runtime.ExceptionServices;
using System.Threading;

namespace AndroidStandIn
{
    /// <summary>
    /// The UI thread. Idle means: nothing queued, nothing running and no async-void operation (or
    /// image download) outstanding. Exceptions thrown on it are kept until the host asks.
    /// </summary>
    internal sealed class UiThread : SynchronizationContext
    {
        private readonly object _lock = new object();
        private readonly Queue<(SendOrPostCallback, object)> _queue = new Queue<(SendOrPostCallback, object)>();
        private readonly List<ExceptionDispatchInfo> _errors = new List<ExceptionDispatchInfo>();
        private readonly Thread _thread;
        private int _operations;
        private bool _running;

        public static readonly UiThread Instance = new UiThread();

        private UiThread()
        {
            _thread = new Thread(Loop) { IsBackground = true, Name = "main" };
            _thread.Start();
        }

        public bool IsCurrent { get { return Thread.CurrentThread == _thread; } }

        public override SynchronizationContext CreateCopy() { return this; }

        public override void Post(SendOrPostCallback d, object state)
        {
            lock (_lock)
            {
                _queue.Enqueue((d, state));
                Monitor.PulseAll(_lock);
            }
        }

        public override void Send(SendOrPostCallback d, object state)
        {
            if (IsCurrent)
            {
                d(state);
                return;
            }
            ExceptionDispatchInfo error = null;
            using (var done = new ManualResetEventSlim())
            {
                Post(_ =>
                {
                    try { d(state); }
                    catch (Exception e) { error = ExceptionDispatchInfo.Capture(e); }
                    finally { done.Set(); }
                }, null);
                done.Wait();
            }
            error?.Throw();
        }

        public override void OperationStarted()
        {
            lock (_lock)
                _operations++;
        }

        public override void OperationCompleted()
        {
            lock (_lock)
            {
                if (_operations > 0)
                    _operations--;
                Monitor.PulseAll(_lock);
            }
        }

        private void Loop()
        {
            SetSynchronizationContext(this);
            while (true)
            {
                (SendOrPostCallback d, object state) item;
                lock (_lock)
                {
                    while (_queue.Count == 0)
                        Monitor.Wait(_lock);
                    item = _queue.Dequeue();
                    _running = true;
                }
                try
                {
                    item.d(item.state);
                }
                catch (Exception e)
                {
                    // Android would end the app on an uncaught main-thread exception; here the
                    // loop goes on to the next queued item.
                    lock (_lock)
                        _errors.Add(ExceptionDispatchInfo.Capture(e));
                }
                finally
                {
                    lock (_lock)
                    {
                        _running = false;
                        Monitor.PulseAll(_lock);
                    }
                }
            }
        }

        /// <summary>Waits until idle; then rethrows the first exception the UI thread met, if any.</summary>
        public void WaitIdle(TimeSpan timeout)
        {
            if (IsCurrent)
                throw new InvalidOperationException("WaitIdle called on the UI thread");
            var end = DateTime.UtcNow + timeout;
            ExceptionDispatchInfo error = null;
            lock (_lock)
            {
                while (_queue.Count > 0 || _running || _operations > 0)
                {
                    var left = end - DateTime.UtcNow;
                    if (left <= TimeSpan.Zero)
                        throw new TimeoutException("The UI thread did not become idle within " + timeout.TotalSeconds + " s");
                    Monitor.Wait(_lock, left);
                }
                if (_errors.Count > 0)
                {
                    error = _errors[0];
                    _errors.Clear();
                }
            }
            error?.Throw();
        }
    }
}
