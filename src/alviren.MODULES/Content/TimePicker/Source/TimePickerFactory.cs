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
            TimePickerControl inputTimeControl = control.AddComponentAndInitialize<TimePickerControl>();

            // intput field
            GameObject inputFieldGo = control.transform.Find("InputField").gameObject;
            UnityInputField.UnityInputField inputField = (UnityInputField.UnityInputField)MountControl.Mount(inputFieldGo, nameof(UnityInputField.UnityInputField));
            inputTimeControl.InputField = inputField;

            // CleanButton
            GameObject cleanButtonGo = control.transform.Find("InputField/CleanButton").gameObject;
            UnityButton.UnityButton cleanButton = (UnityButton.UnityButton)MountControl.Mount(cleanButtonGo, nameof(UnityButton.UnityButton));
            inputTimeControl.CleanButton = cleanButton;

            // timeIcon/Image
            GameObject IcGo = control.transform.Find("InputField/Icon").gameObject;
            UnityImage.UnityImage Icon = (UnityImage.UnityImage)MountControl.Mount(IcGo, nameof(UnityImage.UnityImage));
            inputTimeControl.Icon = Icon;

            //timePickerPanel
            GameObject timePanelGo = control.transform.Find("PickerPanel").gameObject;
            UnityImage.UnityImage timePanel = (UnityImage.UnityImage)MountControl.Mount(timePanelGo, nameof(UnityImage.UnityImage));
            inputTimeControl.PickerPanel = timePanel;

            // HourView
            GameObject hourViewGo = control.transform.Find("PickerPanel/HourView").gameObject;
            ScrollviewControl.ScrollviewControl hourView = (ScrollviewControl.ScrollviewControl)MountControl.Mount(hourViewGo, nameof(ScrollviewControl.ScrollviewControl));
            inputTimeControl.HourView = hourView;

            // MinuteView
            GameObject minuteViewGo = control.transform.Find("PickerPanel/MinuteView").gameObject;
            ScrollviewControl.ScrollviewControl minuteView = (ScrollviewControl.ScrollviewControl)MountControl.Mount(minuteViewGo, nameof(ScrollviewControl.ScrollviewControl));
            inputTimeControl.MinuteView = minuteView;

            // SecondView
            GameObject secondViewGo = control.transform.Find("PickerPanel/SecondView").gameObject;
            ScrollviewControl.ScrollviewControl secondView = (ScrollviewControl.ScrollviewControl)MountControl.Mount(secondViewGo, nameof(ScrollviewControl.ScrollviewControl));
            inputTimeControl.SecondView = secondView;

            // ExtendPanel
            GameObject ExtendPanelGo = control.transform.Find("PickerPanel/ExtendPanel").gameObject;
            UnityImage.UnityImage extendPanel = (UnityImage.UnityImage)MountControl.Mount(ExtendPanelGo, nameof(UnityImage.UnityImage));
            inputTimeControl.ExtendPanel = extendPanel;
            
            // toggle 

            // AmToggle
            GameObject amToggleGo = control.transform.Find("PickerPanel/ExtendPanel/AmToggle").gameObject;
            UnityToggle.UnityToggle amToggle = (UnityToggle.UnityToggle)MountControl.Mount(amToggleGo, nameof(UnityToggle.UnityToggle));
            inputTimeControl.AmToggle = amToggle;

            // PmToggle
            GameObject pmToggleGo = control.transform.Find("PickerPanel/ExtendPanel/PmToggle").gameObject;
            UnityToggle.UnityToggle pmToggle = (UnityToggle.UnityToggle)MountControl.Mount(pmToggleGo, nameof(UnityToggle.UnityToggle));
            inputTimeControl.PmToggle = pmToggle;

            // TimePickerItemControl
            GameObject timePickerItemGo = control.transform.Find("Template").gameObject;
            ButtonControl.ButtonControl timePickerItem = (ButtonControl.ButtonControl)MountControl.Mount(timePickerItemGo, nameof(ButtonControl.ButtonControl));
            timePickerItemGo.AddComponentAndInitialize<TimePickerItemControl>().Template = timePickerItem;

            return inputTimeControl;
        }
    }
}
