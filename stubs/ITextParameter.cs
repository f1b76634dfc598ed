// Stand-in for the device's setup software, which no registry serves: a text parameter with a maximum length.
namespace Cognex.DataMan.SetupTool.DeviceCommon
{
    using System;

    public interface ITextParameter : IContentParameter<String>
    {
        String DefaultValue { get; }

        Int32 Length { get; }
    }
}
