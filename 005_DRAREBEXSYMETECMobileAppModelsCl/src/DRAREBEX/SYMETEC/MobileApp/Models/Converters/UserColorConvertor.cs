using Newtonsoft.Json;
using DRAREBEX.SYMETEC.MobileApp.Models.Classes;
using System;

namespace DRAREBEX.SYMETEC.MobileApp.Models.Converters
{
    /// <summary>
    /// Writes a UserColor as its string form and reads it back from an integer id.
    /// </summary>
    public class UserColorConvertor: JsonConverter<UserColor>
    {
        public UserColorConvertor()
        {

        }

        public override void WriteJson(JsonWriter writer, UserColor value, JsonSerializer serializer)
        {
            // The value is written through ToString, so the output has whatever form UserColor
            // gives it.
            writer.WriteValue(value.ToString());
        }

        public override UserColor ReadJson(JsonReader reader, Type objectType, UserColor existingValue, bool hasExistingValue, JsonSerializer serializer)
        {
            // The token value is converted to int. A value that cannot be converted throws here.
            var id = Convert.ToInt32(reader.Value);
            return new UserColor(id);
        }
    }
}
