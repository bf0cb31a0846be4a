/*
 * Reads the local feature configuration as text from a resource embedded in the given assembly,
 * synchronously, returning an already completed task.
 */
using System.IO;
using System.Reflection;
using System.Threading.Tasks;
using DRAREBEX.Mobile.FeatureToggling.Interfaces;

namespace DRAREBEX.Mobile.FeatureToggling.Implementation
{
    public class ResourceFileFeatureConfigReader : ILocalFeatureConfigReader
    {
        private readonly Assembly _ResourceOwnerAssembly;
        private readonly string _ResourceAssemblyPath;
        public ResourceFileFeatureConfigReader(Assembly resourceOwnerAssembly,
            string resourceAssemblyPath)
        {
            _ResourceOwnerAssembly = resourceOwnerAssembly;
            _ResourceAssemblyPath = resourceAssemblyPath;
        }

        public Task<string> ReadLocalConfig()
        {
            using (var stream = _ResourceOwnerAssembly.GetManifestResourceStream(_ResourceAssemblyPath))
            {
                // A missing resource name gives a null stream, which is reported as an empty
                // string instead of an error.
                if (stream == null)
                {
                    return Task.FromResult(string.Empty);
                }
                using (var sr = new StreamReader(stream))
                {
                    // The reader and stream are disposed once the whole text is read into memory.
                    return Task.FromResult(sr.ReadToEnd());
                }
            }
        }
    }
}
