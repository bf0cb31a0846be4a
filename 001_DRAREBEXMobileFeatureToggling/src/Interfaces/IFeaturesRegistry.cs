/*
 * Entry point for looking up a feature's typed value by its key.
 */
using System.Threading.Tasks;
using DRAREBEX.Mobile.FeatureToggling.Model;

namespace DRAREBEX.Mobile.FeatureToggling.Interfaces
{
    public interface IFeaturesRegistry
    {
        Task<IFeature<T>> GetFeatureAsync<T>(FeatureToggleKey<T> featureKey);
    }
}
