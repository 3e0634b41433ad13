/*
 * Attached properties for buttons. On adds or removes ButtonOptionsEffect through BaseOptions. The
 * rest store per-button settings: all caps, image and title insets, font autosize, word wrap, a
 * long-press command with its parameter, highlighted-image adjustment and vibration on click. Only
 * On has a change callback, so setting any other property just stores the value on the button and
 * does not attach the effect.
 */
using Prism.Commands;
using System.Windows.Input;
using QuadeMex.Effects;
using Xamarin.Forms;

namespace QuadeMex.Effects
{
    /// <summary>
    /// Для доп.настроек кнопки.
    /// </summary>
    public static class ButtonOptions
    {
        /// <summary>
        /// Для доп.настроек кнопок.
        /// </summary>
        public static readonly BindableProperty OnProperty = BaseOptions<ButtonOptionsEffect>.OnProperty;

        /// <summary>
        /// Для доп.настроек текст кнопки в верхний регистр.
        /// </summary>
        public static readonly BindableProperty IsAllCapsProperty = BindableProperty.CreateAttached(
                "IsAllCaps",
                typeof(bool),
                typeof(ButtonOptions),
                true);

        /// <summary>
        /// Для доп.настроек отступа изображения.
        /// </summary>
        public static readonly BindableProperty ImageInsetsProperty = BindableProperty.CreateAttached(
                "ImageInsets",
                typeof(Thickness),
                typeof(ButtonOptions),
                new Thickness());

        /// <summary>
        /// Для доп.настроек отступа текста.
        /// </summary>
        public static readonly BindableProperty TitleInsetsProperty = BindableProperty.CreateAttached(
                "TitleInsets",
                typeof(Thickness),
                typeof(ButtonOptions),
                new Thickness());

        /// <summary>
        /// Для доп.настроек авто размера шрифта.
        /// </summary>
        public static readonly BindableProperty FontAutoSizeProperty = BindableProperty.CreateAttached(
                "FontAutoSize",
                typeof(bool),
                typeof(ButtonOptions),
                false);

        /// <summary>
        /// Для доп.настроек переноса слов.
        /// </summary>
        public static readonly BindableProperty WordWrapProperty = BindableProperty.CreateAttached(
                "WordWrap",
                typeof(bool),
                typeof(ButtonOptions),
                false);

        /// <summary>
        /// Для доп.настроек долгого нажатия.
        /// </summary>
        public static readonly BindableProperty LongPressCommandProperty = BindableProperty.CreateAttached(
                "LongPressCommand",
                typeof(ICommand),
                typeof(ButtonOptions),
                null);

        /// <summary>
        /// Для доп.настроек долгого нажатия, для передачи параметров.
        /// </summary>
        public static readonly BindableProperty LongPressCommandParamsProperty = BindableProperty.CreateAttached(
                "LongPressCommandParams",
                typeof(object),
                typeof(ButtonOptions),
                null);

        /// <summary>
        /// Для доп.настроек изменения выделенного изображения.
        /// </summary>
        public static readonly BindableProperty AdjustImageHighlightedProperty = BindableProperty.CreateAttached(
                "AdjustImageHighlighted",
                typeof(bool),
                typeof(ButtonOptions),
                true);

        /// <summary>
        /// Для доп.настроек вибрации при клике.
        /// </summary>
        public static readonly BindableProperty VibrateOnClickProperty = BindableProperty.CreateAttached(
                "VibrateOnClick",
                typeof(bool),
                typeof(ButtonOptions),
                false);

        /// <summary>
        /// Инициализация эффекта.
        /// </summary>
        private class ButtonOptionsEffect : RoutingEffect
        {
            /// <summary>
            /// The id given to RoutingEffect, QuadeMex.ButtonOptionsPlatformEffect, is what
            /// Xamarin.Forms uses to find the platform effect.
            /// </summary>
            public ButtonOptionsEffect()
                : base($"{nameof(QuadeMex)}.ButtonOptionsPlatformEffect")
            {
            }
        }

        /// <summary>
        /// Задать свойство активности.
        /// </summary>
        /// <param name="view">Объект.</param>
        /// <param name="value">Параметр.</param>
        public static void SetOn(BindableObject view, bool value)
        {
            // A change runs BaseOptions.OnOffChanged for ButtonOptionsEffect.
            view.SetValue(OnProperty, value);
        }

