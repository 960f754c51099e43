/*
 * Skins a time picker hierarchy by finding the same child paths the factory uses and registering a
 * skin suite for each part. The input field, clean button, icon and extend panel suites take their
 * assets from SkinDefine and inherit this suite's DefaultIdentifier. The three scroll views share
 * one InternalScrollviewSkinSuite instance, and both toggles share one InternalToggleSkinSuite.
 * Those nested suites keep their own identifiers and default skin defines rather than values from
 * SkinDefine. Each nested suite in turn registers skins for the sub-objects of its target.
 */
using Autofac;
using Common._3dpControl;
using OwnBuilt.UI;
using ScrollBarControl;
using ScrollviewControl;
using UICommon._3dpControl;
using UnityEngine;

namespace TimePickerControl
{
    [Register(typeof(SkinSuiteBase), typeof(TimePickerControl))]
    public class TimePickerSkinSuite : SkinSuiteBase
    {
        public override string DefaultIdentifier { get; set; } = "1737fc57-5862-4780-9545-27c1273b6cda";

        /// <summary>
        /// Holds the asset names that OnApply reads; the values are taken at the moment OnApply
        /// runs.
        /// </summary>
        public TimePickerSkinDefine SkinDefine = new TimePickerSkinDefine();

        protected override void OnApply(GameObject target)
        {
            {
                // inputField
                var inputFieldGo = target.transform.Find("InputField").gameObject;
                // The input field's states draw from the Panel entries, and the same PanelNormal
                // asset is also used for the extend panel background.
                var skinSuite = new UnityInputField.UnityInputFieldSkinSuite()
                {
                    DefaultIdentifier = DefaultIdentifier,
                    InputFieldSkinDefine = new InputFieldSkinDefine()
                    {
                        Normal = SkinDefine.PanelNormal,
                        Highlight = SkinDefine.PanelHighlighted,
                        Pressed = SkinDefine.PanelPressed,
                        Disable = SkinDefine.PanelDisabled
                    }
                };
                RegisterAsSkin(inputFieldGo, skinSuite);
            }
			
			{
            // cleanButton
            var cleanButtonGo = target.transform.Find("InputField/CleanButton").gameObject;
            // The disabled state reuses CleanButtonNormal, so a disabled clean button gets the
            // same asset as its normal state.
            var skinSuite = new UnityButton.UnityButtonSkinSuite()
            {
                DefaultIdentifier = DefaultIdentifier,
                ButtonSkinDefine = new ButtonSkinDefine()
                {
                    Normal = SkinDefine.CleanButtonNormal,
                    Highlight = SkinDefine.CleanButtonHighlighted,
                    Pressed = SkinDefine.CleanButtonPressed,
                    Disable = SkinDefine.CleanButtonNormal
                }
            };
            RegisterAsSkin(cleanButtonGo, skinSuite);
			}
			
			{
            // timeIcon/Image
            var iconGo = target.transform.Find("InputField/Icon").gameObject;
            var skinSuite = new UnityImage.UnityImageSkinSuite()
            {
                DefaultIdentifier = DefaultIdentifier,
                AssetName = SkinDefine.TimeIcon
            };
            RegisterAsSkin(iconGo, skinSuite);
			}
			
			{
            // TimePickerPanel
            
            // HourView
            var hourViewGo = target.transform.Find("PickerPanel/HourView").gameObject;
            var minuteViewGo = target.transform.Find("PickerPanel/MinuteView").gameObject;
            var secondViewGo = target.transform.Find("PickerPanel/SecondView").gameObject;
            // One suite instance is registered on all three views; it is built with default
            // ScrollviewSkinDefine values, not from SkinDefine.
            var skinSuite = new InternalScrollviewSkinSuite();
            RegisterAsSkin(hourViewGo, skinSuite);
            RegisterAsSkin(minuteViewGo, skinSuite);
            RegisterAsSkin(secondViewGo, skinSuite);
			}
			
			{
            // ExtendPanel
            var extendPanelGo = target.transform.Find("PickerPanel/ExtendPanel").gameObject;
            var extendPanelSkinSuite = new UnityImage.UnityImageSkinSuite()
            {
                DefaultIdentifier = DefaultIdentifier,
                AssetName = SkinDefine.PanelNormal
            };
            RegisterAsSkin(extendPanelGo, extendPanelSkinSuite);
			}
			
			{
			// toggle
            var amToggleGo = target.transform.Find("PickerPanel/ExtendPanel/AmToggle").gameObject;
            var pmToggleGo = target.transform.Find("PickerPanel/ExtendPanel/PmToggle").gameObject;
            // Both toggles share one suite whose ButtonSkinDefine is left at its defaults.
            var skinSuite = new InternalToggleSkinSuite();
            RegisterAsSkin(amToggleGo, skinSuite);
            RegisterAsSkin(pmToggleGo, skinSuite);
			}
			
			{
            // Template
            var templateGo = target.transform.Find("Template").gameObject;
            // The template button's suite takes nothing from SkinDefine and sets no
            // DefaultIdentifier; Normal and Disable are empty strings, and the other states keep
            // ButtonSkinDefine defaults.
            var skinSuite = new ButtonControl.ButtonSkinSuite()
            {
                ButtonSkinDefine = new ButtonSkinDefine()
                {
                    Normal = string.Empty,
                    Disable = string.Empty
                }
            };
            RegisterAsSkin(templateGo, skinSuite);
			}
		}
		
