/*
 * Writes a boolean variable for the UI as one JSON object holding only the shared general
 * properties, with the display type written as "checkbox".
 */
using Cognex.DataMan.VariableTree.Interfaces;
using Newtonsoft.Json;
using static Cognex.DataMan.VariableTree.Serialization.UI.VariableTreeNodeConverterHelpers;

namespace Cognex.DataMan.VariableTree.Serialization.UI
{
    class BooleanVariableNodeConverter : JsonConverter
    {
        public override bool CanConvert(System.Type objectType)
        {
            return typeof(IBooleanVariable).IsAssignableFrom(objectType);
        }

        public override object ReadJson(JsonReader reader, System.Type objectType, object existingValue, JsonSerializer serializer)
        {
            return null;
        }

        public override bool CanWrite { get { return true; } }

        public override void WriteJson(JsonWriter writer, object nodeObject, JsonSerializer serializer)
        {
            var node = (IBooleanVariable)nodeObject;
            writer.WriteStartObject();
            // Enabled, visible and value each come from the node's state lists; a list of exactly
            // one element is written as a bare value, any other length as an array.
            WriteGeneralVariableProperties(writer, VariableDisplayType.Checkbox, node.Name, node.Default, node.GetVariableEnabledStates(), node.GetVariableVisibleStates(), node.GetVariableValues());
            writer.WriteEndObject();
        }
    }
}
