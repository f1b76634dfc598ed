// Stand-in for the device's setup software, which no registry serves: a custom thresholds parameter, held as text.
namespace Cognex.DataMan.SetupTool.DeviceCommon
{
    public interface ICustomThresholdsParameter : IContentParameter<string>
    {
        string GetDefaultValueString();
    }
}
