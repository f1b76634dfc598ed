// Stand-in for the device's setup software, which no registry serves: a fixed point number parameter.
namespace Cognex.DataMan.SetupTool.DeviceCommon
{
    public class FixedPointNumberParameter : ContentParameter<decimal>, IFixedPointNumberParameter
    {
        public FixedPointNumberParameter(string firmwarePath, decimal defaultValue) : base(firmwarePath, defaultValue)
        {
        }

        public int Decimals { get; set; }
        public decimal Step { get; set; }
        public decimal Min { get; set; }
        public decimal Max { get; set; }
    }
}
