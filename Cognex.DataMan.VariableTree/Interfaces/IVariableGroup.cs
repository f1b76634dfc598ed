namespace Cognex.DataMan.VariableTree.Interfaces
{
    using System.Collections.Generic;

    /// <summary>
    /// A group of nested groups and variables.
    /// </summary>
    public interface IVariableGroup : IVariableTreeNode
    {
        List<IVariableTreeNode> ChildNodes { get; }

        /// <summary>
        /// Finds the node of type T at a view path such as "/Light/Gain" below this group.
        /// </summary>
        T LookUpChildNode<T>(string viewPath) where T : IVariableTreeNode;
    }
}