        /// <summary>
        /// Возвращает состояние активности.
        /// </summary>
        /// <param name="view">Объект.</param>
        /// <returns>Active.</returns>
        public static bool GetOn(BindableObject view)
        {
            // False until set, from the BaseOptions default.
            return (bool)view.GetValue(OnProperty);
        }

        /// <summary>
        /// IsAllCaps defaults to true, so GetIsAllCaps returns true unless this is set to false.
        /// </summary>
        public static void SetIsAllCaps(BindableObject view, bool value)
        {
            view.SetValue(IsAllCapsProperty, value);
        }

        /// <summary>
        /// Returns true for a button where IsAllCaps was never set.
        /// </summary>
        public static bool GetIsAllCaps(BindableObject view)
        {
            return (bool)view.GetValue(IsAllCapsProperty);
        }

        /// <summary>
        /// Stores the image inset; the default is a Thickness of zero on every side.
        /// </summary>
        public static void SetImageInsets(BindableObject view, Thickness value)
        {
            view.SetValue(ImageInsetsProperty, value);
        }

        /// <summary>
        /// Returns a zero Thickness when unset.
        /// </summary>
        public static Thickness GetImageInsets(BindableObject view)
        {
            return (Thickness)view.GetValue(ImageInsetsProperty);
        }

        /// <summary>
        /// Same as the image inset but for the title, also zero on every side by default.
        /// </summary>
        public static void SetTitleInsets(BindableObject view, Thickness value)
        {
            view.SetValue(TitleInsetsProperty, value);
        }

        /// <summary>
        /// Returns a zero Thickness when TitleInsets was never set.
        /// </summary>
        public static Thickness GetTitleInsets(BindableObject view)
        {
            return (Thickness)view.GetValue(TitleInsetsProperty);
        }

        /// <summary>
        /// FontAutoSize defaults to false, so GetFontAutoSize returns false for buttons that never
        /// set it.
        /// </summary>
        public static void SetFontAutoSize(BindableObject view, bool value)
        {
            view.SetValue(FontAutoSizeProperty, value);
        }

        public static bool GetFontAutoSize(BindableObject view)
        {
            return (bool)view.GetValue(FontAutoSizeProperty);
        }

        /// <summary>
        /// WordWrap also defaults to false.
        /// </summary>
        public static void SetWordWrap(BindableObject view, bool value)
        {
            view.SetValue(WordWrapProperty, value);
        }

        public static bool GetWordWrap(BindableObject view)
        {
            return (bool)view.GetValue(WordWrapProperty);
        }

        /// <summary>
        /// Takes a Prism DelegateCommand, which is narrower than the ICommand the property holds
        /// and GetLongPressCommand returns. Other ICommand types can still be set on
        /// LongPressCommandProperty directly.
        /// </summary>
        public static void SetLongPressCommand(BindableObject view, DelegateCommand value)
        {
            view.SetValue(LongPressCommandProperty, value);
        }

        /// <summary>
        /// Returns null when no command was set, since the property declares no default value.
        /// </summary>
        public static ICommand GetLongPressCommand(BindableObject view)
        {
            return (ICommand)view.GetValue(LongPressCommandProperty);
        }

        /// <summary>
        /// Stores any object as the parameter paired with the long-press command.
        /// </summary>
        public static void SetLongPressCommandParams(BindableObject view, object value)
        {
            view.SetValue(LongPressCommandParamsProperty, value);
        }

        /// <summary>
        /// Returned without a cast; null when never set.
        /// </summary>
        public static object GetLongPressCommandParams(BindableObject view)
        {
            return view.GetValue(LongPressCommandParamsProperty);
        }

        /// <summary>
        /// AdjustImageHighlighted defaults to true, like IsAllCaps.
        /// </summary>
        public static void SetAdjustImageHighlighted(BindableObject view, bool value)
        {
            view.SetValue(AdjustImageHighlightedProperty, value);
        }

        /// <summary>
        /// Returns true when never set.
        /// </summary>
        public static bool GetAdjustImageHighlighted(BindableObject view)
        {
            return (bool)view.GetValue(AdjustImageHighlightedProperty);
        }

        /// <summary>
        /// Stores the vibration-on-click flag; its property declares no default value.
        /// </summary>
        public static void SetVibrateOnClick(BindableObject view, bool value)
        {
            view.SetValue(VibrateOnClickProperty, value);
        }

        public static bool GetVibrateOnClick(BindableObject view)
        {
            return (bool)view.GetValue(VibrateOnClickProperty);
        }
    }
}
