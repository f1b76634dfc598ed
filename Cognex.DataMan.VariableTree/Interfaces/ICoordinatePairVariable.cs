/*
 * A string-valued variable that adds minimum and maximum X and Y bounds for each of two points.
 */
namespace Cognex.DataMan.VariableTree.Interfaces
{
    using System;

    public interface ICoordinatePairVariable : IVariable<String>
    {
        int MinX1 { get; }
        int MaxX1 { get; }
        int MinY1 { get; }
        int MaxY1 { get; }
        int MinX2 { get; }
        int MaxX2 { get; }
        int MinY2 { get; }
        int MaxY2 { get; }
    }
}
