/*
 * Builds a feature source for a source type, handing the local one the config reader and the
 * remote one the remote configuration service it was constructed with.
 */
using System;
using DRAREBEX.Mobile.FeatureToggling.Interfaces;
using DRAREBEX.Mobile.FeatureToggling.Model;

namespace DRAREBEX.Mobile.FeatureToggling.Implementation
{
    public class FeaturesSourceFactory : IFeaturesSourceFactory
    {
        private readonly ILocalFeatureConfigReader _configReader;
        private readonly IRemoteConfigService _remoteConfigService;

        public FeaturesSourceFactory(ILocalFeatureConfigReader configReader, IRemoteConfigService remoteConfigService)
        {
            _configReader = configReader;
            _remoteConfigService = remoteConfigService;
        }

        public TFeatureSource CreateFeatureSource<TFeatureSource>(FeatureSourceType featureSourceType)
            where TFeatureSource : class, IFeaturesSource
        {
            switch (featureSourceType)
            {
                case FeatureSourceType.Local:
                    // The as cast yields null instead of throwing when the built source does not
                    // implement the requested type.
                    return new LocalFeatureSource(_configReader) as TFeatureSource;
                case FeatureSourceType.Firebase:
                    return new RemoteFeatureSource(_remoteConfigService) as TFeatureSource;
                default:
                    // Any value outside Local and Firebase, such as a cast integer, throws.
                    throw new ArgumentOutOfRangeException(nameof(featureSourceType), featureSourceType, null);
            }
        }
    }
}
