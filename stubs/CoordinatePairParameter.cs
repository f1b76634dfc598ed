// Stand-in for the device's setup software, which no registry serves: a coordinate pair parameter.
namespace Cognex.DataMan.SetupTool.DeviceCommon
{
    public class CoordinatePairParameter : ContentParameter<string>, ICoordinatePairParameter
    {
        public CoordinatePairParameter(string firmwarePath, string defaultValue) : base(firmwarePath, defaultValue)
        {
        }

        public int MinX1 { get; set; }
        public int MaxX1 { get; set; }
        public int MinY1 { get; set; }
        public int MaxY1 { get; set; }
        public int MinX2 { get; set; }
        public int MaxX2 { get; set; }
        public int MinY2 { get; set; }
        public int MaxY2 { get; set; }
    }
}
