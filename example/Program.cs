// The host editor's part: load the module, read its catalog entry, create, skin, start and switch a time picker.
using System;
using System.Linq;
using System.Reflection;
using Autofac;
using Common;
using Common._3dpControl;
using OwnBuilt.UI;
using TimePickerControl;
using UnityEngine.UI;

DependencyInjection.Load(typeof(TimePickerModule).Assembly);
var info = DependencyInjection.Container.ResolveKeyed<IControlInfo>("TimePickerControl");
Console.WriteLine($"catalog: {info.ControlName} / {info.Tooltip} / {info.Type} / thumbnail {info.ThumbnailTexture.name} / {info.GetType().GetCustomAttribute<ControlCatalogAttribute>().Type}");

var factory = DependencyInjection.Container.ResolveKeyed<IControlFactory>("TimePickerControl");
var control = (TimePickerControl.TimePickerControl)factory.Create();
foreach (var mounted in new[] { control, factory.Mount(new TimePickerCreator().Create()) })
{
    var parts = mounted.GetType().GetProperties().Select(p => p.GetValue(mounted)).OfType<Control>().Select(part => part.gameObject.name);
    Console.WriteLine($"mounted: {string.Join(", ", parts)}; Template <- {((Control)mounted).transform.Find("Template").GetComponent<TimePickerItemControl>().Template}");
}

var skin = DependencyInjection.Container.ResolveKeyed<SkinSuiteBase>(typeof(TimePickerControl.TimePickerControl));
skin.Apply(control.gameObject);
Console.WriteLine($"skin: {string.Join(", ", skin.Parts.Select(p => $"{p.Part.name} <- {p.Suite.GetType().Name}"))}");

control.OnTimeChanged.AddListener(time => Console.WriteLine($"  changed {time.Hour}:{time.Minute}:{time.Second}"));
control.OnTimePicked.AddListener(time => Console.WriteLine($"  picked {time.Hour}:{time.Minute}:{time.Second}"));
control.gameObject.SendMessage("Start");
Print("started");
control.Time = new TimePicker.TimeData(9, 30, 15);
Print("set");
control.CurrentFormat = TimePicker.Format.Hour12;
Print("12-hour");
control.CurrentStyle = TimePicker.Style.HourMinute;
Print("no seconds");
control.HourView.GetComponentsInChildren<Text>().First(label => label.text == "03").GetComponent<Button>().onClick.Invoke();
Print("hour 03");
control.PmToggle.GetComponent<Toggle>().isOn = true;
Print("PM");
control.CleanButton.GetComponent<Button>().onClick.Invoke();
Print("cleaned");

var runtime = DependencyInjection.Container.Resolve<IRuntime>();
foreach (var mode in new[] { RuntimeMode.Run, RuntimeMode.Edit })
{
    runtime.Mode = mode;
    Console.WriteLine($"{mode}: PickerPanel shown {control.PickerPanel.gameObject.activeSelf}");
}
UnityEngine.Object.DestroyImmediate(control.gameObject);
runtime.Mode = RuntimeMode.Run;
Console.WriteLine($"destroyed, Run: PickerPanel shown {control.PickerPanel.gameObject.activeSelf}");

void Print(string step)
{
    var items = control.HourView.GetComponentsInChildren<Text>();
    Console.WriteLine($"{step}: \"{control.InputField.GetComponent<InputField>().text}\" SecondView {control.SecondView.gameObject.activeSelf} ExtendPanel {control.ExtendPanel.gameObject.activeSelf} AmToggle {control.AmToggle.GetComponent<Toggle>().isOn}; hours {items[0].text}-{items.Last().text}, {items.Sum(item => item.GetComponentsInChildren<Control>().Length)} controls on them, Template keeps {control.transform.Find("Template").GetComponentsInChildren<Control>().Length}");
}
