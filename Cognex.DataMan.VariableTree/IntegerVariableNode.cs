namespace Cognex.DataMan.VariableTree
{
    using Cognex.DataMan.SetupTool.DeviceCommon;
    using Cognex.DataMan.VariableTree.Interfaces;

    /// <summary>
    /// Class holding values of the type integer with min, max and step. Maps values in type IVariable as well.
    /// </summary>
    internal class IntegerVariableNode : VariableTreeVariableNode<IIntegerParameter, int>, IIntegerVariable
    {
        #region Constructor
        /// <summary>
        /// Step, Min and Max are copied once from the firmware parameter; a later change to the
        /// parameter is not reflected here.
        /// </summary>
        public IntegerVariableNode(IVariableGroup parent, IIntegerParameter parameter, string name)
            : base(parent, parameter, parameter.DefaultValue, name)
        {
            Step = parameter.Step;
            Min = parameter.Min;
            Max = parameter.Max;
        }
        #endregion

        #region Properties
        public int Step { get; private set; }
        public int Min { get; private set; }
        public int Max { get; private set; }
        #endregion
    }
}