        /// <summary>
        /// Skins a ScrollviewControl target: its background image gets
        /// ScrollviewSkinDefine.Background, and its vertical scrollbar gets a default
        /// ScrollBarSkinSuite.
        /// </summary>
        internal class InternalScrollviewSkinSuite : SkinSuiteBase
        {
            public override string DefaultIdentifier { get; set; } = "db9ab19e-9419-49e7-87de-eac8473db018";

            public ScrollviewSkinDefine ScrollviewSkinDefine { get; set; } = new ScrollviewSkinDefine();

            protected override void OnApply(GameObject target)
            {
                // Requires a ScrollviewControl on the target, as mounted by the factory; without
                // one, the member accesses below throw.
                var scrollviewControl = target.GetComponent<ScrollviewControl.ScrollviewControl>();
                // The nested initializer sets AssetName on the ImageSkinDefine that ImageSkinSuite
                // already holds instead of creating a new one.
                var backgroundSuite = new ImageControl.ImageSkinSuite()
                {
                    DefaultIdentifier = DefaultIdentifier,
                    ImageSkinDefine =
                    {
                        AssetName = ScrollviewSkinDefine.Background,
                    },
                };
                RegisterAsSkin(scrollviewControl.BackGroundImageControl.gameObject, backgroundSuite);
                var scrollbarSuite = new ScrollBarSkinSuite();
                RegisterAsSkin(scrollviewControl.VerScrollbarControl.gameObject, scrollbarSuite);
            }
        }

        /// <summary>
        /// Skins a toggle: the Background image uses ButtonSkinDefine.Normal, the Checkmark image
        /// uses Pressed, and the toggle's selectable transition uses Highlight, Pressed and
        /// Disable.
        /// </summary>
        internal class InternalToggleSkinSuite : SkinSuiteBase
        {
            public override string DefaultIdentifier { get; set; } = "61e3ea8e-9a22-4e1e-bd18-de6761f6359d";

            public ButtonSkinDefine ButtonSkinDefine { get; set; } = new ButtonSkinDefine();

            protected override void OnApply(GameObject target)
            {
                {
                    // The target needs both Background and Background/Checkmark children; a
                    // missing one makes .gameObject throw.
                    var backgroundGo = target.transform.Find("Background").gameObject;
                    var backgroundSuite = new UnityImage.UnityImageSkinSuite()
                    {
                        DefaultIdentifier = DefaultIdentifier,
                        AssetName = ButtonSkinDefine.Normal
                    };
                    RegisterAsSkin(backgroundGo, backgroundSuite);
                }

                {
                    // The checkmark reuses the Pressed asset, the same one the transition shows
                    // while pressed.
                    var checkmarkGo = target.transform.Find("Background/Checkmark").gameObject;
                    var checkmarkSuite = new UnityImage.UnityImageSkinSuite()
                    {
                        DefaultIdentifier = DefaultIdentifier,
                        AssetName = ButtonSkinDefine.Pressed
                    };
                    RegisterAsSkin(checkmarkGo, checkmarkSuite);
                }

                {
                    var toggle = target.GetComponent<UnityToggle.UnityToggle>();
                    // Normal is not given to the transition suite; it is applied only as the
                    // Background image above.
                    var selectable = toggle.ControlSelectable;
                    RegisterAsSkin(target, new ControlTransition.SelectableSkinSuite(selectable)
                    {
                        DefaultIdentifier = DefaultIdentifier,
                        Highlight = ButtonSkinDefine.Highlight,
                        Pressed = ButtonSkinDefine.Pressed,
                        Disable = ButtonSkinDefine.Disable
                    });
                }
            }
        }
    }
}
