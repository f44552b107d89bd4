using System.Threading;
using System.Threading.Tasks;

namespace Adobe.Utils.Wrappers
{
    // Represents a synchronous action.
    public delegate void SyncAction();

    //Represents a function that can get the result from some code.
    public delegate TResult SyncFunc<out TResult>();

    // Represents an asynchronous action.
    public delegate Task AsyncAction();

    // Represents an asyncrhonous function that computes a result
    public delegate Task<TResult> AsyncFunc<TResult>();

    // Represents an asynchronous action that can be cancelled.
    public delegate Task CancellableAsyncAction(CancellationToken cancellationToken);

    // Represents an asyncrhonous function that computes a result that can be cancelled.
    public delegate Task<TResult> CancellableAsyncFunc<TResult>(CancellationToken cancellationToken);

    /// <summary>
    /// Maps one exception to another, for example to wrap or translate an error before it is
    /// rethrown or reported.
    /// </summary>
    public delegate System.Exception ExceptionMapper (System.Exception ex);
}
