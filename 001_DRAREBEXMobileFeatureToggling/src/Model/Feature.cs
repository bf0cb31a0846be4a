using System;
using DRAREBEX.Mobile.FeatureToggling.Interfaces;

namespace DRAREBEX.Mobile.FeatureToggling.Model
{
    public partial class Feature<T> : IFeature<T>
    {
        public Feature(T val)
        {
            Value = val;
        }
        /// <summary>
        /// Immutable once built; the value is fixed for the life of the instance.
        /// </summary>
        public T Value { get; }

        /// <summary>
        /// Hands the feature's value to the given action.
        /// </summary>
        public void OnFeature(Action<T> onFeature)
        {
            onFeature(Value);
        }
    }
}
