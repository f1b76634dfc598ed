/*
 * Writes a fixed-point number variable for the UI as a JSON object: the shared general properties
 * with type "number", a range validator, and the step and decimals settings.
 */
using Cognex.DataMan.VariableTree.Interfaces;
using Newtonsoft.Json;
using System.Collections.Generic;
using static Cognex.DataMan.VariableTree.Serialization.UI.VariableTreeNodeConverterHelpers;


namespace Cognex.DataMan.VariableTree.Serialization.UI
{
    class FixedPointNumberVariableNodeConverter : JsonConverter
    {
        /// <summary>
        /// Checks whether the type is supported by this converter.
        /// <param name="objectType">The type to check</param>
        /// </summary>
        public override bool CanConvert(System.Type objectType)
        {
            return typeof(IFixedPointNumberVariable).IsAssignableFrom(objectType);
        }

        public override object ReadJson(JsonReader reader, System.Type objectType, object existingValue, JsonSerializer serializer)
        {
            return null;
        }

        public override bool CanWrite { get { return true; } }

        public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
        {
            var node = (IFixedPointNumberVariable)value;
            writer.WriteStartObject();
            // Shares the "number" display type with integer variables; the extra "decimals" key
            // below is what sets these nodes apart in the output.
            WriteGeneralVariableProperties(writer, VariableDisplayType.Number, node.Name, node.Default, node.GetVariableEnabledStates(), node.GetVariableVisibleStates(), node.GetVariableValues());
            // Min and max become string values in the validators object, since the helper writes
            // each parameter with ToString.
            var validatorParameters = new Dictionary<string, object> { { "min", node.Min }, { "max", node.Max } };
            WriteValidators(writer, VariableValidatorType.Range, validatorParameters);
            // Unlike the validator bounds, Step and Decimals go straight to WriteValue, so they
            // keep their own JSON type instead of becoming strings.
            writer.WritePropertyName("step");
            writer.WriteValue(node.Step);
            writer.WritePropertyName("decimals");
            writer.WriteValue(node.Decimals);
            writer.WriteEndObject();
        }
    }
}
