/*
 * Checks that FeaturesRegistry, built over a source factory that combines a bundled JSON resource
 * reader with a remote config service, answers each key from the remote values when they hold it
 * and otherwise from the local file. The nested RemoteConfig holds the remote values in a
 * dictionary. Clearing that dictionary halfway makes every remote read throw, so only the local
 * defaults can answer. A key absent from both sources must come back as null.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using DRAREBEX.Mobile.FeatureToggling.Extensions;
using DRAREBEX.Mobile.FeatureToggling.Implementation;
using DRAREBEX.Mobile.FeatureToggling.Interfaces;
using DRAREBEX.Mobile.FeatureToggling.Model;
using Newtonsoft.Json;
using Xunit;

namespace DRAREBEX.SYMETEC.MobileApp.Tests
{
    public class FeatureTogglingTests
    {
        /// <summary>
        /// Remote values as JSON strings by key; a key it does not hold throws, as an unreadable
        /// remote value does.
        /// </summary>
        private class RemoteConfig : IRemoteConfigService
        {
            /// <summary>
            /// Values are JSON text, so "false" deserialises to a bool and "25.5" to a double for
            /// the requested type.
            /// </summary>
            public Dictionary<string, string> Values = new Dictionary<string, string>();
            public Task Initialize() => Task.CompletedTask;
            public Task FetchAndActivateAsync() => Task.CompletedTask;
            /// <summary>
            /// The dictionary indexer throws KeyNotFoundException for a missing key, which is how
            /// an unreadable remote value is represented here.
            /// </summary>
            public Task<TInput> GetAsync<TInput>(string key) => Task.FromResult(JsonConvert.DeserializeObject<TInput>(Values[key]));
        }

        [Fact]
        public async Task Registry_AnswersRemoteFirstElseLocal_ForEveryValueForm()
        {
            var remote = new RemoteConfig();
            remote.Values["show_packshot"] = "false";
            remote.Values["find_painter_radius"] = "25.5";
            // The resource name must match the embedded JSON's full manifest name, or the reader
            // finds no local values.
            var reader = new ResourceFileFeatureConfigReader(GetType().Assembly, "DRAREBEX.SYMETEC.MobileApp.Tests.TestData.FeatureDefaults.json");
            var registry = new FeaturesRegistry(new FeaturesSourceFactory(reader, remote));

            // Remote first.
            Assert.False((await registry.GetFeatureAsync(new FeatureToggleKey<bool>("show_packshot"))).Value);
            Assert.Equal(25.5, (await registry.GetFeatureAsync(new FeatureToggleKey<double>("find_painter_radius"))).Value);

            // Else the bundled local values, in each form the app reads.
            remote.Values.Clear();
            Assert.True((await registry.GetFeatureAsync(new FeatureToggleKey<bool>("show_header_banner"))).Value);
            Assert.Equal(10.0, (await registry.GetFeatureAsync(new FeatureToggleKey<double>("find_painter_radius"))).Value);
            Assert.Equal(3, (await registry.GetFeatureAsync(new FeatureToggleKey<int>("max_palette_colors"))).Value);
            // The list of name and price pairs is turned into a dictionary so single products can
            // be read by key.
            var prices = (await registry.GetFeatureAsync(new FeatureToggleKey<IEnumerable<KeyValuePair<string, double>>>("product_prices"))).ToDictionary();
            Assert.Equal(4.99, prices["wet"]);
            Assert.Equal(1.0, prices["color_swatch"]);

            // Neither source holds the key.
            Assert.Null(await registry.GetFeatureAsync(new FeatureToggleKey<bool>("no_such_feature")));
        }
    }
}
