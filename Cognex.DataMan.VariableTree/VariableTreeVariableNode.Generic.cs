namespace Cognex.DataMan.VariableTree
{
    using System.Collections.Generic;

    using Interfaces;
    using SetupTool.DeviceCommon;

    /// <summary>
    /// Base class of all variables, works with genereic parameters which need to be derived from content parameters.
    /// </summary>
    abstract internal class VariableTreeVariableNode<TContentParameter, TVariable> : VariableTreeVariableNode, IVariable<TVariable>
        where TContentParameter : IContentParameter<TVariable>
    {
        #region Constructor
        /// <summary>
        /// The view path is built from the parent's as for groups, and the parameter's events are
        /// forwarded into the tree until the node is disposed.
        /// </summary>
        protected VariableTreeVariableNode(IVariableGroup parent, TContentParameter parameter, TVariable defaultValue, string name)
        {
            Parent = parent;
            Name = name;
            ViewPath = (parent?.ViewPath) + "/" + name;
            ContentParameter = parameter;
            Default = defaultValue;
            FirmwarePath = parameter.FirmwarePath;
            parameter.ValueChangedInSetup += Parameter_ValueChangedInSetup;
            parameter.EnabledChanged += Parameter_EnabledChanged;
            parameter.VisibleChanged += Parameter_VisibleChanged;
        }
        #endregion

        #region Properties
        /// <summary>
        /// The constraint ties the parameter's value type to TVariable, so an int parameter can
        /// only back an int variable.
        /// </summary>
        protected TContentParameter ContentParameter { get; }

        public TVariable Default { get; }
        #endregion

        #region Public Functions
        public IEnumerable<TVariable> GetVariableValues()
        {
            return ContentParameter.Values;
        }

        public override IEnumerable<bool> GetVariableEnabledStates()
        {
            return ContentParameter.EnabledStates;
        }

        public override IEnumerable<bool> GetVariableVisibleStates()
        {
            return ContentParameter.VisibleStates;
        }

        public override void Dispose()
        {
            ContentParameter.ValueChangedInSetup -= Parameter_ValueChangedInSetup;
            ContentParameter.EnabledChanged -= Parameter_EnabledChanged;
            ContentParameter.VisibleChanged -= Parameter_VisibleChanged;
        }
        #endregion
    }
}
