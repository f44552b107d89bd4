using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Adobe.Utils.Async;
using Adobe.Utils.Wrappers;
using Xunit;

namespace JalvoZa.Tests.Base
{
    public class AsyncTests
    {
        [Fact]
        public async Task AsyncValue_RunsInitializerOnceForAllCallers()
        {
            int runs = 0;
            var gate = new TaskCompletionSource<int>();
            var value = new AsyncValue<int>(ct => { runs++; return gate.Task; }, -1);

            var first = value.GetValueAsync(CancellationToken.None);
            var second = value.GetValueAsync(CancellationToken.None);
            Assert.False(value.HasValue);
            Assert.Equal(-1, value.Value);

            gate.SetResult(7);
            Assert.Equal(7, await first);
            Assert.Equal(7, await second);
            Assert.Equal(1, runs);
            Assert.Equal(7, value.Value);
        }

        [Fact]
        public async Task AsyncValue_FailedInitializerIsRetried_AndCallerTokenOnlyStopsThatCaller()
        {
            int runs = 0;
            var value = new AsyncValue<string>(ct =>
                ++runs == 1 ? Task.FromException<string>(new InvalidOperationException()) : Task.FromResult("ok"));

            await Assert.ThrowsAsync<InvalidOperationException>(() => value.GetValueAsync(CancellationToken.None));
            Assert.True(value.Failed);
            Assert.Equal("ok", await value.GetValueAsync(CancellationToken.None));

            var cancelled = new CancellationToken(true);
            await Assert.ThrowsAnyAsync<OperationCanceledException>(() => value.GetValueAsync(cancelled));
            Assert.Equal(2, runs);
            Assert.True(value.HasValue);
        }

        [Fact]
        public async Task MultiCancellation_NewJobCancelsThePreviousOne()
        {
            var mc = new MultiCancellation();
            var firstStarted = new TaskCompletionSource<CancellationToken>();
            var first = mc.Execute(async ct => { firstStarted.SetResult(ct); await Task.Delay(Timeout.Infinite, ct); return 1; });
            var firstToken = await firstStarted.Task;

            var second = await mc.Execute(ct => Task.FromResult(ct.IsCancellationRequested ? -1 : 2));

            Assert.True(firstToken.IsCancellationRequested);
            await Assert.ThrowsAnyAsync<OperationCanceledException>(() => first);
            Assert.Equal(2, second);
        }

        [Fact]
        public async Task MultiCancellation_AnyOfTheGivenTokensCancelsTheJob()
        {
            var mc = new MultiCancellation();
            var a = new CancellationTokenSource();
            var b = new CancellationTokenSource();
            var job = mc.Execute(ct => Task.Delay(Timeout.Infinite, ct), a.Token, b.Token);

            b.Cancel();

            await Assert.ThrowsAnyAsync<OperationCanceledException>(() => job);
            Assert.False(a.IsCancellationRequested);
        }

        [Fact]
        public async Task TaskAdapter_TurnsCallbackIntoTask_FirstOutcomeWins()
        {
            var adapter = new TaskAdapter<string>();
            var task = adapter.Start();
            adapter.SetResult("done");
            adapter.SetException(new Exception("late"));

            Assert.Equal("done", await task);
        }

        [Fact]
        public async Task TaskAdapter_RestartOrTokenCancelsTheOutstandingTask()
        {
            var adapter = new TaskAdapter<int>();
            var first = adapter.Start();
            var cts = new CancellationTokenSource();
            var second = adapter.Start(cts.Token);
            await Assert.ThrowsAnyAsync<OperationCanceledException>(() => first);

            cts.Cancel();
            await Assert.ThrowsAnyAsync<OperationCanceledException>(() => second);

            var third = adapter.Start();
            adapter.SetException(new TimeoutException());
            await Assert.ThrowsAsync<TimeoutException>(() => third);
        }

        [Fact]
        public async Task ActionQueue_RunsActionsOneAtATimeInOrder_EvenAfterAFailure()
        {
            var order = new List<int>();
            int running = 0, maxRunning = 0;
            var done = new TaskCompletionSource<bool>();
            for (int i = 0; i < 5; i++)
            {
                int n = i;
                ActionQueue.Execute(() =>
                {
                    maxRunning = Math.Max(maxRunning, Interlocked.Increment(ref running));
                    Thread.Sleep(5);
                    lock (order) { order.Add(n); }
                    Interlocked.Decrement(ref running);
                    if (n == 1) { throw new InvalidOperationException(); }
                    if (n == 4) { done.SetResult(true); }
                });
            }

            Assert.Same(done.Task, await Task.WhenAny(done.Task, Task.Delay(5000)));
            Assert.Equal(new[] { 0, 1, 2, 3, 4 }, order);
            Assert.Equal(1, maxRunning);
        }

        [Fact]
        public async Task FilteredCall_MapsErrorsThroughTheMapper()
        {
            var call = new FilteredCall(ex => ex is KeyNotFoundException ? new ArgumentException("mapped", ex) : null);

            var mapped = Assert.Throws<ArgumentException>(() => call.Execute<int>(() => throw new KeyNotFoundException()));
            Assert.IsType<KeyNotFoundException>(mapped.InnerException);
            await Assert.ThrowsAsync<ArgumentException>(() => call.ExecuteAsync(async () => { await Task.Yield(); throw new KeyNotFoundException(); }));
            Assert.Equal(3, call.Execute(() => 3));
        }

        [Fact]
        public async Task FilteredCall_UnmappedAndCancellationErrorsPassThrough()
        {
            int mapperCalls = 0;
            var call = new FilteredCall(ex => { mapperCalls++; return null; });

            Assert.Throws<FormatException>(() => call.Execute(() => throw new FormatException()));
            await Assert.ThrowsAsync<OperationCanceledException>(() =>
                call.ExecuteAsync(ct => Task.FromException(new OperationCanceledException()), CancellationToken.None));
            await Assert.ThrowsAsync<FormatException>(() => FilteredCall.ExecuteAsync<int>(() => throw new FormatException(), null));
            Assert.Equal(1, mapperCalls);
        }

        [Fact]
        public async Task ExclusiveCall_StartingACallCancelsTheRunningOne()
        {
            var exclusive = new ExclusiveCall();
            var started = new TaskCompletionSource<bool>();
            var first = exclusive.ExecuteAsync(async ct => { started.SetResult(true); await Task.Delay(Timeout.Infinite, ct); });
            await started.Task;

            Assert.Equal(5, await exclusive.ExecuteAsync(ct => Task.FromResult(5)));
            await Assert.ThrowsAnyAsync<OperationCanceledException>(() => first);

            var outer = new CancellationTokenSource();
            var third = exclusive.ExecuteAsync(ct => Task.Delay(Timeout.Infinite, ct), outer.Token);
            exclusive.Cancel();
            await Assert.ThrowsAnyAsync<OperationCanceledException>(() => third);
            Assert.False(outer.IsCancellationRequested);
        }
    }
}
