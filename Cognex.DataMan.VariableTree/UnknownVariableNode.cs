using System.Collections.Generic;

namespace Cognex.DataMan.VariableTree
{
    using Interfaces;

    /// <summary>
    /// Class used in test environments or in any case where not supported firmware is present.
    /// </summary>
    internal class UnknownVariableNode : VariableTreeVariableNode
    {
        #region Constructor
        /// <summary>
        /// This node is used when the firmware path is null or resolves to no supported parameter
        /// type, so it has no content parameter and no default.
        /// </summary>
        public UnknownVariableNode(IVariableGroup parent, string name, string firmwarePath)
        {
            Parent = parent;
            Name = name;
            FirmwarePath = firmwarePath;
        }

        /// <summary>
        /// A single false tells callers that the variable is neither enabled nor visible, so it
        /// stays out of use in the setup tool.
        /// </summary>
        public override IEnumerable<bool> GetVariableEnabledStates()
        {
            return new List<bool> { false };
        }

        public override IEnumerable<bool> GetVariableVisibleStates()
        {
            return new List<bool> { false };
        }
        #endregion
    }
}
