// Stand-in for the device's setup software, which no registry serves: a boolean parameter.
namespace Cognex.DataMan.SetupTool.DeviceCommon
{
    public class BooleanParameter : ContentParameter<bool>, IBooleanParameter
    {
        public BooleanParameter(string firmwarePath, bool defaultValue) : base(firmwarePath, defaultValue)
        {
        }
    }
}
