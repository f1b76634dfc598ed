/*
 * Serializes a variable tree to indented JSON in which groups with children become nested objects
 * and each named variable becomes a property holding its firmware path.
 */
using Cognex.DataMan.VariableTree.Interfaces;
using Newtonsoft.Json;

namespace Cognex.DataMan.VariableTree.Serialization.Internal
{
    public class VariableTreeInternalSerializer : IVariableTreeSerializer
    {
        public string Serialize(IVariableTreeNode variableTree)
        {
            JsonConverter[] converters = {
                new VariableTreeInternalGroupNodeConverter(),
                new VariableTreeVariableNodeConverter(),
            };
            return JsonConvert.SerializeObject(variableTree, Formatting.Indented, converters);
        }
    }
}
