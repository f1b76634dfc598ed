using Cognex.DataMan.VariableTree.Interfaces;
using Newtonsoft.Json;
using System.Collections.Generic;
using static Cognex.DataMan.VariableTree.Serialization.UI.VariableTreeNodeConverterHelpers;

namespace Cognex.DataMan.VariableTree.Serialization.UI
{
    /// <summary>
    /// Writes a text setting as a textbox entry whose validator limits its length.
    /// </summary>
    class TextVariableNodeConverter : JsonConverter
    {
        public override bool CanConvert(System.Type objectType)
        {
            return typeof(ITextVariable).IsAssignableFrom(objectType);
        }

        public override object ReadJson(JsonReader reader, System.Type objectType, object existingValue, JsonSerializer serializer)
        {
            return null;
        }

        public override bool CanWrite { get { return true; } }

        /// <summary>
        /// Write the properties of a node representing a ITextVariable as json to the given writer.
        /// </summary>
        /// <param name="writer">The writer to use for serialization</param>
        /// <param name="value">The node to serialize</param>
        /// <param name="serializer">The serializer to use</param>
        public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
        {
            var node = (ITextVariable)value;
            writer.WriteStartObject();
            WriteGeneralVariableProperties(writer, VariableDisplayType.TextBox, node.Name, node.Default, node.GetVariableEnabledStates(), node.GetVariableVisibleStates(), node.GetVariableValues());
            // Length is emitted under the key maxLength and written as a string, for example 32
            // becomes "32".
            var validatorParameters = new Dictionary<string, object> { { "maxLength", node.Length } };
            WriteValidators(writer, VariableValidatorType.TextLength, validatorParameters);
            writer.WriteEndObject();
        }
    }
}
