// Stand-in for the device's setup software, which no registry serves: an enumeration parameter.
namespace Cognex.DataMan.SetupTool.DeviceCommon
{
    using System.Collections.Generic;

    /// <summary>
    /// EnumValues maps each English description to its value; descriptions in PrivateValues are
    /// not public.
    /// </summary>
    public class EnumerationParameter : ContentParameter<int>, IEnumerationParameter
    {
        public EnumerationParameter(string firmwarePath, int defaultValue) : base(firmwarePath, defaultValue)
        {
        }

        public Dictionary<string, int> EnumValues { get; } = new Dictionary<string, int>();

        public HashSet<string> PrivateValues { get; } = new HashSet<string>();

        public IEnumerable<string> ValueDescriptionsEnglish
        {
            get { return EnumValues.Keys; }
        }

        public bool IsEnumValuePublic(string valueDescriptionEnglish)
        {
            return EnumValues.ContainsKey(valueDescriptionEnglish) && !PrivateValues.Contains(valueDescriptionEnglish);
        }

        public int GetEnumValue(string valueDescriptionEnglish)
        {
            return EnumValues[valueDescriptionEnglish];
        }
    }
}
