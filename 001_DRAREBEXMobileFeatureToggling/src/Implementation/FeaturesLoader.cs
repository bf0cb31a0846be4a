/*
 * Prepares the remote configuration service at startup: it is always initialized, and a
 * fetch-and-activate follows only when the device reports internet access.
 */
using System.Threading.Tasks;
using DRAREBEX.Mobile.FeatureToggling.Interfaces;
using Xamarin.Essentials;

namespace DRAREBEX.Mobile.FeatureToggling.Implementation
{
    public class FeaturesLoader
    {
        private readonly IRemoteConfigService _RemoteConfigService;

        public FeaturesLoader(IRemoteConfigService remoteConfigService)
        {
            _RemoteConfigService = remoteConfigService;
        }

        public async Task LoadFeaturesAsync()
        {
            await _RemoteConfigService.Initialize();
            if (IsInternet())
            {
                await _RemoteConfigService.FetchAndActivateAsync();
            }
        }

        private bool IsInternet()
        {
            var current = Connectivity.NetworkAccess;
            // Constrained internet counts as online, so a fetch is still attempted; no access,
            // local-only or unknown access skips it.
            return current == NetworkAccess.Internet || current == NetworkAccess.ConstrainedInternet;
        }
    }
}
