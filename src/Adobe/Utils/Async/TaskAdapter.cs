/*
 * Turns a result, exception or cancellation that arrives from outside into a task, for one pending
 * operation at a time. Start creates the task and ties it to a token. SetResult, SetException,
 * cancelling the token or the next Start all complete it through CompleteTask, which detaches the
 * current source so that it finishes only once.
 */
using System;
using System.Threading;
using System.Threading.Tasks;

namespace Adobe.Utils.Async
{
    public class TaskAdapter<T>
    {
        private TaskCompletionSource<T> mTaskCompletionSource;
        private CancellationTokenRegistration? mCancellationTokenRegistration;

        public Task<T> Start(CancellationToken? ntoken = null)
        {
            CancellationToken token = ntoken ?? CancellationToken.None;

            // A task still pending from an earlier Start is canceled here rather than left waiting
            // forever.
            Cancel();

            var taskCompletionSource = new TaskCompletionSource<T>();

            mTaskCompletionSource = taskCompletionSource;

            mCancellationTokenRegistration = token.Register(Cancel);

            return taskCompletionSource.Task;
        }

        public void SetResult(T result)
        {
            CompleteTask(taskCompletionSource => taskCompletionSource.TrySetResult(result));
        }

        public void SetException(Exception ex)
        {
            CompleteTask(taskCompletionSource => taskCompletionSource.TrySetException(ex));
        }

        private void Cancel()
        {
            CompleteTask(taskCompletionSource => taskCompletionSource.TrySetCanceled());
        }

        private void CompleteTask(Action<TaskCompletionSource<T>> resultHandler)
        {
            if (mCancellationTokenRegistration != null)
            {
                mCancellationTokenRegistration.Value.Dispose();
                mCancellationTokenRegistration = null;
            }

            if (mTaskCompletionSource != null)
            {
                var taskCompletionSource = mTaskCompletionSource;
                
                // Clearing the field before completing means later SetResult or SetException calls
                // made without a new Start do nothing.
                mTaskCompletionSource = null;

                resultHandler(taskCompletionSource);
            }
        }
    }
}
