// Stand-in for the device's setup software, which no registry serves: a firmware parameter with its states and change events.
namespace Cognex.DataMan.SetupTool.DeviceCommon
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// A firmware parameter; it may report several enabled and visible states.
    /// </summary>
    public interface IContentParameter
    {
        event ParameterValueChangedInSetupHandler ValueChangedInSetup;

        event EventHandler EnabledChanged;

        event EventHandler VisibleChanged;

        string FirmwarePath { get; }

        IEnumerable<bool> EnabledStates { get; }

        IEnumerable<bool> VisibleStates { get; }
    }

    /// <summary>
    /// A firmware parameter whose values are of type T.
    /// </summary>
    public interface IContentParameter<T> : IContentParameter
    {
        IEnumerable<T> Values { get; }
    }
}
