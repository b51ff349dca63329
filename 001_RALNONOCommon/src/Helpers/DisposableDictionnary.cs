/*
 * Keeps disposables under Guid keys so each one can be disposed and removed by key, or all of them
 * at once through Clear. Release logs an error when the key is missing, ReleaseIfExists stays
 * silent, and ReleaseIfNotEmptyUid ignores Guid.Empty and logs other missing keys.
 */
using System;
using System.Collections.Concurrent;
using log4net;

namespace RALNONO.Common.Helpers
{
    public class DisposableDictionnary
    {
        private readonly ConcurrentDictionary<Guid, IDisposable> _disposables = new ConcurrentDictionary<Guid, IDisposable>();
        private static readonly ILog _logger = LogManager.GetLogger(typeof(DisposableDictionnary));

        public void Add(Guid uid, IDisposable disp)
        {
            // A duplicate key disposes and removes the earlier object first, so the new object
            // replaces it rather than being rejected.
            if (_disposables.ContainsKey(uid))
            {
                _logger.ErrorFormat("Attempt to add twice the same Key [{0}], {1}", uid, Environment.StackTrace);
                Release(uid);
            }
            // Can still fail if another thread adds the same key between the removal above and
            // this call. In that case the new object is not stored.
            if (!_disposables.TryAdd(uid, disp))
            {
                _logger.WarnFormat("Error add disposable to dictionary - {0}", Environment.StackTrace);
            }
        }

        public void Clear()
        {
            // Disposes every value before emptying the dictionary. An exception from one Dispose
            // stops the loop and leaves the dictionary as it was.
            foreach (var item in _disposables)
            {
                item.Value.Dispose();
            }
            _disposables.Clear();
        }

        public void Release(Guid uid)
        {
            if (_disposables.ContainsKey(uid))
            {
                // Disposal comes before removal, so the entry stays in the dictionary while its
                // Dispose runs.
                _disposables[uid].Dispose();
                if (!_disposables.TryRemove(uid, out var disp))
                {
                    _logger.Warn("Error remove disposable from collection");
                }
            }
            else
            {
                _logger.ErrorFormat("Disposable object with key <{0}> NOT FOUND in dictionnary - {1}", uid, Environment.StackTrace);
            }
        }

        public void ReleaseIfExists(Guid uid)
        {
            if (_disposables.ContainsKey(uid))
            {
                _disposables[uid].Dispose();
                if (!_disposables.TryRemove(uid, out var disp))
                {
                    _logger.Warn("Error remove disposable from collection");
                }
            }
        }

        public void ReleaseIfNotEmptyUid(Guid uid)
        {
            if (uid == Guid.Empty)
            {
                //do nothing, because no disposable are in collection actually
            }
            else if (_disposables.ContainsKey(uid))
            {
                _disposables[uid].Dispose();
                if (!_disposables.TryRemove(uid, out var disp))
                {
                    _logger.Warn("Error remove disposable from collection");
                }
            }
            else
            {
                _logger.ErrorFormat("Disposable object with key <{0}> NOT FOUND in dictionnary", uid.ToString());
            }
        }

    }
}
