// Stand-in for the device's setup software, which no registry serves: an integer parameter.
namespace Cognex.DataMan.SetupTool.DeviceCommon
{
    public class IntegerParameter : ContentParameter<int>, IIntegerParameter
    {
        public IntegerParameter(string firmwarePath, int defaultValue) : base(firmwarePath, defaultValue)
        {
        }

        public int Step { get; set; }
        public int Min { get; set; }
        public int Max { get; set; }
    }
}
