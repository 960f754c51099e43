/*
 * Wraps a TimePicker component found on the same GameObject and exposes its time, style, format
 * and events as control properties. It also holds references to the child controls that the
 * factory mounts. The TimePicker reference is fetched in OnAwake, so the forwarding members work
 * only after that. From OnStart until OnDestroy the control listens for runtime mode changes and
 * shows the picker panel only in edit mode.
 */
using Autofac;
using Common;
using Common._3dpControl;
using ButtonControl;
using ImageControl;
using OwnBuilt.UI;
using ScrollBarControl;
using ScrollviewControl;
using UICommon._3dpControl;
using UnityButton;
using UnityEngine;
using UnityImage;
using UnityInputField;
using UnityToggle;

namespace TimePickerControl
{
    [Register(typeof(IControl), nameof(TimePickerControl))]
    public class TimePickerControl : Control
    {
        private TimePicker _timePicker;

        public UnityInputField.UnityInputField InputField { get; set; }
        public UnityButton.UnityButton CleanButton { get; set; }
        public UnityImage.UnityImage Icon { get; set; }
        public UnityImage.UnityImage PickerPanel { get; set; }
        public ScrollviewControl.ScrollviewControl HourView { get; set; }
        public ScrollviewControl.ScrollviewControl MinuteView { get; set; }
        public ScrollviewControl.ScrollviewControl SecondView { get; set; }
        public UnityImage.UnityImage ExtendPanel { get; set; }
        public UnityToggle.UnityToggle AmToggle { get; set; }
        public UnityToggle.UnityToggle PmToggle { get; set; }

        /// <summary>
        /// The events and CurrentFormat carry JsonIgnore, so Newtonsoft serialization skips them,
        /// while Time and CurrentStyle are read and written through the TimePicker.
        /// </summary>
        [Newtonsoft.Json.JsonIgnore]
        public TimePicker.TimePickerEvent OnTimePicked => _timePicker.OnTimePicked;

        [Newtonsoft.Json.JsonIgnore]
        public TimePicker.TimeChangedEvent OnTimeChanged => _timePicker.OnTimeChanged;

        public TimePicker.TimeData Time { get { return _timePicker.Time; } set { _timePicker.Time = value; } }

        public TimePicker.Style CurrentStyle { get { return _timePicker.CurrentStyle; } set { _timePicker.CurrentStyle = value; } }

        [Newtonsoft.Json.JsonIgnore]
        public TimePicker.Format CurrentFormat { get { return _timePicker.CurrentFormat; } set { _timePicker.CurrentFormat = value; } }

        protected override void OnAwake()
        {
            base.OnAwake();

            _timePicker = GetComponent<TimePicker>();
        }

        protected override void OnStart()
        {
            base.OnStart();

            var runtime = DependencyInjection.Container.Resolve<IRuntime>();
            runtime.RuntimeContextChangedEvent += Runtime_RuntimeContextChangedEvent;
            // Applies the current mode once right away; without this call the panel would keep its
            // authored visibility until the first mode change.
            Runtime_RuntimeContextChangedEvent(runtime.Mode);
        }

        protected override void OnDestroy()
        {
            base.OnDestroy();

            var runtime = DependencyInjection.Container.Resolve<IRuntime>();
            // Unsubscribes from the resolved runtime so the destroyed control is not called back
            // on later mode changes.
            runtime.RuntimeContextChangedEvent -= Runtime_RuntimeContextChangedEvent;
        }

        private void Runtime_RuntimeContextChangedEvent(RuntimeMode mode)
        {
            PickerPanel.gameObject.SetActive(mode == RuntimeMode.Edit);
        }

        public void Refresh()
        {
            // Does nothing when OnAwake found no TimePicker.
            _timePicker?.Refresh();
        }
    }
}
