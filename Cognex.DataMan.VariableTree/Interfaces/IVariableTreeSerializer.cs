namespace Cognex.DataMan.VariableTree.Interfaces
{
    /// <summary>
    /// Writes a variable tree as a JSON string.
    /// </summary>
    public interface IVariableTreeSerializer
    {
        string Serialize(IVariableTreeNode variableTree);
    }
}
