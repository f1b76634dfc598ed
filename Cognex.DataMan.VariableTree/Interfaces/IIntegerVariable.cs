/*
 * An integer variable exposing its step and its minimum and maximum bounds.
 */
namespace Cognex.DataMan.VariableTree.Interfaces
{
    public interface IIntegerVariable : IVariable<int>
    {
        int Step { get; }
        int Min { get; }
        int Max { get; }
    }
}
