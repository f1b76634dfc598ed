using Cognex.DataMan.VariableTree.Interfaces;
using Newtonsoft.Json;
using System.Linq;

namespace Cognex.DataMan.VariableTree.Serialization.UI
{
    /// <summary>
    /// This node converter is used by the serializer that creates json for the ui.
    /// </summary>
    class VariableTreeUIGroupNodeConverter : JsonConverter
    {
        /// <summary>
        /// Checks whether the type is supported by this converter.
        /// <param name="objectType">The type to check</param>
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
        /// Child groups are written before variables, so the output order differs from the child
        /// order when the two are mixed.
        /// </summary>
        public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
        {
            IVariableGroup group = value as IVariableGroup;
            writer.WriteStartObject();
            foreach (var node in group.ChildNodes.OfType<IVariableGroup>())
            {
                // Groups without any variable anywhere below them are skipped, so empty branches
                // do not appear in the UI.
                if (SubParameterTreeContainsLeafs(node))
                {
                    writer.WritePropertyName(node.Name, true);
                    serializer.Serialize(writer, node);
                }
            }
            foreach (var node in group.ChildNodes.OfType<IVariable>())
            {
                // Variables are keyed by ViewPath, groups by Name. A variable that only the
                // unknown variable converter accepts is not shown in the UI and gets no key.
                if (serializer.Converters.FirstOrDefault(c => c.CanConvert(node.GetType())) is UnknownVariableNodeConverter)
                {
                    continue;
                }
                writer.WritePropertyName(node.ViewPath, true);
                serializer.Serialize(writer, node);
            }
            writer.WriteEndObject();
        }

        private bool SubParameterTreeContainsLeafs(IVariableGroup group)
        {
            var variables = group.ChildNodes.OfType<IVariable>();
            var groups = group.ChildNodes.OfType<IVariableGroup>();
            // Recurses through every nested group and stops at the first variable it finds.
            return variables.Any() || groups.Any(gr => SubParameterTreeContainsLeafs(gr));
        }
    }
}
