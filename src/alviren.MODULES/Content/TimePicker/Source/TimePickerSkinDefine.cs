namespace TimePickerControl
{
    public class TimePickerSkinDefine
    {
        public string PanelNormal { get; set; } = "TimePicker_Panel_Normal";
        public string PanelHighlighted { get; set; } = "TimePicker_Panel_Highlighted";
        public string PanelPressed { get; set; } = "TimePicker_Panel_Pressed";
        public string PanelDisabled { get; set; } = "TimePicker_Panel_Disabled";
        public string CleanButtonNormal { get; set; } = "TimePicker_CleanButton_Normal";
        public string CleanButtonHighlighted { get; set; } = "TimePicker_CleanButton_Highlighted";
        public string CleanButtonPressed { get; set; } = "TimePicker_CleanButton_Pressed";
        public string TimeIcon { get; set; } = "TimePicker_TimeIcon";
    }
}
