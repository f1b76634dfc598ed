using Cognex.DataMan.VariableTree.Interfaces;
using Newtonsoft.Json;

namespace Cognex.DataMan.VariableTree.Serialization.UI
{
    /// <summary>
    /// Creates json strings describing the passed object. For this purpose a set of node 
    /// converters is used.
    /// </summary>
    public class VariableTreeUISerializer : IVariableTreeSerializer
    {

        /// <summary>
        /// Uses a list of node converters to create a json containing all serialized nodes.
        /// </summary>
        /// <param name="variableTree">The root of the configuration tree containing the leaf and inner nodes</param>
        /// <returns>A json string containing all accessable nodes</returns>
        public string Serialize(IVariableTreeNode variableTree)
        {
            // Order matters because the first converter whose CanConvert accepts the type wins.
            // UnknownVariableNodeConverter accepts everything and must remain last.
            JsonConverter[] converters = {
                new VariableTreeUIGroupNodeConverter(),
                new BooleanVariableNodeConverter(),
                new CoordinatePairVariableNodeConverter(),
                new CustomThresholdsVariableNodeConverter(),
                new EnumerationVariableNodeConverter(),
                new FixedPointNumberVariableNodeConverter(),
                new IntegerVariableNodeConverter(),
                new TextVariableNodeConverter(),
                new UnknownVariableNodeConverter(),
            };
            return JsonConvert.SerializeObject(variableTree, Formatting.Indented, converters);
        }
    }
}
