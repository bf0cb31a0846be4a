/*
 * Creates the feature source for a given source type, cast to the requested source interface.
 */
using DRAREBEX.Mobile.FeatureToggling.Model;

namespace DRAREBEX.Mobile.FeatureToggling.Interfaces
{
    public interface IFeaturesSourceFactory
    {
        TFeatureSource CreateFeatureSource<TFeatureSource>(FeatureSourceType featureSourceType)
            where TFeatureSource : class, IFeaturesSource;
    }
}
