// Stand-in for the device's setup software, which no registry serves: a fixed point number parameter.
namespace Cognex.DataMan.SetupTool.DeviceCommon
{
    using System;

    public interface IFixedPointNumberParameter : IContentParameter<Decimal>
    {
        Decimal DefaultValue { get; }

        int Decimals { get; }

        Decimal Step { get; }

        Decimal Min { get; }

        Decimal Max { get; }
    }
}
