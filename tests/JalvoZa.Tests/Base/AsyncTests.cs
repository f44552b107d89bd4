/*
 * Tests four async helpers: a lazily computed value shared by concurrent callers, a runner that
 * cancels the previous job when a new one starts, an adapter that turns callbacks into a task, and
 * a wrapper that maps exceptions. Each test settles its outcomes with TaskCompletionSource gates
 * or pre-cancelled tokens rather than real delays. It then checks both the results and how many
 * times the supplied delegates ran.
 */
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
            // The second argument, -1, is what Value is expected to return until the gate
            // completes.
            var value = new AsyncValue<int>(ct => { runs++; return gate.Task; }, -1);

            var first = value.GetValueAsync(CancellationToken.None);
            // This call arrives while the first initializer task is still pending on the gate.
            // Because runs ends at 1, both callers must share that one task.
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
            // Only the first run fails, so runs counts attempts: one failure plus one retry makes
            // 2.
            var value = new AsyncValue<string>(ct =>
                ++runs == 1 ? Task.FromException<string>(new InvalidOperationException()) : Task.FromResult("ok"));

            await Assert.ThrowsAsync<InvalidOperationException>(() => value.GetValueAsync(CancellationToken.None));
            Assert.True(value.Failed);
            Assert.Equal("ok", await value.GetValueAsync(CancellationToken.None));

            // This token is cancelled before the call. runs stays at 2 and HasValue stays true, so
            // the token ends only this caller's wait and leaves the stored value alone.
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
            // The job records its token and then waits forever, so it can only end through
            // cancellation.
            var first = mc.Execute(async ct => { firstStarted.SetResult(ct); await Task.Delay(Timeout.Infinite, ct); return 1; });
            // Waiting for the start ensures the first job holds its token before the second
            // Execute call.
            var firstToken = await firstStarted.Task;

            // This job would return -1 if it had been given the cancelled token, so a result of 2
            // shows it received a fresh one.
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

            // Only b is cancelled, and the job must still end. The check on a below shows the
            // cancellation does not flow back into the other given token.
            b.Cancel();

            await Assert.ThrowsAnyAsync<OperationCanceledException>(() => job);
            Assert.False(a.IsCancellationRequested);

            var alreadyCancelled = new CancellationToken(true);
            await Assert.ThrowsAnyAsync<OperationCanceledException>(() => mc.Execute(ct => Task.Delay(Timeout.Infinite, ct), alreadyCancelled));
        }

        [Fact]
        public async Task TaskAdapter_TurnsCallbackIntoTask_FirstOutcomeWins()
        {
            var adapter = new TaskAdapter<string>();
            var task = adapter.Start();
            adapter.SetResult("done");
            // This arrives after SetResult and has no effect, because the awaited task still
            // yields "done".
            adapter.SetException(new Exception("late"));

            Assert.Equal("done", await task);
        }

        [Fact]
        public async Task TaskAdapter_RestartOrTokenCancelsTheOutstandingTask()
        {
            var adapter = new TaskAdapter<int>();
            var first = adapter.Start();
            var cts = new CancellationTokenSource();
            // Starting again cancels the outstanding first task, as the next assert checks.
            var second = adapter.Start(cts.Token);
            await Assert.ThrowsAnyAsync<OperationCanceledException>(() => first);

            cts.Cancel();
            await Assert.ThrowsAnyAsync<OperationCanceledException>(() => second);

            // After a cancellation the adapter can start again, and it passes the set exception
            // through unchanged.
            var third = adapter.Start();
            adapter.SetException(new TimeoutException());
            await Assert.ThrowsAsync<TimeoutException>(() => third);
        }

        [Fact]
        public async Task FilteredCall_MapsErrorsButNotCancellation_NullMapperKeepsTheError()
        {
            int mapperCalls = 0;
            // The mapper maps only KeyNotFoundException; returning null keeps the original error.
            // Tracing the calls below gives 2: the KeyNotFound case and the async FormatException
            // case each call it. OperationCanceledException skips it, the null-mapper case has no
            // mapper, and the successful call throws nothing.
            ExceptionMapper mapper = ex => { mapperCalls++; return ex is KeyNotFoundException ? new ArgumentException("mapped", ex) : null; };

            var mapped = await Assert.ThrowsAsync<ArgumentException>(() => FilteredCall.ExecuteAsync<int>(() => throw new KeyNotFoundException(), mapper));
            Assert.IsType<KeyNotFoundException>(mapped.InnerException);
            await Assert.ThrowsAsync<FormatException>(() => FilteredCall.ExecuteAsync(async () => { await Task.Yield(); throw new FormatException(); }, mapper));
            await Assert.ThrowsAsync<OperationCanceledException>(() => FilteredCall.ExecuteAsync<int>(() => throw new OperationCanceledException(), mapper));
            await Assert.ThrowsAsync<FormatException>(() => FilteredCall.ExecuteAsync<int>(() => throw new FormatException(), null));
            Assert.Equal(3, await FilteredCall.ExecuteAsync(() => Task.FromResult(3), mapper));
            Assert.Equal(2, mapperCalls);
        }
    }
}
