/*
 * Names a feature by string key, with T fixing its value type.
 */
namespace DRAREBEX.Mobile.FeatureToggling.Model
{
    public readonly struct FeatureToggleKey<T>
    {
        public FeatureToggleKey(string key)
        {
            Key = key;
        }
        public string Key { get; }
    }
}
