/*
 * Writes an enumeration variable for the UI as a JSON object: the shared general properties with
 * type "dropdown", followed by an "options" object listing its choices.
 */
using Cognex.DataMan.VariableTree.Interfaces;
using Newtonsoft.Json;
using static Cognex.DataMan.VariableTree.Serialization.UI.VariableTreeNodeConverterHelpers;

namespace Cognex.DataMan.VariableTree.Serialization.UI
{
    class EnumerationVariableNodeConverter : JsonConverter
    {
        public override bool CanConvert(System.Type objectType)
        {
            return typeof(IEnumerationVariable).IsAssignableFrom(objectType);
        }

        public override object ReadJson(JsonReader reader, System.Type objectType, object existingValue, JsonSerializer serializer)
        {
            return null;
        }

        public override bool CanWrite { get { return true; } }

        public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
        {
            var node = (IEnumerationVariable)value;
            writer.WriteStartObject();
            WriteGeneralVariableProperties(writer, VariableDisplayType.Dropdown, node.Name, node.Default, node.GetVariableEnabledStates(), node.GetVariableVisibleStates(), node.GetVariableValues());
            writer.WritePropertyName("options");
            writer.WriteStartObject();
            // Each option is inverted: its Value becomes the property name and its Key the
            // property value, so an entry with Key k and Value v is written as "v": k. Options
            // appear in the order Options enumerates them.
            foreach (var item in node.Options)
            {
                writer.WritePropertyName(item.Value);
                writer.WriteValue(item.Key);
            }
            writer.WriteEndObject();
            writer.WriteEndObject();
        }
    }
}
