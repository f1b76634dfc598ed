namespace Cognex.DataMan.VariableTree
{
    using System;

    using Interfaces;
    using SetupTool.DeviceCommon;

    /// <summary>
    /// This class represents values with a fixed number of decimal digits. The exact format ist defined with properties 
    /// such as Decimals, Step, Min and Max. Care must be taken on conversion if format and firmware data type differ.
    /// </summary>
    internal class FixedPointNumberVariableNode : VariableTreeVariableNode<IFixedPointNumberParameter, Decimal>, IFixedPointNumberVariable
    {
        #region Constructor
        /// <summary>
        /// Decimals, Step, Min and Max are copied once at construction and are not refreshed from
        /// the parameter afterwards.
        /// </summary>
        public FixedPointNumberVariableNode(IVariableGroup parent, IFixedPointNumberParameter parameter, string name)
            : base(parent, parameter, parameter.DefaultValue, name)
        {
            Decimals = parameter.Decimals;
            Step = parameter.Step;
            Min = parameter.Min;
            Max = parameter.Max;
        }
        #endregion

        #region Properties
        /// <summary>
        /// Decimals gives the number of digits after the point, so with Decimals 2 and Step 0.01 a
        /// value of 1.5 is shown as 1.50.
        /// </summary>
        public int Decimals { get; private set; }
        public Decimal Step { get; private set; }
        public Decimal Min { get; private set; }
        public Decimal Max { get; private set; }
        #endregion
    }
}
