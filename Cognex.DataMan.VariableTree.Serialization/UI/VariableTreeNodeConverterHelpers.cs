/*
 * Shared writing steps for the UI variable converters: each converter opens an object, calls
 * WriteGeneralVariableProperties first for the common keys, then optionally WriteValidators and
 * its own keys, and closes the object. Both enums reach the JSON as their lowercased member names,
 * so renaming a member changes the output.
 */
using Cognex.DataMan.VariableTree.Interfaces;
using Newtonsoft.Json;
using System.Collections.Generic;
using System.Linq;

namespace Cognex.DataMan.VariableTree.Serialization.UI
{
    /// <summary>
    /// An enumeration containing possible values of the type field in the json string.
    /// </summary>
    public enum VariableDisplayType
    {
        Number,
        Checkbox,
        TextBox,
        Dropdown,
        RoiEditor,
        PcmThresholdsEditor,
    }

    public enum VariableValidatorType
    {
        Range,
        CoordinatePairRange,
        TextLength,
    }


    internal static class VariableTreeNodeConverterHelpers
    {
        internal static void WriteOnDemandArrays<T>(IEnumerable<T> enumerable, JsonWriter writer)
        {
            // A sequence of exactly one element is written as that bare value, otherwise as an
            // array: [true] gives true, [true, false] gives [true, false], and an empty sequence
            // gives []. The sequence is enumerated twice, once to count it and once to write it.
            if (enumerable.Count() == 1)
            {
                writer.WriteValue(enumerable.ElementAt(0));
            }
            else
            {
                writer.WriteStartArray();
                foreach (var el in enumerable)
                {
                    writer.WriteValue(el);
                }
                writer.WriteEndArray();
            }
        }

        internal static void WriteGeneralVariableProperties<T>(JsonWriter writer, VariableDisplayType displayType, string name, object defaultValue, IEnumerable<bool> enabledStates, IEnumerable<bool> visibleStates, IEnumerable<T> variableValues)
        {
            writer.WritePropertyName("type");
            writer.WriteValue(displayType.ToString().ToLower());
            writer.WritePropertyName("label");
            writer.WriteValue(name);
            writer.WritePropertyName("default");
            // A null default is written as JSON null; any other default is written as its ToString
            // text, so numbers and booleans appear as strings.
            writer.WriteValue(defaultValue?.ToString());
            writer.WritePropertyName("enabled");
            WriteOnDemandArrays(enabledStates, writer);
            writer.WritePropertyName("visible");
            WriteOnDemandArrays(visibleStates, writer);
            writer.WritePropertyName("value");
            WriteOnDemandArrays(variableValues, writer);
        }

        internal static void WriteValidators(JsonWriter writer, VariableValidatorType validatorType, Dictionary<string, object> validatorParameters)
        {
            writer.WritePropertyName("validators");
            writer.WriteStartObject();
            writer.WritePropertyName("type");
            writer.WriteValue(validatorType.ToString().ToLower());
            foreach (var item in validatorParameters)
            {
                writer.WritePropertyName(item.Key);
                // Each parameter value is written as its ToString text, so a bound of 5 appears as
                // "5".
                writer.WriteValue(item.Value.ToString());
            }
            writer.WriteEndObject();
        }
    }
}
