// Stand-in for the device's setup software, which no registry serves: a custom thresholds parameter.
namespace Cognex.DataMan.SetupTool.DeviceCommon
{
    public class CustomThresholdsParameter : ContentParameter<string>, ICustomThresholdsParameter
    {
        public CustomThresholdsParameter(string firmwarePath, string defaultValue) : base(firmwarePath, defaultValue)
        {
        }

        public string GetDefaultValueString()
        {
            return DefaultValue;
        }
    }
}
