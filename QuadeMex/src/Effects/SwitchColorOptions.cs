/*
 * Attached properties for switches. On adds a SwitchColorEffect to a view when set to true and
 * removes it when set to false. Four Color properties store the track colors and the thumb colors
 * for the on and off states. The add and remove logic follows the BaseOptions pattern, but On is
 * declared on SwitchColorOptions itself. The color properties have no callbacks, so setting them
 * alone does not attach the effect.
 */
using System.Linq;
using Xamarin.Forms;

namespace QuadeMex.Effects
{
    /// <summary>
    /// Для доп.настроек переключателя.
    /// </summary>
    public static class SwitchColorOptions
    {
        /// <summary>
        /// Для доп.настроек переключателя.
        /// </summary>
        public static readonly BindableProperty OnProperty = BindableProperty.CreateAttached(
                "On",
                typeof(bool),
                typeof(SwitchColorOptions),
                false,
                propertyChanged: OnOffChanged);

        /// <summary>
        /// Для доп.настроек переключателя, для задания цвета при включённом состоянии.
        /// </summary>
        public static readonly BindableProperty TrueColorProperty = BindableProperty.CreateAttached(
                "TrueColor",
                typeof(Color),
                typeof(SwitchColorOptions),
                Color.Default);

        /// <summary>
        /// Для доп.настроек переключателя, для задания цвета при выключённом состоянии.
        /// </summary>
        public static readonly BindableProperty FalseColorProperty = BindableProperty.CreateAttached(
                "FalseColor",
                typeof(Color),
                typeof(SwitchColorOptions),
                Color.Default);

        /// <summary>
        /// Для доп.настроек переключателя, для задания цвета бегунка при выключённом состоянии.
        /// </summary>
        public static readonly BindableProperty ThumbFalseColorProperty = BindableProperty.CreateAttached(
                "ThumbFalseColor",
                typeof(Color),
                typeof(SwitchColorOptions),
                Color.Default);

        /// <summary>
        /// Для доп.настроек переключателя, для задания цвета бегунка при включённом состоянии.
        /// </summary>
        public static readonly BindableProperty ThumbTrueColorProperty = BindableProperty.CreateAttached(
                "ThumbTrueColor",
                typeof(Color),
                typeof(SwitchColorOptions),
                Color.Default);

        /// <summary>
        /// Инициализация эффекта.
        /// </summary>
        private class SwitchColorEffect : RoutingEffect
        {
            /// <summary>
            /// Xamarin.Forms finds the platform effect by the id
            /// QuadeMex.SwitchColorPlatformEffect.
            /// </summary>
            public SwitchColorEffect()
                : base($"{nameof(QuadeMex)}.SwitchColorPlatformEffect")
            {
            }
        }

        /// <summary>
        /// Метод, вызывающийся при изменении,параметра "On".
        /// </summary>
        /// <param name="bindable">Объект.</param>
        /// <param name="oldValue">Старое значение.</param>
        /// <param name="newValue">Новое значение.</param>
        private static void OnOffChanged(BindableObject bindable, object oldValue, object newValue)
        {
            // Проверка возможности добавление эффекта к объекту
            if (!(bindable is View view))
            {
                // Only a View has an Effects collection, so other bindables are ignored.
                return;
            }

            // Добавление/удаление эффекта, путём обновления эффектов для объекта.
            if ((bool)newValue)
            {
                // Runs only when On changes to true, since Xamarin.Forms calls the callback only
                // on a real change; toggling On therefore adds one instance each time it goes from
                // false to true.
                view.Effects.Add(new SwitchColorEffect());
            }
            else
            {
                // Finds the first SwitchColorEffect on the view; the result is null if none was
                // added.
                var removedEffect = view.Effects.FirstOrDefault(e => e is SwitchColorEffect);
                if (removedEffect != null)
                {
                    // Removes only that one instance; other effects on the view stay.
                    view.Effects.Remove(removedEffect);
                }
            }
        }

        /// <summary>
        /// Задать свойство активности.
        /// </summary>
        /// <param name="view">Объект.</param>
        /// <param name="value">Параметр.</param>
        public static void SetOn(BindableObject view, bool value)
        {
            // A change to On runs OnOffChanged above.
            view.SetValue(OnProperty, value);
        }

        /// <summary>
        /// Возвращает состояние активности.
        /// </summary>
        /// <param name="view">Объект.</param>
        /// <returns>Active.</returns>
        public static bool GetOn(BindableObject view)
        {
            // False until set, the declared default.
            return (bool)view.GetValue(OnProperty);
        }

        /// <summary>
        /// TrueColor is the on-state color and defaults to Color.Default.
        /// </summary>
        public static void SetTrueColor(BindableObject view, Color value)
        {
            view.SetValue(TrueColorProperty, value);
        }

        /// <summary>
        /// Returns Color.Default when unset.
        /// </summary>
        public static Color GetTrueColor(BindableObject view)
        {
            return (Color)view.GetValue(TrueColorProperty);
        }

        /// <summary>
        /// FalseColor is the off-state color, also Color.Default by default.
        /// </summary>
        public static void SetFalseColor(BindableObject view, Color value)
        {
            view.SetValue(FalseColorProperty, value);
        }

        /// <summary>
        /// Returns Color.Default when unset.
        /// </summary>
        public static Color GetFalseColor(BindableObject view)
        {
            return (Color)view.GetValue(FalseColorProperty);
        }

        /// <summary>
        /// ThumbFalseColor is the thumb color in the off state, Color.Default when unset.
        /// </summary>
        public static void SetThumbFalseColor(BindableObject view, Color value)
        {
            view.SetValue(ThumbFalseColorProperty, value);
        }

        public static Color GetThumbFalseColor(BindableObject view)
        {
            return (Color)view.GetValue(ThumbFalseColorProperty);
        }

        /// <summary>
        /// ThumbTrueColor is the thumb color in the on state, Color.Default when unset.
        /// </summary>
        public static void SetThumbTrueColor(BindableObject view, Color value)
        {
            view.SetValue(ThumbTrueColorProperty, value);
        }

        /// <summary>
        /// Returns Color.Default when unset.
        /// </summary>
        public static Color GetThumbTrueColor(BindableObject view)
        {
            return (Color)view.GetValue(ThumbTrueColorProperty);
        }
    }
}
