/*
 * A resolved feature value, readable directly or passed to a callback.
 */
using System;

namespace DRAREBEX.Mobile.FeatureToggling.Interfaces
{
    public interface IFeature<out T>
    {
        T Value { get; }
        void OnFeature(Action<T> onFeature);
    }
}
