/*
 * Checks the variable tree against a SetupContainer filled in the constructor with one parameter
 * of each kind, covering building, merging, path lookup, live reads, change events and both JSON
 * forms. xUnit creates a new instance for each test, so each test starts from fresh parameters and
 * builds its own tree through Build. _exposure and _mode are kept as fields so that tests can
 * change their values and states after the tree exists and watch the change arrive through the
 * variables.
 */
namespace Cognex.DataMan.VariableTree.Tests
{
    using System;
    using System.IO;
    using System.Linq;
    using System.Text;
    using Newtonsoft.Json.Linq;
    using Xunit;

    using Interfaces;
    using Serialization.Internal;
    using Serialization.UI;
    using SetupTool.DeviceCommon;

    public class VariableTreeTests
    {
        /// <summary>
        /// String values are firmware paths and objects are groups. Focus names a path the device
        /// lacks, and Count is a number, which the first test expects to be dropped rather than
        /// turned into a node.
        /// </summary>
        private const string Layout = @"{
            'Light': { 'Gain': 'P.Gain', 'Exposure': 'P.Exposure', 'Focus': 'P.Missing', 'Mode': 'P.Mode',
                       'Auto': 'P.Auto', 'Nested': { 'Label': 'P.Label' }, 'Count': 3 },
            'Region': 'P.Region', 'Thresholds': 'P.Thresholds' }";

        private readonly SetupContainer _device = new SetupContainer();
        private readonly IntegerParameter _exposure = new IntegerParameter("P.Exposure", 500) { Step = 10, Min = 10, Max = 2000 };
        private readonly EnumerationParameter _mode = new EnumerationParameter("P.Mode", 1);

        public VariableTreeTests()
        {
            _mode.EnumValues.Add("Off", 0);
            _mode.EnumValues.Add("On", 1);
            _mode.EnumValues.Add("Service", 2);
            _mode.PrivateValues.Add("Service");
            _device.Add(new FixedPointNumberParameter("P.Gain", 1.5m) { Decimals = 2, Step = 0.01m, Min = 0m, Max = 10m });
            _device.Add(_exposure);
            _device.Add(_mode);
            _device.Add(new BooleanParameter("P.Auto", true));
            _device.Add(new TextParameter("P.Label", "abc") { Length = 32 });
            // The bounds differ so that each can be told apart in the UI form: MinX1 is 1, MaxX1
            // 640, MaxY1 480, MaxX2 641 and MaxY2 481. MinY1, MinX2 and MinY2 stay 0 and are still
            // written, as "0".
            _device.Add(new CoordinatePairParameter("P.Region", "1,2,3,4") { MinX1 = 1, MaxX1 = 640, MaxY1 = 480, MaxX2 = 641, MaxY2 = 481 });
            _device.Add(new CustomThresholdsParameter("P.Thresholds", "10;20"));
        }

        /// <summary>
        /// Wraps a JSON string as a UTF-8 stream, since the factory reads layouts from streams.
        /// </summary>
        private static Stream Json(string json)
        {
            return new MemoryStream(Encoding.UTF8.GetBytes(json));
        }

        /// <summary>
        /// Builds a fresh tree over _device from Layout by default; the round-trip test passes a
        /// serialized layout instead.
        /// </summary>
        private IVariableGroup Build(string json = Layout)
        {
            return new VariableTreeFactory(_device).BuildVariableTree(Json(json));
        }

        [Fact]
        public void BuildsOneNodeTypeForEachParameterTypeAndSkipsOtherValues()
        {
            IVariableGroup tree = Build();

            IVariableGroup light = tree.LookUpChildNode<IVariableGroup>("/Light");
            // Count, a number, is missing, and the rest keep the layout's key order, so Nested
            // sits at index 5.
            Assert.Equal(new[] { "Gain", "Exposure", "Focus", "Mode", "Auto", "Nested" }, light.ChildNodes.Select(n => n.Name));
            Assert.Equal("/Light/Gain", tree.LookUpChildNode<IFixedPointNumberVariable>("/Light/Gain").ViewPath);
            Assert.IsAssignableFrom<IIntegerVariable>(light.ChildNodes[1]);
            Assert.IsAssignableFrom<IEnumerationVariable>(light.ChildNodes[3]);
            Assert.IsAssignableFrom<IBooleanVariable>(light.ChildNodes[4]);
            Assert.Equal("/Light/Nested/Label", tree.LookUpChildNode<ITextVariable>("/Light/Nested/Label").ViewPath);
            Assert.IsAssignableFrom<ICoordinatePairVariable>(tree.ChildNodes[1]);
            Assert.IsAssignableFrom<ICustomThresholdsVariable>(tree.ChildNodes[2]);
            // Focus still becomes a node that keeps its firmware path. With no parameter behind
            // it, its enabled and visible states each read as a single false.
            IVariable unknown = tree.LookUpChildNode<IVariable>("/Light/Focus");
            Assert.Equal("P.Missing", unknown.FirmwarePath);
            Assert.Equal(new[] { false }, unknown.GetVariableEnabledStates());
            Assert.Equal(new[] { false }, unknown.GetVariableVisibleStates());
            Assert.Throws<ArgumentNullException>(() => new VariableTreeFactory(_device).BuildVariableTree(null));
        }

