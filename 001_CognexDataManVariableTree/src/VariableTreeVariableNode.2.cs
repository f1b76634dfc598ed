namespace Cognex.DataMan.VariableTree
{
    using Interfaces;
    using SetupTool.DeviceCommon;

    /// <summary>
    /// Base class of all variables, works with genereic parameters which need to be derived from content parameters.
    /// </summary>
    abstract internal class VariableTreeVariableNode<TContentParameter, TVariable> : VariableTreeVariableNode, IVariable<TVariable>
        where TContentParameter : IContentParameter<TVariable>
    {
        #region Properties
        /// <summary>
        /// The constraint ties the parameter's value type to TVariable, so an int parameter can
        /// only back an int variable.
        /// </summary>
        protected TContentParameter ContentParameter { get; }

        public TVariable Default { get; }
        #endregion
    }
}
