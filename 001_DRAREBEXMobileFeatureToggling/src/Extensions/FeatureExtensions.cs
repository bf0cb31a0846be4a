/*
 * Turns a feature whose value is a sequence of key/value pairs into a dictionary; a duplicate key
 * makes ToDictionary throw.
 */
using System.Collections.Generic;
using System.Linq;
using DRAREBEX.Mobile.FeatureToggling.Interfaces;

namespace DRAREBEX.Mobile.FeatureToggling.Extensions
{
    public static class FeatureExtensions
    {
        public static Dictionary<TKey, TVal> ToDictionary<TKey, TVal>(
            this IFeature<IEnumerable<KeyValuePair<TKey, TVal>>> value)
        {
            return value.Value.ToDictionary(x => x.Key, x => x.Value);
        }
    }
}
