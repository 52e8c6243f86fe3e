// Stand-in for WinRT's Windows.Foundation (not on this machine): asynchronous operations, each
// backed by a Task, with the Completed handler, status, results and error the callers read, and
// the GetAwaiter extension that lets an operation be awaited directly.
using System;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using Windows.Foundation;

namespace Windows.Foundation
{
    public enum AsyncStatus
    {
        Started = 0,
        Completed = 1,
        Canceled = 2,
        Error = 3
    }

    public delegate void AsyncOperationCompletedHandler<TResult>(IAsyncOperation<TResult> asyncInfo, AsyncStatus asyncStatus);

    public delegate void TypedEventHandler<TSender, TResult>(TSender sender, TResult args);

    /// <summary>
    /// Unlike WinRT's IAsyncOperation, this interface declares no Cancel, Close or Id.
    /// </summary>
    public interface IAsyncOperation<TResult>
    {
        /// <summary>Called once when the operation ends; at once if it has already ended.</summary>
        AsyncOperationCompletedHandler<TResult> Completed { get; set; }
        AsyncStatus Status { get; }
        Exception ErrorCode { get; }
        TResult GetResults();
    }

    /// <summary>An operation that runs as a Task.</summary>
    internal sealed class AsyncOperation<TResult> : IAsyncOperation<TResult>
    {
        private readonly object mLock = new object();
        private AsyncOperationCompletedHandler<TResult> mCompleted;
        private bool mCompletedCalled;

        public AsyncOperation(Task<TResult> task)
        {
            Task = task;
            task.ContinueWith(t => CallCompleted(), TaskContinuationOptions.ExecuteSynchronously);
        }

        public Task<TResult> Task { get; }

        public AsyncOperationCompletedHandler<TResult> Completed
        {
            get
            {
                return mCompleted;
            }
            set
            {
                lock (mLock)
                {
                    // A second assignment replaces the handler here, where WinRT allows Completed
                    // to be set only once and fails a second assignment.
                    mCompleted = value;
                }
                if (Task.IsCompleted)
                {
                    CallCompleted();
                }
            }
        }

        public AsyncStatus Status
        {
            get
            {
                if (!Task.IsCompleted)
                {
                    return AsyncStatus.Started;
                }
                if (Task.IsCanceled)
                {
                    return AsyncStatus.Canceled;
                }
                return Task.IsFaulted ? AsyncStatus.Error : AsyncStatus.Completed;
            }
        }

        public Exception ErrorCode => Task.IsFaulted ? Task.Exception.InnerException : null;

        public TResult GetResults()
        {
            switch (Status)
            {
                case AsyncStatus.Completed:
                    return Task.Result;
                case AsyncStatus.Error:
                    throw ErrorCode;
                default:
                    throw new InvalidOperationException("The operation has not completed.");
            }
        }

        private void CallCompleted()
        {
            AsyncOperationCompletedHandler<TResult> handler;
            lock (mLock)
            {
                if (mCompletedCalled || mCompleted == null)
                {
                    return;
                }
                mCompletedCalled = true;
                handler = mCompleted;
            }
            handler(this, Status);
        }
    }

    internal static class AsyncOperation
    {
        /// <summary>Runs work on the thread pool, as WinRT runs its operations.</summary>
        public static IAsyncOperation<TResult> Run<TResult>(Func<TResult> work)
        {
            return new AsyncOperation<TResult>(System.Threading.Tasks.Task.Run(work));
        }

        public static IAsyncOperation<TResult> FromTask<TResult>(Task<TResult> task)
        {
            return new AsyncOperation<TResult>(task);
        }
    }
}

namespace System
{
    public static class WindowsRuntimeAwaitExtensions
    {
        /// <summary>Lets "await operation" work: the result, the error thrown, or canceled.</summary>
        public static TaskAwaiter<TResult> GetAwaiter<TResult>(this IAsyncOperation<TResult> operation)
        {
            if (operation is AsyncOperation<TResult> own)
            {
                return own.Task.GetAwaiter();
            }
            var tcs = new TaskCompletionSource<TResult>();
            operation.Completed = (info, status) =>
            {
                if (status == AsyncStatus.Completed)
                {
                    tcs.TrySetResult(info.GetResults());
                }
                else if (status == AsyncStatus.Error)
                {
                    tcs.TrySetException(info.ErrorCode);
                }
                else
                {
                    tcs.TrySetCanceled();
                }
            };
            return tcs.Task.GetAwaiter();
        }
    }
}
