/*
 * Wraps an integer-valued enumeration parameter and builds a lookup from each public enum value to
 * its English description.
 */
namespace Cognex.DataMan.VariableTree
{
    using System.Collections.Generic;

    using Interfaces;
    using SetupTool.DeviceCommon;

    /// <summary>
    /// Class holding values of the type enumeration. Derived classes will define value sets for this class.
    /// </summary>
    internal class EnumerationVariableNode : VariableTreeVariableNode<IEnumerationParameter, int>, IEnumerationVariable
    {
        #region Constructor
        public EnumerationVariableNode(IVariableGroup parent, IEnumerationParameter parameter, string name)
            : base(parent, parameter, parameter.DefaultValue, name)
        {
            // The map is filled once here and never refreshed, so it reflects the parameter's
            // public values at construction time.
            Options = new Dictionary<int, string>();
            // Descriptions the parameter reports as not public are skipped, and Dictionary.Add
            // throws if two public descriptions map to the same integer.
            foreach (string vde in parameter.ValueDescriptionsEnglish)
                if (parameter.IsEnumValuePublic(vde))
                    Options.Add(parameter.GetEnumValue(vde), vde);
        }
        #endregion
        #region Properties
        public Dictionary<int, string> Options { get; private set; }
        #endregion
    }
}
