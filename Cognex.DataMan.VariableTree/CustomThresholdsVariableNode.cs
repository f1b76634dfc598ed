/*
 * Wraps a custom-thresholds firmware parameter as a string-valued tree variable.
 */
namespace Cognex.DataMan.VariableTree
{

    using Cognex.DataMan.VariableTree.Interfaces;
    using Cognex.DataMan.SetupTool.DeviceCommon;

    /// <summary>
    /// Class for handling custom thresholds
    /// </summary>
    internal class CustomThresholdsVariableNode : VariableTreeVariableNode<ICustomThresholdsParameter, string>, ICustomThresholdsVariable
    {
        #region Constructor
        /// <summary>
        /// Unlike the sibling nodes that read a DefaultValue property, this node takes its default
        /// from GetDefaultValueString(), so the stored default is the parameter's string form.
        /// </summary>
        public CustomThresholdsVariableNode(IVariableGroup parent, ICustomThresholdsParameter parameter, string name)
            : base(parent, parameter, parameter.GetDefaultValueString(), name)
        { }
        #endregion
    }
}
