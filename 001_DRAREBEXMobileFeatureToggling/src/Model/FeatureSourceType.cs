/*
 * Selects whether the factory builds the local or the remote source.
 */
namespace DRAREBEX.Mobile.FeatureToggling.Model
{
    public enum FeatureSourceType
    {
        Local,
        Firebase
    }
}
