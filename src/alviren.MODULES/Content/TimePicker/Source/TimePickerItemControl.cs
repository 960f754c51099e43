/*
 * Marks the item template object and holds the ButtonControl mounted on it.
 */
using Common._3dpControl;
using ButtonControl;
using UnityEngine;

namespace TimePickerControl
{
    public class TimePickerItemControl : Control
    {
        public ButtonControl.ButtonControl Template { get; set; }
		
        protected void Awake()
        {
            // When IsTemplate is false as Awake runs, every Control on this object and its
            // descendants is destroyed immediately; the default true leaves them in place.
            if (IsTemplate == false)
            {
                var childrenControl = GetComponentsInChildren<Common._3dpControl.Control>();
                if (childrenControl != null && childrenControl.Length > 0)
                {
                    for (int i = 0; i < childrenControl.Length; i++)
                        Object.DestroyImmediate(childrenControl[i]);
                }
            }
        }

        public bool IsTemplate = true;
    }
}
