/*
 * A variable holding custom thresholds as a string, adding no members.
 */
namespace Cognex.DataMan.VariableTree.Interfaces
{
    public interface ICustomThresholdsVariable : IVariable<string>
    {
    }
}
