using System;
using TimePickerControl;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

namespace OwnBuilt.UI
{
    public class TimePicker : MonoBehaviour
    {
        [Serializable]
        public struct TimeData
        {
            public int Hour;
            public int Minute;
            public int Second;

            public TimeData(int hour, int minute, int second)
            {
                Hour = hour;
                Minute = minute;
                Second = second;
            }
        }

        public enum Style
        {
            HourMinuteSecond,
            HourMinute
        }

        public enum Format
        {
            Hour24,
            Hour12
        }

        public class TimePickerEvent : UnityEvent<TimeData>
        {
        }

        public class TimeChangedEvent : UnityEvent<TimeData>
        {
        }

        private TimeData _time;
        private Style _currentStyle;
        private Format _currentFormat;

        public TimePickerEvent OnTimePicked { get; } = new TimePickerEvent();

        public TimeChangedEvent OnTimeChanged { get; } = new TimeChangedEvent();

        public TimeData Time
        {
            get { return _time; }
            set
            {
                _time = value;
                OnTimeChanged.Invoke(value);
                Refresh();
            }
        }

        public Style CurrentStyle { get { return _currentStyle; } set { _currentStyle = value; Refresh(); } }

        public Format CurrentFormat { get { return _currentFormat; } set { _currentFormat = value; Refresh(); } }

        private void Awake()
        {
            Part<Button>("InputField/CleanButton").onClick.AddListener(() => Part<InputField>("InputField").text = string.Empty);
            Part<Toggle>("PickerPanel/ExtendPanel/AmToggle").onValueChanged.AddListener(isOn => PickHalf(isOn, false));
            Part<Toggle>("PickerPanel/ExtendPanel/PmToggle").onValueChanged.AddListener(isOn => PickHalf(isOn, true));
        }

        private void Start()
        {
            Refresh();
        }

        public void Refresh()
        {
            var twelveHour = _currentFormat == Format.Hour12;
            var hour = twelveHour ? (_time.Hour + 11) % 12 + 1 : _time.Hour;
            var text = $"{hour:00}:{_time.Minute:00}";
            if (_currentStyle == Style.HourMinuteSecond)
                text += $":{_time.Second:00}";
            if (twelveHour)
                text += _time.Hour < 12 ? " AM" : " PM";
            Part<InputField>("InputField").text = text;

            transform.Find("PickerPanel/SecondView").gameObject.SetActive(_currentStyle == Style.HourMinuteSecond);
            transform.Find("PickerPanel/ExtendPanel").gameObject.SetActive(twelveHour);
            Part<Toggle>("PickerPanel/ExtendPanel/AmToggle").isOn = _time.Hour < 12;
            Part<Toggle>("PickerPanel/ExtendPanel/PmToggle").isOn = _time.Hour >= 12;

            Fill("PickerPanel/HourView", twelveHour ? 1 : 0, twelveHour ? 12 : 24, h => new TimeData(twelveHour ? h % 12 + _time.Hour / 12 * 12 : h, _time.Minute, _time.Second));
            Fill("PickerPanel/MinuteView", 0, 60, m => new TimeData(_time.Hour, m, _time.Second));
            Fill("PickerPanel/SecondView", 0, 60, s => new TimeData(_time.Hour, _time.Minute, s));
        }

        private void Fill(string path, int first, int count, Func<int, TimeData> timeOf)
        {
            var view = transform.Find(path);
            for (var i = view.childCount - 1; i >= 0; i--)
                DestroyImmediate(view.GetChild(i).gameObject);
            for (var value = first; value < first + count; value++)
            {
                var item = Instantiate(transform.Find("Template").gameObject, view);
                item.GetComponent<TimePickerItemControl>().IsTemplate = false;
                item.GetComponent<Text>().text = value.ToString("00");
                var itemValue = value;
                item.GetComponent<Button>().onClick.AddListener(() => Pick(timeOf(itemValue)));
                item.SetActive(true);
            }
        }

        private T Part<T>(string path)
        {
            return transform.Find(path).GetComponent<T>();
        }

        private void PickHalf(bool isOn, bool pm)
        {
            if (isOn && (_time.Hour >= 12) != pm)
                Pick(new TimeData(_time.Hour % 12 + (pm ? 12 : 0), _time.Minute, _time.Second));
        }

        private void Pick(TimeData time)
        {
            Time = time;
            OnTimePicked.Invoke(time);
        }
    }
}
