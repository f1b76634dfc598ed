// Stand-in for the device's setup software, which no registry serves: a text parameter.
namespace Cognex.DataMan.SetupTool.DeviceCommon
{
    public class TextParameter : ContentParameter<string>, ITextParameter
    {
        public TextParameter(string firmwarePath, string defaultValue) : base(firmwarePath, defaultValue)
        {
        }

        public int Length { get; set; }
    }
}