        [Fact]
        public void MergeKeepsLocalNodesAndAddsRemoteOnesAtAnyDepth()
        {
            VariableTreeFactory factory = new VariableTreeFactory(_device);
            // Both layouts name Light/Gain. The local one maps it to P.Exposure, so the node is an
            // integer variable, while the remote Deep group is added inside the existing Light
            // group. Root nodes found only in the remote layout come after the local ones, giving
            // Light, Auto, Mode.
            IVariableGroup tree = factory.MergeVariableTrees(
                Json("{ 'Light': { 'Gain': 'P.Exposure' }, 'Auto': 'P.Auto' }"),
                Json("{ 'Light': { 'Gain': 'P.Gain', 'Deep': { 'Label': 'P.Label' } }, 'Mode': 'P.Mode' }"));

            Assert.Equal("P.Exposure", tree.LookUpChildNode<IIntegerVariable>("/Light/Gain").FirmwarePath);
            Assert.Equal("P.Label", tree.LookUpChildNode<ITextVariable>("/Light/Deep/Label").FirmwarePath);
            Assert.Equal(new[] { "Light", "Auto", "Mode" }, tree.ChildNodes.Select(n => n.Name));
            // A null stream throws on either side.
            Assert.Throws<ArgumentNullException>(() => factory.MergeVariableTrees(Json("{}"), null));
            Assert.Throws<ArgumentNullException>(() => factory.MergeVariableTrees(null, Json("{}")));
        }

        /// <summary>
        /// The paths lack the leading slash, name a missing first group, and name a missing child
        /// of an existing group; each must throw ArgumentException.
        /// </summary>
        [Theory]
        [InlineData("Light/Gain")]
        [InlineData("/Dark/Gain")]
        [InlineData("/Light/Dark")]
        public void LookUpRejectsMalformedOrMissingPaths(string viewPath)
        {
            Assert.Throws<ArgumentException>(() => Build().LookUpChildNode<IVariable>(viewPath));
        }

        [Fact]
        public void VariableReadsItsParameter()
        {
            IVariableGroup tree = Build();
            IIntegerVariable exposure = tree.LookUpChildNode<IIntegerVariable>("/Light/Exposure");
            // The parameter is changed after the tree is built, so the assertions show that the
            // variable reads its parameter on each call. Default stays 500 because it comes from
            // DefaultValue, not from Values.
            _exposure.Values = new[] { 20, 30 };
            _exposure.EnabledStates = new[] { false, true };
            _exposure.VisibleStates = new[] { true, false };

            Assert.Equal(new object[] { 500, "P.Exposure", 10, 10, 2000 }, new object[] { exposure.Default, exposure.FirmwarePath, exposure.Step, exposure.Min, exposure.Max });
            Assert.Equal(new[] { 20, 30 }, exposure.GetVariableValues());
            Assert.Equal(new[] { false, true }, exposure.GetVariableEnabledStates());
            Assert.Equal(new[] { true, false }, exposure.GetVariableVisibleStates());
            // Service is private on _mode, so Options holds only Off and On.
            Assert.Equal(new[] { "Off", "On" }, tree.LookUpChildNode<IEnumerationVariable>("/Light/Mode").Options.Values);
        }

