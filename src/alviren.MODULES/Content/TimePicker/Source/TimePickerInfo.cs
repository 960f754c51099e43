/*
 * Supplies catalog metadata for the time picker under the Advanced category: its type key, a
 * thumbnail looked up by that key, and a single literal used as both the display name and the
 * tooltip.
 */
using Common;
using Common._3dpControl;
using UnityEngine;

namespace TimePickerControl
{
    [Register(typeof(IControlInfo), nameof(TimePickerControl))]
    [ControlCatalog(Type = ControlCatalogAttribute.CatalogType.Advanced)]
    public class TimePickerInfo : IControlInfo
    {
        public const string ControlType = "TimePickerControl";
        public string ControlName => "时间选择器";
        public Texture2D ThumbnailTexture => Common.ResourceLoader.GetThumbnail(Type);
        public string Tooltip => "时间选择器";
        public string Type => ControlType;
    }
}
