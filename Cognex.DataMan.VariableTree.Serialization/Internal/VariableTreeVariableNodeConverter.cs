using System;
using Cognex.DataMan.VariableTree.Interfaces;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Cognex.DataMan.VariableTree.Serialization.Internal
{
    /// <summary>
    /// This node converter is used by the serializer that creates json for configuration state, that will be represented as a variable tree once serialized.
    /// </summary>
    public class VariableTreeVariableNodeConverter : JsonConverter
    {
        public override bool CanConvert(Type objectType)
        {
            return typeof(IVariable).IsAssignableFrom(objectType);
        }

        /// <summary>
        /// Consumes the token so the reader stays positioned, but discards it and always returns
        /// null.
        /// </summary>
        public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
        {
            if (reader.TokenType == JsonToken.Null)
                return null;

            JObject.Load(reader);
            return null;
        }

        /// <summary>
        /// Write to properties of a node that represent a system parameter to the serializers writer using json.
        /// </summary>
        /// <param name="writer">The writer to use for serialization</param>
        /// <param name="value">The node to serialize</param>
        /// <param name="serializer">The serializer to use</param>
        public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
        {
            var variable = (IVariable)value;
            var path = variable.FirmwarePath;

            // Variables without a name write nothing, which leaves the enclosing object unchanged.
            if (variable.Name != null)
            {
                if (path == null)
                {
                    // The placeholder keeps each unmapped entry distinct by name hash.
                    // String.GetHashCode is not stable across processes or runtimes, so this path
                    // can differ from run to run.
                    path = $"UNKNOWN_PATH_NOT_MAPPED_TO_ROWDESCRIPTOR_{variable.Name.GetHashCode()}";
                }

                writer.WritePropertyName(variable.Name);
                writer.WriteValue(path);
            }
        }
    }
}
