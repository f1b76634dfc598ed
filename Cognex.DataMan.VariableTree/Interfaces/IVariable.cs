namespace Cognex.DataMan.VariableTree.Interfaces
{
    using System.Collections.Generic;

    /// <summary>
    /// A variable backed by the firmware parameter at FirmwarePath.
    /// </summary>
    public interface IVariable : IVariableTreeNode
    {
        string FirmwarePath { get; }

        IEnumerable<bool> GetVariableEnabledStates();

        IEnumerable<bool> GetVariableVisibleStates();
    }

    /// <summary>
    /// A variable whose values are of type TVariable.
    /// </summary>
    public interface IVariable<TVariable> : IVariable
    {
        TVariable Default { get; }

        IEnumerable<TVariable> GetVariableValues();
    }
}
