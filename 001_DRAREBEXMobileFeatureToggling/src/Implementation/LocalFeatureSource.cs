using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using DRAREBEX.Mobile.FeatureToggling.Interfaces;
using DRAREBEX.Mobile.FeatureToggling.Model;

namespace DRAREBEX.Mobile.FeatureToggling.Implementation
{
    public class LocalFeatureSource : IFeaturesSource
    {
        private readonly ILocalFeatureConfigReader _LocalFeatureConfigReader;

        public LocalFeatureSource(ILocalFeatureConfigReader localFeatureConfigReader)
        {
            _LocalFeatureConfigReader = localFeatureConfigReader;
        }

        /// <summary>
        /// Rereads and reparses the whole JSON on every call; a missing key, bad cast or failed
        /// parse yields null so the caller can fall back.
        /// </summary>
        public async Task<IFeature<T>> GetFeatureAsync<T>(FeatureToggleKey<T> featureKey)
        {
            var json = await _LocalFeatureConfigReader.ReadLocalConfig();
            // An empty config string deserializes to null, so the lookup below throws and the
            // method returns null.
            var features = JsonConvert.DeserializeObject<Dictionary<string, object>>(json);
            try
            {
                return new Feature<T>(ParseFeatureValue<T>(features[featureKey.Key]));
            }
            catch (Exception)
            {
                return null;
            }
        }

        private T ParseFeatureValue<T>(object obj)
        {
            // A JSON object read as a list of key/value pairs goes through a dictionary of them.
            if (obj is JObject && typeof(T).IsGenericType && typeof(T).GetGenericTypeDefinition() == typeof(IEnumerable<>))
            {
                return (T)(obj as JObject).ToObject(typeof(Dictionary<,>).MakeGenericType(typeof(T).GetGenericArguments()[0].GetGenericArguments()));
            }
            // Objects and arrays arrive as JToken and convert through Json.NET to T.
            if (obj is JToken)
            {
                return (obj as JToken).ToObject<T>();
            }
            // Enum settings stored as strings parse by name, for example "Blue" to a Color enum.
            if (typeof(T).IsEnum && Enum.TryParse(typeof(T), obj.ToString(), out var enumVal))
            {
                return (T)enumVal;
            }
            // Primitive JSON values are boxed as long, double, bool or string, so they convert
            // through Json.NET too, for example 10 read as double or int.
            return new JValue(obj).ToObject<T>();
        }
    }
}
