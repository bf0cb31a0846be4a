/*
 * A single origin of feature values, looked up by a typed key.
 */
using System.Threading.Tasks;
using DRAREBEX.Mobile.FeatureToggling.Model;

namespace DRAREBEX.Mobile.FeatureToggling.Interfaces
{
    public interface IFeaturesSource
    {
        Task<IFeature<T>> GetFeatureAsync<T>(FeatureToggleKey<T> featureKey);
    }
}
