/*
 * Wraps a ConcurrentDictionary keyed by Guid with add, update, lookup and remove operations. Each
 * retries a few times and then logs a warning or throws, depending on the flag given at
 * construction. Add(uid) and the missing-key paths of GetValue fall back to DefaultValue(), which
 * subclasses override. AddOrUpdate checks Contains first and then either adds or loops on a
 * compare-and-swap update.
 */
using System;
using System.Collections.Concurrent;
using System.Linq;
using log4net;

namespace RALNONO.Common.ToolClasses
{
    public class ConcurrentGuidTemplate<T>
    {
        private static readonly ILog _logger = LogManager.GetLogger(typeof(ConcurrentGuidTemplate<T>));
        private readonly ConcurrentDictionary<Guid, T> _dictionary = new ConcurrentDictionary<Guid, T>();
        /// <summary>
        /// When true, an operation that gives up throws ApplicationException after logging; when
        /// false it logs and returns.
        /// </summary>
        private readonly bool _throwExceptionOnError;

        public ConcurrentGuidTemplate(bool throwExceptionOnError = false)
        {
            _throwExceptionOnError = throwExceptionOnError;
        }

        /// <Summary>
        ///     Try to add
        ///     if by some reason it couldnt get the value, it registers the error and
        ///     continues
        /// </Summary>
        public void Add(Guid uid, T newValue)
        {
            var working = false;

            var retries = 0;


            while (!working)
            {
                working = _dictionary.TryAdd(uid, newValue);
                // retries is tested before it is incremented, so attempts with retries 0 to 4 loop
                // again, and the sixth pass (retries 5) leaves through the warning branch.
                if (retries++ > 4)
                {
                    string error = string.Format("Unable to add the value {0} to concurent list", uid);
                    _logger.Warn(error);
                    if (_throwExceptionOnError)
                        throw new ApplicationException(error);
                    break;
                }
            }
        }

        /// <Summary>
        ///     Try to add
        ///     if by some reason it couldnt get the value, it registers the error and
        ///     continues
        /// </Summary>
        public void Add(Guid uid)
        {
            var defaultValue = DefaultValue();
            Add(uid, defaultValue);
        }

        public void AddOrUpdate(Guid uid, T newValue)
        {
            if (!Contains(uid))
                Add(uid, newValue);
            else
            {
                var working = false;
                var retries = 0;
                while (!working)
                {
                    T oVal;
                    // TryUpdate replaces the value only if it still equals oVal, so a concurrent
                    // write makes it fail and the next pass rereads. If the key was removed in
                    // between, it is added instead.
                    working = _dictionary.TryGetValue(uid, out oVal)
                        ? _dictionary.TryUpdate(uid, newValue, oVal)
                        : _dictionary.TryAdd(uid, newValue);

                    if (retries++ > 4)
                    {
                        string error = string.Format("Unable to UPDATE the value {0} to concurent list", uid);
                        _logger.Warn(error);
                        if (_throwExceptionOnError)
                            throw new ApplicationException(error);
                        break;
                    }
                }
            }
        }

        public bool Any()
        {
            return _dictionary.Any();
        }

        public bool Contains(Guid uid)
        {
            return _dictionary.ContainsKey(uid);
        }

        /// <summary>
        ///     Use to Inherit
        /// </summary>
        public virtual T DefaultValue()
        {
            return default(T);
        }

        public T GetValue(Guid uid, bool okIfNotExists)
        {
            if (Contains(uid))
            {
                T ret;
                // Contains and TryGetValue are separate calls, so another thread can remove the
                // key between them. That case logs and returns DefaultValue.
                var success = _dictionary.TryGetValue(uid, out ret);
                if (!success)
                {
                    _logger.WarnFormat("The Entry {0} was just REMOVED!!!", uid);
                    return DefaultValue();
                }
                return ret;
            }
            // Missing keys return DefaultValue silently when okIfNotExists is set. Otherwise the
            // call throws, or logs and still returns the default.
            if (okIfNotExists)
            {
                return DefaultValue();
            }
            if (_throwExceptionOnError)
            {
                throw new ApplicationException("UNABLE TO GET VALUE " + uid);
            }
            _logger.WarnFormat("Unable to Get Value [{0}]", uid);
            return DefaultValue();
        }

        public void Remove(Guid uid)
        {
            var working = false;
            var retries = 0;
            while (!working)
            {
                T removedObj;
                // TryRemove returns false for an absent key, so removing a missing uid runs all
                // the retries and ends in the warning or throw.
                working = _dictionary.TryRemove(uid, out removedObj);
                if (retries++ > 4)
                {
                    string error = string.Format("Unable to remove the value {0} to concurrent list", uid);

                    _logger.Warn(error);
                    if (_throwExceptionOnError)
                        throw new ApplicationException(error);
                    break;
                }
            }
        }
    }
}
