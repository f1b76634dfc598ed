namespace Cognex.DataMan.VariableTree
{
    using System;
    using System.Collections.Generic;

    using Interfaces;
    using SetupTool.DeviceCommon;

    /// <summary>
    /// Base class of all variables, works with genereic parameters which need to be derived from content parameters.
    /// </summary>
    abstract internal class VariableTreeVariableNode : VariableTreeNode, IVariable
    {
        #region Public Functions
        /// <summary>
        /// Each entry is one enabled condition; a variable may report several.
        /// </summary>
        public abstract IEnumerable<bool> GetVariableEnabledStates();

        public abstract IEnumerable<bool> GetVariableVisibleStates();

        /// <summary>
        /// This property contains the firmware path which connects tree structure from config.json and firmware parameters.
        /// </summary>
        public virtual string FirmwarePath { get; protected set; }

        #endregion
        #region Protected Functions
        /// <summary>
        /// These handlers forward parameter events into the tree's event chain and are meant to be
        /// attached to the content parameter's own events.
        /// </summary>
        protected void Parameter_ValueChangedInSetup(object sender, ParameterValueChangedInSetupEventArgs e)
        {
            RaiseVariableValueChanged(sender, e);
        }

        protected void Parameter_VisibleChanged(object sender, EventArgs e)
        {
            RaiseVariableVisibleChanged(sender, e);
        }

        protected void Parameter_EnabledChanged(object sender, EventArgs e)
        {
            RaiseVariableEnabledChanged(sender, e);
        }
        #endregion
    }
}
