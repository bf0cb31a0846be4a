/*
 * Supplies the raw local feature configuration as one string.
 */
using System.Threading.Tasks;

namespace DRAREBEX.Mobile.FeatureToggling.Interfaces
{
    public interface ILocalFeatureConfigReader
    {
        Task<string> ReadLocalConfig();
    }
}
