// Stand-in for the device's setup software, which no registry serves: an integer parameter with limits and step.
namespace Cognex.DataMan.SetupTool.DeviceCommon
{
    public interface IIntegerParameter : IContentParameter<int>
    {
        int DefaultValue { get; }

        int Step { get; }

        int Min { get; }

        int Max { get; }
    }
}
