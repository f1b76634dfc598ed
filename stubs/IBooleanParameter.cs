// Stand-in for the device's setup software, which no registry serves: a boolean parameter.
namespace Cognex.DataMan.SetupTool.DeviceCommon
{
    using System;

    public interface IBooleanParameter : IContentParameter<Boolean>
    {
        Boolean DefaultValue { get; }
    }
}
