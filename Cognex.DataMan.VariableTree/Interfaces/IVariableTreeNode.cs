namespace Cognex.DataMan.VariableTree.Interfaces
{
    using System;

    using SetupTool.DeviceCommon;

    /// <summary>
    /// A node of the variable tree, group or variable. Changes of the variables below it are raised
    /// again on it.
    /// </summary>
    public interface IVariableTreeNode : IDisposable
    {
        event ParameterValueChangedInSetupHandler VariableValueChanged;

        event EventHandler VariableEnabledChanged;

        event EventHandler VariableVisibleChanged;

        string Name { get; }

        IVariableGroup Parent { get; }

        string ViewPath { get; }
    }
}
