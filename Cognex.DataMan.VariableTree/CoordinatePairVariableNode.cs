namespace Cognex.DataMan.VariableTree
{
    using System;

    using Interfaces;
    using SetupTool.DeviceCommon;

    /// <summary>
    /// Class handling coorinate pairs. This class contains proper member functions to access values 
    /// of this type and therefore produces a compile time error in case of wrong use.
    /// </summary>
    internal class CoordinatePairVariableNode : VariableTreeVariableNode<ICoordinatePairParameter, String>, ICoordinatePairVariable
    {
        #region Constructor
        public CoordinatePairVariableNode(IVariableGroup parent, ICoordinatePairParameter parameter, string name)
            : base(parent, parameter, parameter.DefaultValue, name)
        {
            // The limits are copied once at construction, so a later change to the parameter's
            // limits does not reach this node.
            MinX1 = parameter.MinX1;
            MaxX1 = parameter.MaxX1;
            MinY1 = parameter.MinY1;
            MaxY1 = parameter.MaxY1;
            MinX2 = parameter.MinX2;
            MaxX2 = parameter.MaxX2;
            MinY2 = parameter.MinY2;
            MaxY2 = parameter.MaxY2;
        }
        #endregion

        #region Properties
        /// <summary>
        /// The X1/Y1 bounds apply to the first point of the pair and the X2/Y2 bounds to the
        /// second, each as an inclusive-looking min and max pair.
        /// </summary>
        public int MinX1 { get; private set; }
        public int MaxX1 { get; private set; }
        public int MinY1 { get; private set; }
        public int MaxY1 { get; private set; }
        public int MinX2 { get; private set; }
        public int MaxX2 { get; private set; }
        public int MinY2 { get; private set; }
        public int MaxY2 { get; private set; }
        #endregion
    }
}
