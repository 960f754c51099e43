/*
 * Builds and wires the time picker's control tree. Create generates a fresh hierarchy with
 * TimePickerCreator and hands it to Mount, and Mount can also be called on an existing hierarchy.
 * Mount adds a TimePickerControl to the root. For each known child path it finds the object,
 * mounts it through MountControl with the factory keyed by the child control's type name, casts
 * the result and stores it on the TimePickerControl. The hierarchy must contain every path,
 * because a failed Transform.Find returns null and the following .gameObject access throws.
 */
using Autofac;
using Common._3dpControl;
using OwnBuilt.UI;
using ScrollBarControl;
using ScrollviewControl;
using UICommon._3dpControl;
using ButtonControl;
using UnityButton;
using UnityEngine;
using UnityImage;
using UnityInputField;
using UnityToggle;

namespace TimePickerControl
{
    [Register(typeof(IControlFactory), nameof(TimePickerControl))]
    public class TimePickerFactory : IControlFactory
    {
        public IControl Create()
        {
            var creator = new TimePickerCreator();
            return Mount(creator.Create());
        }

        public IControl Mount(GameObject control)
        {
            // The root control is added first so that each child can be assigned to its properties
            // as soon as it is mounted.
            TimePickerControl timePickerControl = control.AddComponentAndInitialize<TimePickerControl>();

            // input field
            GameObject inputFieldGo = control.transform.Find("InputField").gameObject;
            // Each cast assumes the keyed factory returns exactly that type; any other type throws
            // InvalidCastException and stops mounting partway through.
            UnityInputField.UnityInputField inputField = (UnityInputField.UnityInputField)MountControl.Mount(inputFieldGo, nameof(UnityInputField.UnityInputField));
            timePickerControl.InputField = inputField;

            // CleanButton
            GameObject cleanButtonGo = control.transform.Find("InputField/CleanButton").gameObject;
            UnityButton.UnityButton cleanButton = (UnityButton.UnityButton)MountControl.Mount(cleanButtonGo, nameof(UnityButton.UnityButton));
            timePickerControl.CleanButton = cleanButton;

            // timeIcon/Image
            GameObject iconGo = control.transform.Find("InputField/Icon").gameObject;
            UnityImage.UnityImage icon = (UnityImage.UnityImage)MountControl.Mount(iconGo, nameof(UnityImage.UnityImage));
            timePickerControl.Icon = icon;

            //timePickerPanel
            GameObject pickerPanelGo = control.transform.Find("PickerPanel").gameObject;
            // PickerPanel is the object whose visibility TimePickerControl later switches by
            // runtime mode.
            UnityImage.UnityImage pickerPanel = (UnityImage.UnityImage)MountControl.Mount(pickerPanelGo, nameof(UnityImage.UnityImage));
            timePickerControl.PickerPanel = pickerPanel;

            // HourView
            GameObject hourViewGo = control.transform.Find("PickerPanel/HourView").gameObject;
            ScrollviewControl.ScrollviewControl hourView = (ScrollviewControl.ScrollviewControl)MountControl.Mount(hourViewGo, nameof(ScrollviewControl.ScrollviewControl));
            timePickerControl.HourView = hourView;

            // MinuteView
            GameObject minuteViewGo = control.transform.Find("PickerPanel/MinuteView").gameObject;
            ScrollviewControl.ScrollviewControl minuteView = (ScrollviewControl.ScrollviewControl)MountControl.Mount(minuteViewGo, nameof(ScrollviewControl.ScrollviewControl));
            timePickerControl.MinuteView = minuteView;

            // SecondView
            GameObject secondViewGo = control.transform.Find("PickerPanel/SecondView").gameObject;
            ScrollviewControl.ScrollviewControl secondView = (ScrollviewControl.ScrollviewControl)MountControl.Mount(secondViewGo, nameof(ScrollviewControl.ScrollviewControl));
            timePickerControl.SecondView = secondView;

            // ExtendPanel
            GameObject extendPanelGo = control.transform.Find("PickerPanel/ExtendPanel").gameObject;
            UnityImage.UnityImage extendPanel = (UnityImage.UnityImage)MountControl.Mount(extendPanelGo, nameof(UnityImage.UnityImage));
            timePickerControl.ExtendPanel = extendPanel;
            
            // toggle 

            // AmToggle
            GameObject amToggleGo = control.transform.Find("PickerPanel/ExtendPanel/AmToggle").gameObject;
            // These paths are nested under ExtendPanel, but each Find resolves from the root, so
            // the lookup does not depend on the panel having been mounted first.
            UnityToggle.UnityToggle amToggle = (UnityToggle.UnityToggle)MountControl.Mount(amToggleGo, nameof(UnityToggle.UnityToggle));
            timePickerControl.AmToggle = amToggle;

            // PmToggle
            GameObject pmToggleGo = control.transform.Find("PickerPanel/ExtendPanel/PmToggle").gameObject;
            UnityToggle.UnityToggle pmToggle = (UnityToggle.UnityToggle)MountControl.Mount(pmToggleGo, nameof(UnityToggle.UnityToggle));
            timePickerControl.PmToggle = pmToggle;

            // TimePickerItemControl
            GameObject timePickerItemGo = control.transform.Find("Template").gameObject;
            // The Template object is mounted as a ButtonControl and then also given a
            // TimePickerItemControl that holds that button; unlike the other children, it is not
            // stored on the TimePickerControl.
            ButtonControl.ButtonControl timePickerItem = (ButtonControl.ButtonControl)MountControl.Mount(timePickerItemGo, nameof(ButtonControl.ButtonControl));
            timePickerItemGo.AddComponentAndInitialize<TimePickerItemControl>().Template = timePickerItem;

            return timePickerControl;
        }
    }
}
