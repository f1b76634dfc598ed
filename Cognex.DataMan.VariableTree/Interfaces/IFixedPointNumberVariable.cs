/*
 * A decimal variable that exposes its number of decimals, its step and its allowed range, all
 * written by the UI form.
 */
namespace Cognex.DataMan.VariableTree.Interfaces
{
    using System;

    public interface IFixedPointNumberVariable : IVariable<Decimal>
    {
        int Decimals { get; }
        Decimal Step { get; }
        Decimal Min { get; }
        Decimal Max { get; }
    }
}
