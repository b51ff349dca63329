/*
 * Collects disposables from any thread and disposes all of them when Clear is called.
 */
using System;
using System.Collections.Concurrent;
using System.Linq;

namespace RALNONO.Common.Helpers
{
    public class DisposableBag
    {
        private readonly ConcurrentBag<IDisposable> _disposables = new ConcurrentBag<IDisposable>();

        public void Add(IDisposable disp)
        {
            _disposables.Add(disp);
        }

        public void Clear()
        {
            // The count is taken once, so items that other threads add during the loop may stay in
            // the bag. A failed TryTake leaves item null, which the null check skips.
            var count = _disposables.Count();
            for (var i = 0; i < count; i++)
            {
                _disposables.TryTake(out var item);
                item?.Dispose();
            }
        }
    }
}
