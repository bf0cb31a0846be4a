/*
 * Remote configuration client that is initialized, fetches and activates values, and reads them by
 * key.
 */
using System.Threading.Tasks;

namespace DRAREBEX.Mobile.FeatureToggling.Interfaces
{
    public interface IRemoteConfigService
    {
        Task Initialize();
        Task FetchAndActivateAsync();
        Task<TInput> GetAsync<TInput>(string key);
    }
}
