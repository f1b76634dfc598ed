/*
 * Wraps a boolean firmware parameter as a tree variable whose default is taken from the parameter.
 */
namespace Cognex.DataMan.VariableTree
{
    using System;

    using Interfaces;
    using SetupTool.DeviceCommon;

    /// <summary>
    /// Class holding the value of a boolean (1/0)
    /// </summary>
    internal class BooleanVariableNode : VariableTreeVariableNode<IBooleanParameter, Boolean>, IBooleanVariable
    {
        #region Constructor

        /// <summary>
        /// The parameter must not be null, because its DefaultValue is read in the base constructor
        /// call.
        /// </summary>
        public BooleanVariableNode(IVariableGroup parent, IBooleanParameter parameter, string name)
            : base(parent, parameter, parameter.DefaultValue, name)
        {
        }

        #endregion Constructor
    }
}
