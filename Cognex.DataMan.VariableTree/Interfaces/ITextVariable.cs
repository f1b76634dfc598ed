/*
 * A string variable whose Length is written as the UI form's maxLength.
 */
namespace Cognex.DataMan.VariableTree.Interfaces
{
    using System;

    public interface ITextVariable : IVariable<String>
    {
        Int32 Length { get; }
    }
}
