/*
 * A variable whose values are Boolean, adding no members.
 */
namespace Cognex.DataMan.VariableTree.Interfaces
{
    using System;

    public interface IBooleanVariable : IVariable<Boolean>
    {
    }
}
