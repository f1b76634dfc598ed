// Stand-in for the device's setup software, which no registry serves: a device whose parameters are added by hand.
namespace Cognex.DataMan.SetupTool.DeviceCommon
{
    using System.Collections.Generic;

    /// <summary>
    /// Holds parameters by their firmware path.
    /// </summary>
    public class SetupContainer : ISetupContainer
    {
        private readonly Dictionary<string, IContentParameter> _parameters = new Dictionary<string, IContentParameter>();

        public void Add(IContentParameter parameter)
        {
            _parameters[parameter.FirmwarePath] = parameter;
        }

        public IContentParameter ContentDataObject(string firmwarePath)
        {
            IContentParameter parameter;
            _parameters.TryGetValue(firmwarePath, out parameter);
            return parameter;
        }
    }
}
