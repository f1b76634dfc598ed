// Stand-in for the device's setup software, which no registry serves: a pair of points, each bounded in X and Y.
namespace Cognex.DataMan.SetupTool.DeviceCommon
{
    using System;

    public interface ICoordinatePairParameter : IContentParameter<String>
    {
        String DefaultValue { get; }

        int MinX1 { get; }
        int MaxX1 { get; }
        int MinY1 { get; }
        int MaxY1 { get; }
        int MinX2 { get; }
        int MaxX2 { get; }
        int MinY2 { get; }
        int MaxY2 { get; }
    }
}
