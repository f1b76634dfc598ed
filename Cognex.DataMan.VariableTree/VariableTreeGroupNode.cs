/*
 * Groups hold child nodes in insertion order and resolve slash-separated view paths to nodes by
 * walking one path segment per level. Child events are re-raised from the group through the base
 * class, so they bubble up to the root. Dispose detaches and disposes every child.
 */
namespace Cognex.DataMan.VariableTree
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Text.RegularExpressions;

    using Interfaces;

    /// <summary>
    /// A tree node for groups extracted from JSON file. Variables are managed by the derived classes VariableTreeVariableNode.
    /// </summary>
    internal class VariableTreeGroupNode : VariableTreeNode, IVariableGroup
    {
        #region Properties
        /// <summary>
        /// Lookups take the first child with a matching name, so a later duplicate name is
        /// unreachable through LookUpChildNode.
        /// </summary>
        public List<IVariableTreeNode> ChildNodes { get; private set; } = new List<IVariableTreeNode>();
        #endregion

        #region Constructor
        /// <summary>
        /// An empty name marks the root and leaves ViewPath null; otherwise parent "/A" and name
        /// "B" give "/A/B".
        /// </summary>
        public VariableTreeGroupNode(string name, IVariableGroup parentNode)
        {
            Name = name;
            if (name != String.Empty)
            {
                ViewPath = (parentNode?.ViewPath) + "/" + name;
            }
        }
        #endregion

        #region Public Functions
        public T LookUpChildNode<T>(string viewPath) where T:IVariableTreeNode
        {
            // The pattern requires one or more "/segment" parts with non-empty segments and no
            // trailing slash: "/A/x" passes, while "A/x", "/A//x" and "/" fail. A null path throws
            // from Regex.IsMatch.
            if (!Regex.IsMatch(viewPath, @"^(\/[^\/]+)+$"))
            {
                throw new ArgumentException("Invalid viewPath '" + viewPath + "'!", nameof(viewPath));
            }

			// More than one slash means at least one group level precedes the last name.
			bool oneOrMoreViewPathNodeRemains = !(viewPath.LastIndexOf('/') == viewPath.IndexOf('/'));

            // For "/A/B/x" this takes the characters after the first slash up to the next one,
            // giving "A".
            string firstLevelName = String.Join("", viewPath.Skip(1).TakeWhile(c => c != '/'));
			
			if(oneOrMoreViewPathNodeRemains)
			{
                // For "/A/B/x" this yields "/B/x"; the leading slash is kept so the recursive call
                // passes the pattern check.
                string remainingViewPath = String.Join("", viewPath.Skip(1).SkipWhile(c => c != '/'));

                IVariableGroup childNode = ChildNodes.OfType<IVariableGroup>().FirstOrDefault(vtg => vtg.Name == firstLevelName);

                if (childNode == null)
                {
                    throw new ArgumentException("Missing subgroup '" + firstLevelName + "' within group '" + Name + "' in viewPath '" + viewPath + "'!", nameof(viewPath));
                }

				return childNode.LookUpChildNode<T>(remainingViewPath);
			}
			else //Only element to this requirements: its a variable!
            {
                // The last segment is matched against any child of type T, so a group can be
                // returned when T allows it; a child with the right name but another type counts
                // as missing.
                T variableNode = ChildNodes.OfType<T>().FirstOrDefault(vtv => vtv.Name == firstLevelName);

                if (variableNode == null)
                {
                    throw new ArgumentException("Missing variable '" + firstLevelName + "' in group '" + Name + "' in viewPath '" + viewPath + "'!", nameof(viewPath));
                }

                return variableNode;
            }
        }

        public override void Dispose()
        {
            // Handlers are removed before each child is disposed, and the children stay in
            // ChildNodes afterwards.
            foreach (IVariableTreeNode subtree in ChildNodes)
            {
                subtree.VariableEnabledChanged -= RaiseVariableEnabledChanged;
                subtree.VariableVisibleChanged -= RaiseVariableVisibleChanged;
                subtree.VariableValueChanged -= RaiseVariableValueChanged;
                subtree.Dispose();
            }
        }

        #endregion
        #region Private Functions
        /// <summary>
        /// Null nodes are ignored, and appending the same node twice lists it twice and forwards
        /// its events twice.
        /// </summary>
        internal void AppendSubTree(VariableTreeNode subTreeRootNode)
        {
            if (subTreeRootNode != null)
            {
                ChildNodes.Add(subTreeRootNode);
                subTreeRootNode.Parent = this;
                subTreeRootNode.VariableEnabledChanged += RaiseVariableEnabledChanged;
                subTreeRootNode.VariableVisibleChanged += RaiseVariableVisibleChanged;
                subTreeRootNode.VariableValueChanged += RaiseVariableValueChanged;
            }
        }
        #endregion
    }
}
