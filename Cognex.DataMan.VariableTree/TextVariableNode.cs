namespace Cognex.DataMan.VariableTree
{
    using System;

    using Interfaces;
    using SetupTool.DeviceCommon;

    /// <summary>
    /// Text parameters encapsule text with maximum length. It maps into IVariable as well as it inherites from it.
    /// </summary>
    internal class TextVariableNode : VariableTreeVariableNode<ITextParameter, String>, ITextVariable
    {
        /// <summary>
        /// Length is the maximum text length taken from the firmware parameter when the node is
        /// created.
        /// </summary>
        public TextVariableNode(IVariableGroup parent, ITextParameter parameter, string name)
            : base(parent, parameter, parameter.DefaultValue, name)
        {
            Length = parameter.Length;
        }
        #region Properties
        public Int32 Length { get; private set; }
        #endregion
    }
}
