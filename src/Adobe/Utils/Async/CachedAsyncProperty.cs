using System;
using System.Threading;
using System.Threading.Tasks;

namespace Adobe.Utils.Async
{
    /// <summary>
    /// Adds storage to AsyncValue: the stored value serves as the default until the initializer
    /// finishes, and each result the initializer produces is written back to storage.
    /// </summary>
    class CachedAsyncProperty<T>
    {
        public CachedAsyncProperty(Func<CancellationToken, Task<T>> initializer,
                                   Func<T> storageGetter,
                                   Action<T> storageSetter)
        {
            mInitializer = initializer;
            mStorageGetter = storageGetter;
            mStorageSetter = storageSetter;
        }

        /// <summary>
        /// WARNING: It's bad idea to use it in concurrence with
        /// GetValueFromInitializerAsync or GetValueAsync, because will
        /// short-circuit them to use the cache... In that case they will
        /// return Value's cached value and block the initializer
        /// </summary>
        /// <value>The value.</value>
        public T Value
        {
            get
            {
                return AsyncValue.Value;
            }
        }

        /// <summary>
        /// Gets the value from the storage getter extension point, if it's
        /// the first call the extension point is called to get the value from
        /// the storage, if it's not the first call the second call is ignored.
        /// </summary>
        /// <returns>The value async.</returns>
        public async Task<T> GetValueAsync(CancellationToken cancellationToken)
        {
            var value = this.Value;
            // Falls through to the initializer only while the cached or stored value is null; for
            // a value type T this null check is never true.
            if (value != null)
            {
                return value;
            }
            return await GetValueFromInitializerAsync(cancellationToken);
        }

        /// <summary>
        /// Gets the value from the initializer extension point, if it's the
        /// first HasValue value call is ignored
        /// </summary>
        /// <returns>The value async.</returns>
        public async Task<T> GetValueFromInitializerOnceAsync(CancellationToken cancellationToken)
        {
            // Once a successful result is cached, it is returned without running the initializer
            // again.
            if (this.AsyncValue.HasValue)
            {
                return this.AsyncValue.Value;
            }
            return await this.AsyncValue.GetValueAsync(cancellationToken);
        }

        /// <summary>
        /// Gets the value from the initializer extension point.
        /// Initializes the async value value to do it only once
        /// </summary>
        /// <returns>The value from from initializer async.</returns>
        public Task<T> GetValueFromInitializerAsync(CancellationToken cancellationToken)
        {
            return this.AsyncValue.GetValueAsync(cancellationToken);
        }

        private AsyncValue<T> AsyncValue
        {
            get
            {
                if (mAsyncValue == null)
                {
                    // The storage getter is called only once, on first access, and becomes the
                    // default value.
                    var storageValue = mStorageGetter();
                    mAsyncValue = new AsyncValue<T>(_GetValueFromInitializerAsync, storageValue);
                }
                return mAsyncValue;
            }
        }

        private async Task<T> _GetValueFromInitializerAsync(CancellationToken cancellationToken)
        {
            var value = await mInitializer(cancellationToken);
            // Storage is written only on success; if the initializer throws, the old stored value
            // stays.
            mStorageSetter(value);
            return value;
        }

        private readonly Func<CancellationToken, Task<T>> mInitializer;
        private readonly Func<T> mStorageGetter;
        private readonly Action<T> mStorageSetter;
        private AsyncValue<T> mAsyncValue;
    }
}
