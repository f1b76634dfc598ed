// Stand-in for the device's setup software, which no registry serves: an enumeration parameter with described values.
namespace Cognex.DataMan.SetupTool.DeviceCommon
{
    using System.Collections.Generic;

    public interface IEnumerationParameter : IContentParameter<int>
    {
        int DefaultValue { get; }

        /// <summary>
        /// The English description of every value, public or not.
        /// </summary>
        IEnumerable<string> ValueDescriptionsEnglish { get; }

        bool IsEnumValuePublic(string valueDescriptionEnglish);

        int GetEnumValue(string valueDescriptionEnglish);
    }
}
