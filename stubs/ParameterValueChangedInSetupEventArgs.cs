// Stand-in for the device's setup software, which no registry serves: the event raised when a parameter value changes.
namespace Cognex.DataMan.SetupTool.DeviceCommon
{
    using System;

    public delegate void ParameterValueChangedInSetupHandler(object sender, ParameterValueChangedInSetupEventArgs eventArgs);

    public class ParameterValueChangedInSetupEventArgs : EventArgs
    {
    }
}
