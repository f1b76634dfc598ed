/*
 * Fills a SetupContainer by hand with one parameter of each of seven kinds and builds a tree over
 * it from the layout at args[0], merged with the layout at args[1] when that is given. It then
 * prints the tree in UI form, then in layout form, and disposes it. args must hold at least one
 * path.
 */
namespace Cognex.DataMan.VariableTree.Example
{
    using System;
    using System.IO;

    using Interfaces;
    using Serialization.Internal;
    using Serialization.UI;
    using SetupTool.DeviceCommon;

    /// <summary>
    /// Plays the caller: a device stand-in with one parameter of each type, a tree built from the
    /// layout file given first (merged with a second one, when given), written in both forms.
    /// </summary>
    public static class Program
    {
        public static void Main(string[] args)
        {
            SetupContainer device = new SetupContainer();
            device.Add(new FixedPointNumberParameter("Light.Gain", 1.5m) { Decimals = 2, Step = 0.01m, Min = 0m, Max = 10m });
            device.Add(new IntegerParameter("Light.Exposure", 500) { Step = 10, Min = 10, Max = 20000 });
            EnumerationParameter illumination = new EnumerationParameter("Light.Illumination", 1);
            illumination.EnumValues.Add("Off", 0);
            illumination.EnumValues.Add("Internal", 1);
            illumination.EnumValues.Add("External", 2);
            illumination.EnumValues.Add("Service", 3);
            // Service stays among the device's values, but because it is private it is left out of
            // the enumeration variable's Options and so out of the UI dropdown.
            illumination.PrivateValues.Add("Service");
            device.Add(illumination);
            device.Add(new BooleanParameter("Light.AutoExposure", true));
            device.Add(new TextParameter("Code.Name", "Label") { Length = 32 });
            device.Add(new CoordinatePairParameter("Code.Region", "0,0,640,480") { MaxX1 = 1280, MaxY1 = 960, MaxX2 = 1280, MaxY2 = 960 });
            device.Add(new CustomThresholdsParameter("Code.Thresholds", "10;20;30"));

            VariableTreeFactory factory = new VariableTreeFactory(device);
            // The first stream is the local layout: where both layouts name a node, the local one
            // wins, and the second stream only adds nodes the first lacks, at any depth.
            IVariableGroup tree = args.Length > 1
                ? factory.MergeVariableTrees(File.OpenRead(args[0]), File.OpenRead(args[1]))
                : factory.BuildVariableTree(File.OpenRead(args[0]));

            Console.WriteLine(new VariableTreeUISerializer().Serialize(tree));
            Console.WriteLine(new VariableTreeInternalSerializer().Serialize(tree));
            tree.Dispose();
        }
    }
}
