using System;
using System.IO;
using System.Linq;
using System.Reflection;
using Autofac;
using Common;
using Common._3dpControl;
using OwnBuilt.UI;
using UnityEngine.UI;
using Xunit;

namespace TimePickerControl.Tests
{
    public class TimePickerTests
    {
        private static IControlFactory Load()
        {
            DependencyInjection.Load(typeof(TimePickerModule).Assembly);
            return DependencyInjection.Container.ResolveKeyed<IControlFactory>("TimePickerControl");
        }

        private static TimePickerControl Start()
        {
            var control = (TimePickerControl)Load().Create();
            control.gameObject.SendMessage("Start");
            return control;
        }

        private static string Text(TimePickerControl control) => control.InputField.GetComponent<InputField>().text;

        [Fact]
        public void LoadInitializesTheModuleAndListsItInTheCatalog()
        {
            var log = new StringWriter();
            Console.SetOut(log);
            Load();
            Assert.Contains("Module <TimePicker> Initialize", log.ToString());
            var info = DependencyInjection.Container.ResolveKeyed<IControlInfo>("TimePickerControl");
            Assert.Equal(("时间选择器", "时间选择器", "TimePickerControl"), (info.ControlName, info.Tooltip, info.Type));
            Assert.NotNull(info.ThumbnailTexture);
            Assert.Equal(ControlCatalogAttribute.CatalogType.Advanced, info.GetType().GetCustomAttribute<ControlCatalogAttribute>().Type);
        }

        [Fact]
        public void CreateAndMountJoinEveryPart()
        {
            var control = (TimePickerControl)Load().Create();
            Assert.Equal(10, typeof(TimePickerControl).GetProperties().Count(p => p.GetValue(control) is Control));
            var item = control.transform.Find("Template").GetComponent<TimePickerItemControl>();
            Assert.Same(item.GetComponent<ButtonControl.ButtonControl>(), item.Template);
            var existing = new TimePickerCreator().Create();
            Assert.Same(existing.transform.Find("PickerPanel/ExtendPanel/PmToggle").gameObject, ((TimePickerControl)Load().Mount(existing)).PmToggle.gameObject);
        }

        [Fact]
        public void SkinGivesEachPartItsAssets()
        {
            var control = (TimePickerControl)Load().Create();
            var skin = DependencyInjection.Container.ResolveKeyed<SkinSuiteBase>(typeof(TimePickerControl));
            skin.Apply(control.gameObject);
            var inputField = (UnityInputField.UnityInputFieldSkinSuite)skin.Parts.Single(p => p.Part == control.InputField.gameObject).Suite;
            Assert.Equal(new TimePickerSkinDefine().PanelDisabled, inputField.InputFieldSkinDefine.Disable);
            Assert.Equal(2, skin.Parts.Count(p => p.Part.name == "Checkmark"));
        }

        [Fact]
        public void TimeIsShownInTheCurrentStyleAndFormat()
        {
            var control = Start();
            var changed = new TimePicker.TimeData();
            control.OnTimeChanged.AddListener(time => changed = time);
            control.Time = new TimePicker.TimeData(9, 30, 15);
            Assert.Equal((9, "09:30:15"), (changed.Hour, Text(control)));
            control.CurrentFormat = TimePicker.Format.Hour12;
            Assert.Equal(("09:30:15 AM", true), (Text(control), control.ExtendPanel.gameObject.activeSelf));
            control.CurrentStyle = TimePicker.Style.HourMinute;
            Assert.Equal(("09:30 AM", false), (Text(control), control.SecondView.gameObject.activeSelf));
            control.Time = new TimePicker.TimeData(0, 0, 0);
            Assert.Equal("12:00 AM", Text(control));
            control.Time = new TimePicker.TimeData(12, 0, 0);
            Assert.Equal("12:00 PM", Text(control));
        }

        [Fact]
        public void ItemsAndTogglesPickTheTime()
        {
            var control = Start();
            var picked = "";
            control.OnTimePicked.AddListener(time => picked += $" {time.Hour}:{time.Minute}");
            control.CurrentFormat = TimePicker.Format.Hour12;
            control.Time = new TimePicker.TimeData(9, 30, 0);
            control.HourView.GetComponentsInChildren<Text>().Single(label => label.text == "03").GetComponent<Button>().onClick.Invoke();
            control.PmToggle.GetComponent<Toggle>().isOn = true;
            Assert.Equal("03:30:00 PM", Text(control));
            control.AmToggle.GetComponent<Toggle>().isOn = true;
            Assert.Equal(" 3:30 15:30 3:30", picked);
            control.CleanButton.GetComponent<Button>().onClick.Invoke();
            Assert.Equal("", Text(control));
        }

        [Fact]
        public void PickerPanelFollowsTheModeUntilDestroyed()
        {
            var control = Start();
            var runtime = DependencyInjection.Container.Resolve<IRuntime>();
            runtime.Mode = RuntimeMode.Run;
            Assert.False(control.PickerPanel.gameObject.activeSelf);
            runtime.Mode = RuntimeMode.Edit;
            Assert.True(control.PickerPanel.gameObject.activeSelf);
            UnityEngine.Object.DestroyImmediate(control.gameObject);
            runtime.Mode = RuntimeMode.Run;
            Assert.True(control.PickerPanel.gameObject.activeSelf);
        }

        [Fact]
        public void ItemsLoseTheirControlsAndTheTemplateKeepsThem()
        {
            var control = Start();
            Assert.Equal(24, control.HourView.GetComponentsInChildren<Text>().Length);
            control.CurrentFormat = TimePicker.Format.Hour12;
            var items = control.HourView.GetComponentsInChildren<Text>();
            Assert.Equal((12, 0), (items.Length, items.Sum(item => item.GetComponentsInChildren<Control>().Length)));
            Assert.Equal(2, control.transform.Find("Template").GetComponentsInChildren<Control>().Length);
        }
    }
}
