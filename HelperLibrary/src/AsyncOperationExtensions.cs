/*
 * Adapts a WinRT IAsyncOperation to an awaitable Task: the Completed callback fills a
 * TaskCompletionSource with the result, with the operation's ErrorCode as the exception, or with
 * cancellation.
 */
using System.Threading.Tasks;
using Windows.Foundation;

namespace HelperLibrary
{
    public static class AsyncOperationExtensions
    {
        public static Task<TResult> AsTask<TResult>(this IAsyncOperation<TResult> operation)
        {
            var tcs = new TaskCompletionSource<TResult>();

            operation.Completed += (asyncInfo, status) =>
            {
                // The switch handles only these three statuses, and any other status leaves the
                // Task pending.
                switch (operation.Status)
                {
                    case AsyncStatus.Completed:
                        tcs.TrySetResult(operation.GetResults());
                        break;
                    case AsyncStatus.Error:
                        tcs.TrySetException(operation.ErrorCode);
                        break;
                    case AsyncStatus.Canceled:
                        tcs.SetCanceled();
                        break;
                }
            };

            return tcs.Task;
        }
    }
}
