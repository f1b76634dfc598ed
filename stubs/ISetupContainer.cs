// Stand-in for the device's setup software, which no registry serves: the container of the connected device's firmware parameters.
namespace Cognex.DataMan.SetupTool.DeviceCommon
{
    /// <summary>
    /// Holds the firmware parameters of the connected device.
    /// </summary>
    public interface ISetupContainer
    {
        /// <summary>
        /// Returns the parameter at the firmware path, or null when the device has none there.
        /// </summary>
        IContentParameter ContentDataObject(string firmwarePath);
    }
}
