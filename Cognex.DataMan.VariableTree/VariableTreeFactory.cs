/*
 * Builds a tree of group and variable nodes from a JSON layout, in which string properties name
 * firmware paths and object properties are nested groups. ParseVariableTreeJsonObject walks the
 * JSON recursively and calls CreateVariableNode, which asks the setup container for the parameter
 * and picks the node class from the parameter's interface. MergeVariableTrees parses two layouts
 * the same way and then copies groups and variables found only in the remote tree into the local
 * tree, which it returns. The root group always has an empty name and no parent.
 */
namespace Cognex.DataMan.VariableTree
{
	using System.IO;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Newtonsoft.Json;
    using Newtonsoft.Json.Linq;
    using Interfaces;
    using SetupTool.DeviceCommon;

    public class VariableTreeFactory : IVariableTreeFactory
    {
        /// <summary>
        /// Set once in the constructor and used only to turn firmware paths into parameter objects.
        /// </summary>
        private ISetupContainer _setupContainer;

        #region Constructor
        /// <summary>
        /// The container is not checked for null here; a null container would fail only when the
        /// first firmware path is resolved.
        /// </summary>
        public VariableTreeFactory(ISetupContainer setupContainer)
        {
            _setupContainer = setupContainer;
        }
        #endregion
        #region Public Function
        public IVariableGroup BuildVariableTree(Stream fileStream)
        {
            // Only a null stream is rejected here; malformed or empty content is left to
            // JObject.Load to reject.
            if(fileStream == null)
            {
                throw new ArgumentNullException(nameof(fileStream), "Attempting to create variable tree based on empty file!");
            }              

            // Disposing these readers also closes the caller's stream, since neither is told to
            // leave it open.
            using (StreamReader streamReader = new StreamReader(fileStream))
            using (JsonReader jsonReader = new JsonTextReader(streamReader))
            {
                JObject parsedJson = JObject.Load(jsonReader);

                // The root gets an empty name and null parent, so its ViewPath stays null and
                // child paths start with a slash, e.g. group "A" becomes "/A".
                return ParseVariableTreeJsonObject(parsedJson, String.Empty, null);
            }
        }

        /// <summary>
        /// The local tree is the base: remote content only adds entries the local tree lacks, and
        /// the returned object is the local root.
        /// </summary>
        public IVariableGroup MergeVariableTrees(Stream localTreeJsonStream, Stream remoteTreeJsonStream)
        {
            if (localTreeJsonStream == null)
            {
                throw new ArgumentNullException(nameof(localTreeJsonStream), "Attempting to merge variable trees based on empty file!");
            }

            if (remoteTreeJsonStream == null)
            {
                throw new ArgumentNullException(nameof(remoteTreeJsonStream), "Attempting to merge variable trees based on empty file!");
            }

            VariableTreeGroupNode localVariableTree;
            using (StreamReader localTreeStreamReader = new StreamReader(localTreeJsonStream))
            using (JsonReader localTreeJsonReader = new JsonTextReader(localTreeStreamReader))
            {
                JObject localTreeParsedJson = JObject.Load(localTreeJsonReader);
                // The local tree is fully parsed and its stream closed before the remote stream is
                // read.
                localVariableTree = ParseVariableTreeJsonObject(localTreeParsedJson, String.Empty, null);
            }

            using (StreamReader remoteTreeStreamReader = new StreamReader(remoteTreeJsonStream))
            using (JsonReader remoteTreeJsonReader = new JsonTextReader(remoteTreeStreamReader))
            {
                JObject remoteTreeParsedJson = JObject.Load(remoteTreeJsonReader);
                VariableTreeGroupNode remoteVariableTree = ParseVariableTreeJsonObject(remoteTreeParsedJson, String.Empty, null);

                // Remote nodes are moved into the local tree during the merge, and AppendSubTree
                // sets their Parent to the local group that receives them.
                this.MergeVariableTreesInner(localVariableTree, remoteVariableTree);

                return localVariableTree;
            }
        }
        #endregion

        #region Private Function
        /// <summary>
        /// A null firmware path leaves fwParam null, so every type check fails and an
        /// UnknownVariableNode is returned.
        /// </summary>
        private VariableTreeVariableNode CreateVariableNode(VariableTreeGroupNode parent, string firmwarePath, string name)
        {
            IContentParameter fwParam = null;

            if (firmwarePath != null)
            {
                // Whatever the container returns decides the node class; a null result or an
                // unhandled parameter type also falls through to UnknownVariableNode.
                fwParam = _setupContainer.ContentDataObject(firmwarePath);
            }

            // Checks run in this order and the first match wins, so a parameter object
            // implementing more than one of these interfaces gets the earliest class.
            if (fwParam is ICoordinatePairParameter)
            {
                return new CoordinatePairVariableNode(parent, (ICoordinatePairParameter)fwParam, name);
            }
            if (fwParam is IIntegerParameter)
            {
                return new IntegerVariableNode(parent, (IIntegerParameter)fwParam, name);
            }
            if (fwParam is ITextParameter)
            {
                return new TextVariableNode(parent, (ITextParameter)fwParam, name);
            }
            if (fwParam is IEnumerationParameter)
            {
                return new EnumerationVariableNode(parent, (IEnumerationParameter)fwParam, name);
            }
            if (fwParam is IBooleanParameter)
            {
                return new BooleanVariableNode(parent, (IBooleanParameter)fwParam, name);
            }
            if (fwParam is IFixedPointNumberParameter)
            {
                return new FixedPointNumberVariableNode(parent, (IFixedPointNumberParameter)fwParam, name);
            }
            if (fwParam is ICustomThresholdsParameter)
            {
                return new CustomThresholdsVariableNode(parent, (ICustomThresholdsParameter)fwParam, name);
            }

            //unimplemented or unknown variable type
            return new UnknownVariableNode(parent, name, firmwarePath);
        }

