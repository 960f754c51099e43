using Common._3dpControl;
using OwnBuilt.UI;
using UnityEngine;
using UnityEngine.UI;

namespace TimePickerControl
{
    public class TimePickerCreator : ControlCreator
    {
        public override GameObject Create()
        {
            var root = new GameObject(nameof(TimePickerControl));
            var inputField = AddChild(root, "InputField");
            inputField.AddComponent<InputField>();
            AddChild(inputField, "CleanButton").AddComponent<Button>();
            AddChild(inputField, "Icon");

            var pickerPanel = AddChild(root, "PickerPanel");
            AddChild(pickerPanel, "HourView");
            AddChild(pickerPanel, "MinuteView");
            AddChild(pickerPanel, "SecondView");
            var extendPanel = AddChild(pickerPanel, "ExtendPanel");
            foreach (var name in new[] { "AmToggle", "PmToggle" })
            {
                var toggle = AddChild(extendPanel, name);
                toggle.AddComponent<Toggle>();
                AddChild(AddChild(toggle, "Background"), "Checkmark");
            }

            var template = AddChild(root, "Template");
            template.AddComponent<Button>();
            template.AddComponent<Text>();
            template.SetActive(false);

            root.AddComponent<TimePicker>();
            return root;
        }

        private static GameObject AddChild(GameObject parent, string name)
        {
            var child = new GameObject(name);
            child.transform.SetParent(parent.transform);
            return child;
        }
    }
}
