// Stand-in for the host editor's other controls, their factory and the skin suites and defines the module sets.
using Common._3dpControl;
using UICommon._3dpControl;
using UnityEngine;
using UnityEngine.UI;

namespace Common._3dpControl
{
    // The host registers one under each of these controls' class names.
    public class StandInFactory<T> : IControlFactory where T : Control, new()
    {
        public IControl Create() => Mount(new GameObject(typeof(T).Name));

        public IControl Mount(GameObject control) => control.AddComponentAndInitialize<T>();
    }
}

namespace UnityInputField
{
    public class UnityInputField : Control
    {
    }

    public class UnityInputFieldSkinSuite : SkinSuiteBase
    {
        public InputFieldSkinDefine InputFieldSkinDefine { get; set; }
    }
}

namespace UnityButton
{
    public class UnityButton : Control
    {
    }

    public class UnityButtonSkinSuite : SkinSuiteBase
    {
        public ButtonSkinDefine ButtonSkinDefine { get; set; }
    }
}

namespace UnityImage
{
    public class UnityImage : Control
    {
    }

    public class UnityImageSkinSuite : SkinSuiteBase
    {
        public string AssetName { get; set; }
    }
}

namespace UnityToggle
{
    public class UnityToggle : Control
    {
        public Selectable ControlSelectable => GetComponent<Selectable>();
    }
}

namespace ButtonControl
{
    public class ButtonControl : Control
    {
    }

    public class ButtonSkinSuite : SkinSuiteBase
    {
        public ButtonSkinDefine ButtonSkinDefine { get; set; }
    }
}

namespace ImageControl
{
    public class ImageControl : Control
    {
    }

    public class ImageSkinDefine
    {
        public string AssetName { get; set; }
    }

    public class ImageSkinSuite : SkinSuiteBase
    {
        public ImageSkinDefine ImageSkinDefine { get; } = new ImageSkinDefine();
    }
}

namespace ScrollBarControl
{
    public class ScrollBarControl : Control
    {
    }

    public class ScrollBarSkinSuite : SkinSuiteBase
    {
    }
}

namespace ScrollviewControl
{
    public class ScrollviewControl : Control
    {
        public ImageControl.ImageControl BackGroundImageControl { get; set; }

        public ScrollBarControl.ScrollBarControl VerScrollbarControl { get; set; }

        protected override void OnAwake()
        {
            BackGroundImageControl = gameObject.AddComponent<ImageControl.ImageControl>();
            VerScrollbarControl = gameObject.AddComponent<ScrollBarControl.ScrollBarControl>();
        }
    }

    public class ScrollviewSkinDefine
    {
        public string Background { get; set; }
    }
}

namespace ControlTransition
{
    public class SelectableSkinSuite : SkinSuiteBase
    {
        public SelectableSkinSuite(Selectable selectable)
        {
        }

        public string Highlight { get; set; }
        public string Pressed { get; set; }
        public string Disable { get; set; }
    }
}
