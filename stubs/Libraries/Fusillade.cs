// Replacement for the Fusillade library's API, written for this build: request priorities and a
// delegating handler that runs requests through one shared, priority-ordered concurrency queue.
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;

namespace Fusillade
{
    public enum Priority { Explicit = 0, Speculative = 10, Background = 20, UserInitiated = 100 }

    /// <summary>
    /// Unlike Fusillade, which also merges identical requests that are in flight at the same time
    /// into one network call, this stub sends every request separately and only queues them by
    /// priority, four at a time.
    /// </summary>
    public class RateLimitedHttpMessageHandler : DelegatingHandler
    {
        const int MaxConcurrent = 4;
        static readonly object Gate = new object();
        static readonly List<(int Prio, long Seq, TaskCompletionSource<bool> Tcs)> Waiting = new List<(int, long, TaskCompletionSource<bool>)>();
        static int _running;
        static long _seq;
        readonly int _priority;

        public RateLimitedHttpMessageHandler(HttpMessageHandler handler, Priority basePriority, int priority = 0)
            : base(handler ?? new HttpClientHandler())
        {
            _priority = (int)basePriority + priority;
        }

        protected override async Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken cancellationToken)
        {
            await EnterAsync(cancellationToken).ConfigureAwait(false);
            try { return await base.SendAsync(request, cancellationToken).ConfigureAwait(false); }
            finally { Exit(); }
        }

        Task EnterAsync(CancellationToken ct)
        {
            lock (Gate)
            {
                if (_running < MaxConcurrent) { _running++; return Task.CompletedTask; }
                var tcs = new TaskCompletionSource<bool>(TaskCreationOptions.RunContinuationsAsynchronously);
                var entry = (_priority, _seq++, tcs);
                Waiting.Add(entry);
                if (ct.CanBeCanceled)
                    ct.Register(() => { lock (Gate) { if (Waiting.Remove(entry)) tcs.TrySetCanceled(ct); } });
                return tcs.Task;
            }
        }

        static void Exit()
        {
            lock (Gate)
            {
                if (Waiting.Count == 0) { _running--; return; }
                int best = 0;
                for (int i = 1; i < Waiting.Count; i++)
                    if (Waiting[i].Prio > Waiting[best].Prio || (Waiting[i].Prio == Waiting[best].Prio && Waiting[i].Seq < Waiting[best].Seq)) best = i;
                var next = Waiting[best];
                Waiting.RemoveAt(best);
                next.Tcs.TrySetResult(true);
            }
        }
    }
}
