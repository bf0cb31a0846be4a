/*
 * Reads a feature's value from the remote configuration service by key and wraps it, or gives null
 * when absent.
 */
using System;
using System.Threading.Tasks;
using DRAREBEX.Mobile.FeatureToggling.Interfaces;
using DRAREBEX.Mobile.FeatureToggling.Model;

namespace DRAREBEX.Mobile.FeatureToggling.Implementation
{
    public class RemoteFeatureSource : IFeaturesSource
    {
        private readonly IRemoteConfigService _RemoteConfigService;

        public RemoteFeatureSource(IRemoteConfigService remoteConfigService)
        {
            _RemoteConfigService = remoteConfigService;
        }

        public async Task<IFeature<T>> GetFeatureAsync<T>(FeatureToggleKey<T> featureKey)
        {
            try
            {
                var value = await _RemoteConfigService.GetAsync<T>(featureKey.Key);
                // A non-nullable value type never compares equal to null here.
                return value != null
                    ? new Feature<T>(value)
                    : null;
            }
            catch (Exception)
            {
                // Exceptions become null, letting the registry fall back to the local source.
                return null;
            }
        }
    }
}
