/*
 * Shared attached On property that adds a TEffect routing effect to a view when set to true and
 * removes it when set to false. Borderless, ButtonOptions and EntryOptions expose its OnProperty
 * as their own.
 */
using System.Linq;
using Xamarin.Forms;

namespace QuadeMex.Effects
{
    /// <summary>
    /// Базовые настройки для панели эффектов.
    /// </summary>
    public static class BaseOptions<TEffect>
            where TEffect : RoutingEffect, new()
    {
        /// <summary>
        /// Static fields of a generic class exist once per type argument, so each TEffect gets its
        /// own On property. Xamarin.Forms calls the callback only when the value actually changes.
        /// </summary>
        public static readonly BindableProperty OnProperty = BindableProperty.CreateAttached(
                "On",
                typeof(bool),
                typeof(BaseOptions<TEffect>),
                default(bool),
                propertyChanged: OnOffChanged);

        /// <summary>
        /// Событие изменения состояния эффекта.
        /// </summary>
        /// <param name="bindable">Вызывающий объект.</param>
        /// <param name="oldValue">Старые данные.</param>
        /// <param name="newValue">Новые данные.</param>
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
                view.Effects.Add(new TEffect());
            }
            else
            {
                // Finds the first attached instance of this effect type; if there is none, nothing
                // is removed.
                var removedEffect = view.Effects.FirstOrDefault(e => e is TEffect);
                if (removedEffect != null)
                {
                    view.Effects.Remove(removedEffect);
                }
            }
        }
    }
}
