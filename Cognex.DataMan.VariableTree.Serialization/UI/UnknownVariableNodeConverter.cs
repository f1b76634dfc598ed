using Cognex.DataMan.VariableTree.Interfaces;
using Newtonsoft.Json;

namespace Cognex.DataMan.VariableTree.Serialization.UI
{

    /// <summary>
    /// Since the variable tree might contain nodes not displayed in the ui, this converter will just do nothing when serializing and deserializing.
    /// </summary>
    class UnknownVariableNodeConverter : JsonConverter
    {
        /// <summary>
        /// Accepts every type, so it must stay last in the converter list; the serializer uses the
        /// first converter that matches.
        /// </summary>
        public override bool CanConvert(System.Type objectType)
        {
            return true;
        }

        public override object ReadJson(JsonReader reader, System.Type objectType, object existingValue, JsonSerializer serializer)
        {
            return null;
        }

        public override bool CanWrite { get { return true; } }

        public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
        {
            // Writes nothing, not even null; the group converter writes no key for such a
            // variable.
        }
    }
}
