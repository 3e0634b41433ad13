/*
 * Attached On switch for a borderless look: true adds BorderlessEffect to a view through
 * BaseOptions, false removes it.
 */
using QuadeMex.Effects;
using Xamarin.Forms;

namespace QuadeMex.Effects
{
    /// <summary>
    /// Панель эффектов для без рамочного отображения.
    /// </summary>
    public static class Borderless
    {
        /// <summary>
        /// Свойство активации эффекта для элемента.
        /// </summary>
        public static readonly BindableProperty OnProperty = BaseOptions<BorderlessEffect>.OnProperty;

        /// <summary>
        /// Инициализация эффекта.
        /// </summary>
        private class BorderlessEffect : RoutingEffect
        {
            /// <summary>
            /// Xamarin.Forms resolves the platform effect by this id; nameof(QuadeMex) gives the
            /// text QuadeMex, so the id is QuadeMex.BorderlessPlatformEffect.
            /// </summary>
            public BorderlessEffect()
                    : base($"{nameof(QuadeMex)}.BorderlessPlatformEffect")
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
            // Changing the value runs BaseOptions.OnOffChanged, which updates the view's Effects.
            view.SetValue(OnProperty, value);
        }

        /// <summary>
        /// Возвращает состояние активности.
        /// </summary>
        /// <param name="view">Объект.</param>
        /// <returns>Active.</returns>
        public static bool GetOn(BindableObject view)
        {
            // Returns false when On was never set, the property's default.
            return (bool)view.GetValue(OnProperty);
        }
    }
}
