/*
 * Answers feature lookups by asking the remote source first and falling back to the local source,
 * both built once by the factory at construction.
 */
using System.Threading.Tasks;
using DRAREBEX.Mobile.FeatureToggling.Interfaces;
using DRAREBEX.Mobile.FeatureToggling.Model;

namespace DRAREBEX.Mobile.FeatureToggling.Implementation
{
    public class FeaturesRegistry : IFeaturesRegistry
    {
        private readonly IFeaturesSource _LocalFeatureSource;
        private readonly IFeaturesSource _RemoteFeatureSource;

        public FeaturesRegistry(FeaturesSourceFactory featuresSourceFactory)
        {
            _LocalFeatureSource = featuresSourceFactory.CreateFeatureSource<IFeaturesSource>(FeatureSourceType.Local);
            _RemoteFeatureSource = featuresSourceFactory.CreateFeatureSource<IFeaturesSource>(FeatureSourceType.Firebase);
        }

        public async Task<IFeature<T>> GetFeatureAsync<T>(FeatureToggleKey<T> featureKey)
        {
            var remoteFeature = await _RemoteFeatureSource.GetFeatureAsync(featureKey);
            // A null remote result, which the remote source also returns on errors, sends the same
            // key to the local source.
            return remoteFeature ?? await _LocalFeatureSource.GetFeatureAsync(featureKey);
        }
    }
}
