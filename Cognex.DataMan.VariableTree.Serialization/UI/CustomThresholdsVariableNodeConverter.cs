/*
 * Writes a custom thresholds variable for the UI as a JSON object holding only the shared general
 * properties; no validators or extra keys are added.
 */
using Cognex.DataMan.VariableTree.Interfaces;
using Newtonsoft.Json;
using static Cognex.DataMan.VariableTree.Serialization.UI.VariableTreeNodeConverterHelpers;

namespace Cognex.DataMan.VariableTree.Serialization.UI
{
    class CustomThresholdsVariableNodeConverter : JsonConverter
    {
        /// <summary>
        /// Checks whether the type is supported by this converter.
        /// <param name="objectType">The type to check</param>
        /// </summary>
        public override bool CanConvert(System.Type objectType)
        {
            // Matches any type assignable to ICustomThresholdsVariable; the UI serializer lists
            // this converter before its catch-all one, so such nodes are written here.
            return typeof(ICustomThresholdsVariable).IsAssignableFrom(objectType);
        }

        public override object ReadJson(JsonReader reader, System.Type objectType, object existingValue, JsonSerializer serializer)
        {
            return null;
        }

        public override bool CanWrite { get { return true; } }

        public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
        {
            var node = (ICustomThresholdsVariable)value;
            writer.WriteStartObject();
            // PcmThresholdsEditor is lowercased by the helper, so the type key reads
            // "pcmthresholdseditor".
            WriteGeneralVariableProperties(writer, VariableDisplayType.PcmThresholdsEditor, node.Name, node.Default, node.GetVariableEnabledStates(), node.GetVariableVisibleStates(), node.GetVariableValues());
            writer.WriteEndObject();
        }
    }
}
