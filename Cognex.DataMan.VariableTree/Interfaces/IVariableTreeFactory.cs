namespace Cognex.DataMan.VariableTree.Interfaces
{
    using System.IO;

    /// <summary>
    /// Builds variable trees from JSON layouts.
    /// </summary>
    public interface IVariableTreeFactory
    {
        IVariableGroup BuildVariableTree(Stream fileStream);

        IVariableGroup MergeVariableTrees(Stream localTreeJsonStream, Stream remoteTreeJsonStream);
    }
}
