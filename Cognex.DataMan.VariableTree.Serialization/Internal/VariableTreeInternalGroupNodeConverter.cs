using System.Linq;
using Cognex.DataMan.VariableTree.Interfaces;
using Newtonsoft.Json;

namespace Cognex.DataMan.VariableTree.Serialization.Internal
{
    /// <summary>
    /// This node converter is used by the serializer that creates json for configuration state, that will be represented as a variable tree once serialized.
    /// </summary>
    public class VariableTreeInternalGroupNodeConverter : JsonConverter
    {
        /// <summary>
        /// Group converter for the name-to-firmware-path form; it flattens the variables into the
        /// object of their group.
        /// </summary>
        public override bool CanConvert(System.Type objectType)
        {
            return typeof(IVariableGroup).IsAssignableFrom(objectType);
        }

        public override object ReadJson(JsonReader reader, System.Type objectType, object existingValue, JsonSerializer serializer)
        {
            return null;
        }

        public override bool CanWrite { get { return true; } }

        /// <summary>
        /// Writes a node able to hold child nodes to json.
        /// </summary>
        /// <param name="writer">The writer to use for serialization</param>
        /// <param name="value">The group node to serialize</param>
        /// <param name="serializer">The serializer to use</param>
        public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
        {
            var node = value as IVariableGroup;
            
            // A group with no children writes nothing at all, not even {}.
            if (HasChildren(node))
            {
                writer.WriteStartObject();
                foreach (var group in node.ChildNodes.OfType<IVariableGroup>())
                {
                    // This check matches the one at the top of the recursive call, so no property
                    // name is ever written without a value.
                    if (HasChildren(group))
                    {
                        writer.WritePropertyName(group.Name, true);
                        serializer.Serialize(writer, group);
                    }
                }
                foreach (var variableNode in node.ChildNodes.OfType<IVariable>())
                {
                    // No property name is written here, because the variable converter writes its
                    // own name and value pair.
                    serializer.Serialize(writer, variableNode);
                }
                writer.WriteEndObject();
            }
        }

        private bool HasChildren(IVariableGroup group)
        {
            var childNodes = group.ChildNodes;
            var groups = group.ChildNodes.OfType<IVariableGroup>();
            // Any child counts, group or variable, so a group holding only empty groups still
            // returns true. Those empty groups are then skipped at output time.
            return childNodes.Any() || groups.Any(gr => HasChildren(gr));
        }
    }
}