        /// <summary>
        /// Recursively merges localTreeRoot and remoteTreeRoot. 
        /// - If a remoteTreeRoot parameter (variable or nested group) is missing in localTreeRoot it is added to the localTreeRoot. This behaviour is relevant when new features are introduced in firmware.
        /// - If a localTreeRoot parameter (variable or nested group) is missing in remoteTreeRoot it is kept unchanged.
        /// </summary>
        private void MergeVariableTreesInner(VariableTreeGroupNode localTreeGroupNode, VariableTreeGroupNode remoteTreeGroupNode)
        {
            // Intersect yields each name once, so duplicate group names in one tree collapse, and
            // only the first group of that name on each side is merged below.
            IEnumerable<string> intersectingGroupNames = localTreeGroupNode.ChildNodes.OfType<VariableTreeGroupNode>().Select(lg => lg.Name).Intersect(remoteTreeGroupNode.ChildNodes.OfType<VariableTreeGroupNode>().Select(rg => rg.Name));
            // Except reads its second sequence completely on first use, so the local child list
            // has been read before the loop below appends to it.
            IEnumerable<string> missingGroupNames = remoteTreeGroupNode.ChildNodes.OfType<VariableTreeGroupNode>().Select(rg => rg.Name).Except(intersectingGroupNames);

            foreach (string intersectingGroupName in intersectingGroupNames)
            {
                VariableTreeGroupNode localTreeGroupChild = localTreeGroupNode.ChildNodes.OfType<VariableTreeGroupNode>().FirstOrDefault(lg => lg.Name == intersectingGroupName);
                VariableTreeGroupNode remoteTreeGroupChild = remoteTreeGroupNode.ChildNodes.OfType<VariableTreeGroupNode>().FirstOrDefault(rg => rg.Name == intersectingGroupName);

                // Recursion follows only groups whose names match at every level, so the ViewPath
                // an appended remote node already carries equals the path it takes in the local
                // tree.
                this.MergeVariableTreesInner(localTreeGroupChild, remoteTreeGroupChild);
            }

            foreach(string missingGroupName in missingGroupNames)
            {
                //Add new subtree to local tree
                VariableTreeGroupNode remoteTreeGroupChild = remoteTreeGroupNode.ChildNodes.OfType<VariableTreeGroupNode>().FirstOrDefault(rg => rg.Name == missingGroupName);

                // Example: local {A:{x}, B} and remote {A:{x, y}, C} gives local {A:{x, y}, B, C};
                // B is kept because local-only entries are never removed.
                localTreeGroupNode.AppendSubTree(remoteTreeGroupChild);
            }

            // Variables are matched by name alone; a local variable with the same name as a remote
            // one is kept even if its firmware path or type differs.
            IEnumerable<string> missingVariableNames = remoteTreeGroupNode.ChildNodes.OfType<VariableTreeVariableNode>().Select(rg => rg.Name).Except(localTreeGroupNode.ChildNodes.OfType<VariableTreeVariableNode>().Select(lg => lg.Name));

            foreach (string missingVariableName in missingVariableNames)
            {
                //Add new variable to local tree
                VariableTreeVariableNode remoteTreeVarChild = remoteTreeGroupNode.ChildNodes.OfType<VariableTreeVariableNode>().FirstOrDefault(rg => rg.Name == missingVariableName);

                localTreeGroupNode.AppendSubTree(remoteTreeVarChild);
            }
        }

        /// <summary>
        /// Each property becomes a variable if its value is a string or a subgroup if it is an
        /// object; numbers, arrays, booleans and nulls are skipped without error.
        /// </summary>
        private VariableTreeGroupNode ParseVariableTreeJsonObject(JObject parsedJson, string groupName, VariableTreeGroupNode parentGroup)
        {
            VariableTreeGroupNode variableTreeGroup = new VariableTreeGroupNode(groupName, parentGroup);

            IEnumerable<JProperty> onlyProperties = parsedJson.Children().OfType<JProperty>();

            foreach (JProperty property in onlyProperties)
            {
                // A JProperty has exactly one child, its value, so First() returns that value
                // token.
                JToken value = property.Children().First();

                if (value.Type == JTokenType.String)
                {
                    string firmwarePath = property.Value.ToString();
                    string variableName = property.Name;
                    // The node is built with this group as parent before it is appended, so its
                    // ViewPath extends the group's, e.g. "/A" plus "x" gives "/A/x".
                    VariableTreeVariableNode variableNode = CreateVariableNode(variableTreeGroup, firmwarePath, variableName);
                    variableTreeGroup.AppendSubTree(variableNode);
                }
                else if (value.Type == JTokenType.Object)
                {
                    // The subgroup is parsed with this group as parent so its ViewPath chain is
                    // built, and appending it then subscribes this group to its events.
                    variableTreeGroup.AppendSubTree(ParseVariableTreeJsonObject((JObject)value, property.Name, variableTreeGroup));
                }
            }

            return variableTreeGroup;
        }
        #endregion
    }
}
