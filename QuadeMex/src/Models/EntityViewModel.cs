/*
 * Bindable base that adds an integer Id without change notification.
 */
using Prism.Mvvm;

namespace QuadeMex.Models
{
    public abstract class EntityViewModel : BindableBase
    {
        public int Id { get; set; }

    }
}