        [Fact]
        public void ChangesReachEveryGroupUpToTheRootUntilDisposed()
        {
            IVariableGroup tree = Build();
            IVariableGroup light = tree.LookUpChildNode<IVariableGroup>("/Light");
            int raised = 0;
            // Value changes are counted on both the root and Light, but enabled and visible
            // changes only on the root.
            tree.VariableValueChanged += (sender, e) => raised++;
            light.VariableValueChanged += (sender, e) => raised++;
            tree.VariableEnabledChanged += (sender, e) => raised++;
            tree.VariableVisibleChanged += (sender, e) => raised++;

            _exposure.Values = new[] { 20 };
            // One value change reaches both Light and the root, raising twice; each state change
            // below adds one more, giving 4.
            Assert.Equal(2, raised);
            _exposure.EnabledStates = new[] { false };
            _exposure.VisibleStates = new[] { false };
            Assert.Equal(4, raised);

            // After Dispose the tree no longer hears its parameters, so all three setters leave
            // the count at 4.
            tree.Dispose();
            _exposure.Values = new[] { 30 };
            _exposure.EnabledStates = new[] { true };
            _exposure.VisibleStates = new[] { true };
            Assert.Equal(4, raised);
        }

        [Fact]
        public void UIFormWritesEachShownVariableAndLeavesOutUnknownOnes()
        {
            JObject ui = JObject.Parse(new VariableTreeUISerializer().Serialize(Build()));
            JObject light = (JObject)ui["Light"];

            // Groups are keyed by name and variables by view path, and Nested comes before Light's
            // variables. Focus, whose parameter is unknown, is left out.
            Assert.Equal(new[] { "Nested", "/Light/Gain", "/Light/Exposure", "/Light/Mode", "/Light/Auto" }, light.Properties().Select(p => p.Name));
            // Defaults are written as strings and values in their own JSON type, so Gain has "1.5"
            // beside 1.5 and Auto has "True" beside true. Range bounds are strings, and only the
            // fixed point form adds decimals.
            Assert.Equal(@"{""type"":""number"",""label"":""Gain"",""default"":""1.5"",""enabled"":true,""visible"":true,""value"":1.5,""validators"":{""type"":""range"",""min"":""0"",""max"":""10""},""step"":0.01,""decimals"":2}",
                light["/Light/Gain"].ToString(Newtonsoft.Json.Formatting.None));
            Assert.Equal(@"{""type"":""number"",""label"":""Exposure"",""default"":""500"",""enabled"":true,""visible"":true,""value"":500,""validators"":{""type"":""range"",""min"":""10"",""max"":""2000""},""step"":10}",
                light["/Light/Exposure"].ToString(Newtonsoft.Json.Formatting.None));
            Assert.Equal(@"{""type"":""dropdown"",""label"":""Mode"",""default"":""1"",""enabled"":true,""visible"":true,""value"":1,""options"":{""Off"":0,""On"":1}}",
                light["/Light/Mode"].ToString(Newtonsoft.Json.Formatting.None));
            Assert.Equal(@"{""type"":""checkbox"",""label"":""Auto"",""default"":""True"",""enabled"":true,""visible"":true,""value"":true}",
                light["/Light/Auto"].ToString(Newtonsoft.Json.Formatting.None));
            Assert.Equal(@"{""type"":""textbox"",""label"":""Label"",""default"":""abc"",""enabled"":true,""visible"":true,""value"":""abc"",""validators"":{""type"":""textlength"",""maxLength"":""32""}}",
                light["Nested"]["/Light/Nested/Label"].ToString(Newtonsoft.Json.Formatting.None));
            // The bounds of the first point come before those of the second, minimums before
            // maximums, each as a string.
            Assert.Equal(@"{""type"":""roieditor"",""label"":""Region"",""default"":""1,2,3,4"",""enabled"":true,""visible"":true,""value"":""1,2,3,4"",""validators"":{""type"":""coordinatepairrange"",""minX1"":""1"",""minY1"":""0"",""maxX1"":""640"",""maxY1"":""480"",""minX2"":""0"",""minY2"":""0"",""maxX2"":""641"",""maxY2"":""481""}}",
                ui["/Region"].ToString(Newtonsoft.Json.Formatting.None));
            Assert.Equal(@"{""type"":""pcmthresholdseditor"",""label"":""Thresholds"",""default"":""10;20"",""enabled"":true,""visible"":true,""value"":""10;20""}",
                ui["/Thresholds"].ToString(Newtonsoft.Json.Formatting.None));
        }

        [Fact]
        public void LayoutFormReadsBackIntoTheSameTree()
        {
            // The layout form keeps Focus with its firmware path even though the device lacks it,
            // while Count is gone. Rebuilding from this output and writing it again must give the
            // same string.
            string layout = new VariableTreeInternalSerializer().Serialize(Build());

            Assert.Equal("P.Missing", (string)JObject.Parse(layout)["Light"]["Focus"]);
            Assert.Equal(layout, new VariableTreeInternalSerializer().Serialize(Build(layout)));
        }
    }
}
