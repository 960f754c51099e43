/*
 * Declares the TimePicker module with OnDemand false; Initialize does no setup beyond writing a
 * log message.
 */
using Autofac;
using Common;
using Common._3dpControl;
using Tomato.Modularity;
using UnityButton;
using UnityEngine;

namespace TimePickerControl
{
    [Module(ModuleName = "TimePicker", OnDemand = false)]
    public class TimePickerModule : IModule
    {
        public void Initialize(object parameter)
        {
            Debug.Log("Module <TimePicker> Initialize");
        }
    }
}
