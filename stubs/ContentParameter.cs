// Stand-in for the device's setup software, which no registry serves: a parameter that keeps its values and states and raises an event when one of them is set.
namespace Cognex.DataMan.SetupTool.DeviceCommon
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// Starts with its default as its one value, enabled and visible.
    /// </summary>
    public abstract class ContentParameter<T> : IContentParameter<T>
    {
        private IEnumerable<T> _values;
        private IEnumerable<bool> _enabledStates = new[] { true };
        private IEnumerable<bool> _visibleStates = new[] { true };

        protected ContentParameter(string firmwarePath, T defaultValue)
        {
            FirmwarePath = firmwarePath;
            DefaultValue = defaultValue;
            _values = new[] { defaultValue };
        }

        public event ParameterValueChangedInSetupHandler ValueChangedInSetup;

        public event EventHandler EnabledChanged;

        public event EventHandler VisibleChanged;

        public string FirmwarePath { get; }

        public T DefaultValue { get; }

        public IEnumerable<T> Values
        {
            get { return _values; }
            set
            {
                _values = value;
                ValueChangedInSetup?.Invoke(this, new ParameterValueChangedInSetupEventArgs());
            }
        }

        public IEnumerable<bool> EnabledStates
        {
            get { return _enabledStates; }
            set
            {
                _enabledStates = value;
                EnabledChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        public IEnumerable<bool> VisibleStates
        {
            get { return _visibleStates; }
            set
            {
                _visibleStates = value;
                VisibleChanged?.Invoke(this, EventArgs.Empty);
            }
        }
    }
}
