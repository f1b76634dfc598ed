/*
 * Writes an integer variable for the UI as a JSON object: the shared general properties with type
 * "number", a range validator with min and max, and a step key.
 */
using Cognex.DataMan.VariableTree.Interfaces;
using Newtonsoft.Json;
using System.Collections.Generic;
using static Cognex.DataMan.VariableTree.Serialization.UI.VariableTreeNodeConverterHelpers;

namespace Cognex.DataMan.VariableTree.Serialization.UI
{
    class IntegerVariableNodeConverter : JsonConverter
    {
        /// <summary>
        /// Checks whether the type is supported by this converter.
        /// <param name="objectType">The type to check</param>
        /// </summary>
        public override bool CanConvert(System.Type objectType)
        {
            return typeof(IIntegerVariable).IsAssignableFrom(objectType);
        }

        public override object ReadJson(JsonReader reader, System.Type objectType, object existingValue, JsonSerializer serializer)
        {
            return null;
        }

        public override bool CanWrite { get { return true; } }

        public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
        {
            var node = (IIntegerVariable)value;
            writer.WriteStartObject();
            WriteGeneralVariableProperties(writer, VariableDisplayType.Number, node.Name, node.Default, node.GetVariableEnabledStates(), node.GetVariableVisibleStates(), node.GetVariableValues());
            // Written through WriteValidators as "validators": {"type": "range", "min": ...,
            // "max": ...}, where both bounds become strings by ToString.
            var validatorParameters = new Dictionary<string, object> { { "min", node.Min }, { "max", node.Max } };
            WriteValidators(writer, VariableValidatorType.Range, validatorParameters);
            // Step is passed to WriteValue directly, so it is not turned into a string like the
            // bounds; no decimals key is written, unlike the fixed-point converter.
            writer.WritePropertyName("step");
            writer.WriteValue(node.Step);
            writer.WriteEndObject();
        }
    }
}
