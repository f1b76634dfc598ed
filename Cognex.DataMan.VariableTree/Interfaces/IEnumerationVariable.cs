namespace Cognex.DataMan.VariableTree.Interfaces
{
    using System.Collections.Generic;

    public interface IEnumerationVariable : IVariable<int>
    {
        /// <summary>
        /// The public options, keyed by their numeric value.
        /// </summary>
        Dictionary<int, string> Options { get; }
    }
}
