/*
 * Writes a coordinate pair variable for the UI as a JSON object: the shared general properties
 * with type "roieditor", then a validators object carrying the bounds of both points.
 */
using Cognex.DataMan.VariableTree.Interfaces;
using Newtonsoft.Json;
using System.Collections.Generic;
using static Cognex.DataMan.VariableTree.Serialization.UI.VariableTreeNodeConverterHelpers;

namespace Cognex.DataMan.VariableTree.Serialization.UI
{
    class CoordinatePairVariableNodeConverter : JsonConverter
    {
        public override bool CanConvert(System.Type objectType)
        {
            return typeof(ICoordinatePairVariable).IsAssignableFrom(objectType);
        }

        public override object ReadJson(JsonReader reader, System.Type objectType, object existingValue, JsonSerializer serializer)
        {
            return null;
        }

        public override bool CanWrite { get { return true; } }

        public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
        {
            var node = (ICoordinatePairVariable)value;
            writer.WriteStartObject();
            WriteGeneralVariableProperties(writer, VariableDisplayType.RoiEditor, node.Name, node.Default, node.GetVariableEnabledStates(), node.GetVariableVisibleStates(), node.GetVariableValues());
            // Eight bounds, a min and max for X and Y of each point; the helper writes each with
            // ToString, so they reach the JSON as strings, e.g. a MinX1 of 0 becomes "minX1": "0".
            var validatorParameters = new Dictionary<string, object> { { "minX1", node.MinX1 }, { "minY1", node.MinY1 }, { "maxX1", node.MaxX1 }, { "maxY1", node.MaxY1 }, { "minX2", node.MinX2 }, { "minY2", node.MinY2 }, { "maxX2", node.MaxX2 }, { "maxY2", node.MaxY2 } };
            // Adds "type": "coordinatepairrange" inside the validators object ahead of the bounds.
            WriteValidators(writer, VariableValidatorType.CoordinatePairRange, validatorParameters);
            writer.WriteEndObject();
        }
    }
}
