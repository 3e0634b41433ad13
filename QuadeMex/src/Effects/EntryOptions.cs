/*
 * Attached properties for text entries. On adds or removes EntryOptionsEffect through BaseOptions.
 * The rest store per-entry settings: removing the left padding and the underline, a tint color,
 * and a ReturnType value named NumericKeyboardType. Only On has a change callback, so the other
 * values are stored on the entry without attaching the effect.
 */
using QuadeMex.Effects;
using Xamarin.Forms;

namespace QuadeMex.Effects
{
    /// <summary>
    /// Для доп.настроек.
    /// </summary>
    public static class EntryOptions
    {
        /// <summary>
        /// Для доп.настроек.
        /// </summary>
        public static readonly BindableProperty OnProperty = BaseOptions<EntryOptionsEffect>.OnProperty;

        /// <summary>
        /// Для доп.настроек убрать левый отступ.
        /// </summary>
        public static readonly BindableProperty RemoveLeftPaddingProperty = BindableProperty.CreateAttached(
                "RemoveLeftPadding",
                typeof(bool),
                typeof(EntryOptions),
                false);

        /// <summary>
        /// Для доп.настроек убрать подчёркивающую линию.
        /// </summary>
        public static readonly BindableProperty RemoveUnderLineProperty = BindableProperty.CreateAttached(
                "RemoveUnderLine",
                typeof(bool),
                typeof(EntryOptions),
                false);

        /// <summary>
        /// Для доп.настроек задать цвет тени для текста.
        /// </summary>
        public static readonly BindableProperty TintColorProperty = BindableProperty.CreateAttached(
                "TintColor",
                typeof(Color),
                typeof(EntryOptions),
                default(Color));

        /// <summary>
        /// Для доп.настроек задать цифровую клавиатуру.
        /// </summary>
        public static readonly BindableProperty NumericKeyboardTypeProperty = BindableProperty.CreateAttached(
                "NumericKeyboardType",
                typeof(ReturnType),
                typeof(EntryOptions),
                ReturnType.Default);

        /// <summary>
        /// Инициализация эффекта.
        /// </summary>
        private class EntryOptionsEffect : RoutingEffect
        {
            /// <summary>
            /// Xamarin.Forms finds the platform effect by the id
            /// QuadeMex.EntryOptionsPlatformEffect.
            /// </summary>
            public EntryOptionsEffect()
                : base($"{nameof(QuadeMex)}.EntryOptionsPlatformEffect")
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
            // A change runs BaseOptions.OnOffChanged for EntryOptionsEffect.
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
        /// RemoveLeftPadding defaults to false.
        /// </summary>
        public static void SetRemoveLeftPadding(BindableObject view, bool value)
        {
            view.SetValue(RemoveLeftPaddingProperty, value);
        }

        /// <summary>
        /// Returns false when unset.
        /// </summary>
        public static bool GetRemoveLeftPadding(BindableObject view)
        {
            return (bool)view.GetValue(RemoveLeftPaddingProperty);
        }

        /// <summary>
        /// RemoveUnderLine also defaults to false.
        /// </summary>
        public static void SetRemoveUnderLine(BindableObject view, bool value)
        {
            view.SetValue(RemoveUnderLineProperty, value);
        }

        /// <summary>
        /// Returns false when unset.
        /// </summary>
        public static bool GetRemoveUnderLine(BindableObject view)
        {
            return (bool)view.GetValue(RemoveUnderLineProperty);
        }

        /// <summary>
        /// Stores the tint color; an entry that never sets it returns default(Color), as declared
        /// on TintColorProperty.
        /// </summary>
        public static void SetTintColor(BindableObject view, Color value)
        {
            view.SetValue(TintColorProperty, value);
        }

        /// <summary>
        /// Unboxes the stored Color; returns default(Color) when unset.
        /// </summary>
        public static Color GetTintColor(BindableObject view)
        {
            return (Color)view.GetValue(TintColorProperty);
        }

        /// <summary>
        /// The stored value is a ReturnType and defaults to ReturnType.Default.
        /// </summary>
        public static void SetNumericKeyboardType(BindableObject view, ReturnType value)
        {
            view.SetValue(NumericKeyboardTypeProperty, value);
        }

        /// <summary>
        /// Returns ReturnType.Default when the property was never set.
        /// </summary>
        public static ReturnType GetNumericKeyboardType(BindableObject view)
        {
            return (ReturnType)view.GetValue(NumericKeyboardTypeProperty);
        }
    }
}
