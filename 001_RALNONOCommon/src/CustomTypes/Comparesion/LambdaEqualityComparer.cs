using System;
using System.Collections.Generic;
using System.Linq;

namespace RALNONO.Common.CustomTypes.Comparesion;

/// <summary>
/// Define equals comparer
/// </summary>
/// <typeparam name="T">Type for comparation</typeparam>
public class LambdaEqualityComparer<T> : IEqualityComparer<T>

{

    #region Fields

    /// <summary>
    /// Comparer
    /// </summary>
    private readonly Func<T, T, bool> _comparer;

    /// <summary>
    /// Key data extractor
    /// </summary>
    private readonly Func<T, object> _keyExtractor;

    #endregion

    #region Constructors

    /// <summary>
    /// Init new comaprer
    /// </summary>
    public LambdaEqualityComparer(Func<T, object> keyExtractor) : this(keyExtractor, null)
    {
    }

    /// <summary>
    /// Init new comaprer
    /// </summary>
    public LambdaEqualityComparer(Func<T, T, bool> comparer) : this(null, comparer)
    {
    }

    /// <summary>
    /// Init new comaprer
    /// </summary>
    public LambdaEqualityComparer(Func<T, object> keyExtractor, Func<T, T, bool> comparer)
    {
        // At least one of the two delegates must be non-null; with both null, Equals and
        // GetHashCode throw on the key extractor.
        _comparer     = comparer;
        _keyExtractor = keyExtractor;
    }

    #endregion

    #region Public members

    /// <summary>
    /// Compare two T objects for matching
    /// </summary>
    public bool Equals(T x, T y)
    {
        // A supplied comparer takes precedence over the key extractor in Equals, but GetHashCode
        // still uses the key extractor, so the two must agree on which items count as equal.
        if (_comparer != null)
        {
            return _comparer(x, y);
        }

        var key = _keyExtractor(x);

        // Keys that are sequences of reference-type items are compared element by element in order
        // rather than by reference.
        if (key is IEnumerable<object>)
        {
            return (key as IEnumerable<object>).SequenceEqual((IEnumerable<object>)_keyExtractor(y));
        }

        return key.Equals(_keyExtractor(y));
    }

    /// <summary>
    /// Return hash for T object
    /// </summary>
    //Note that you could also receive a null reference for the obj parameter, therefore you might also need to configure for that scenario as well (something this implementation lacks).
    //MSDN says: "Your implementation must return the same hash code for two objects for which your Equals method returns true."
    public int GetHashCode(T obj)
    {
        // With only a comparer, the hash comes from the lower-cased ToString, so items the
        // comparer calls equal must also print the same text, ignoring case.
        if (_keyExtractor == null)
        {
            return obj.ToString().ToLower().GetHashCode();
        }

        var key = _keyExtractor(obj);

        if (key is IEnumerable<object>)
        {
            // The element hashes are combined with XOR, so the same elements in any order give the
            // same hash. An empty sequence hashes to zero.
            return (key as IEnumerable<object>).Aggregate(0, (x, y) => x ^ y.GetHashCode());
        }

        return key.GetHashCode();
    }

    #endregion

}
