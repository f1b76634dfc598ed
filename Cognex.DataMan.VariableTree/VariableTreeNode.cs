/*
 * Base node holding a name, parent and view path, plus three change events. The Raise methods
 * re-raise an event with this node as sender, which is how parameter and child events are
 * forwarded up through each group.
 */
namespace Cognex.DataMan.VariableTree
{
    using System;

    using Interfaces;
    using SetupTool.DeviceCommon;

    /// <summary>
    /// Base class for tree nodes.
    /// </summary>
    abstract internal class VariableTreeNode : IVariableTreeNode
    {
        #region Public members

        public event ParameterValueChangedInSetupHandler VariableValueChanged;

        public event EventHandler VariableEnabledChanged;

        public event EventHandler VariableVisibleChanged;

        public string Name { get; protected set; }

        /// <summary>
        /// The internal setter lets a group re-parent a node when it is appended.
        /// </summary>
        public IVariableGroup Parent { get; protected internal set; }

        public string ViewPath { get; protected set; }

        /// <summary>
        /// The base node holds no subscriptions, so there is nothing to release here.
        /// </summary>
        public virtual void Dispose()
        { }

        #endregion

        #region Protected methods
        /// <summary>
        /// The sender is replaced by this node and the arguments are passed through unchanged; with
        /// no subscribers nothing happens.
        /// </summary>
        protected void RaiseVariableValueChanged(object sender, ParameterValueChangedInSetupEventArgs eventArgs)
        {
            VariableValueChanged?.Invoke(this, eventArgs);
        }
        protected void RaiseVariableEnabledChanged(object sender, EventArgs eventArgs)
        {
            VariableEnabledChanged?.Invoke(this, eventArgs);
        }
        protected void RaiseVariableVisibleChanged(object sender, EventArgs eventArgs)
        {
            VariableVisibleChanged?.Invoke(this, eventArgs);
        }
        #endregion
    }
}
