// Replacement for Prism's delegate commands, written for this build: ICommand over delegates with observed properties.
using System;
using System.ComponentModel;
using System.Linq.Expressions;
using System.Windows.Input;

namespace Prism.Commands
{
    public abstract class DelegateCommandBase : ICommand
    {
        public event EventHandler CanExecuteChanged;
        /// <summary>
        /// This raises the event on the calling thread; Prism's command posts it to the
        /// SynchronizationContext it captured at construction when called from another context.
        /// </summary>
        public void RaiseCanExecuteChanged() => CanExecuteChanged?.Invoke(this, EventArgs.Empty);
        bool ICommand.CanExecute(object parameter) => CanExecute(parameter);
        void ICommand.Execute(object parameter) => Execute(parameter);
        protected abstract bool CanExecute(object parameter);
        protected abstract void Execute(object parameter);

        /// <summary>
        /// Observing the same property twice here adds a second handler, so CanExecuteChanged fires
        /// twice; Prism throws ArgumentException for a property that is already observed.
        /// </summary>
        protected void ObservesPropertyInternal(LambdaExpression expression)
        {
            var member = expression.Body as MemberExpression ?? (expression.Body as UnaryExpression)?.Operand as MemberExpression;
            if (member == null) throw new ArgumentException("Expected a property expression", nameof(expression));
            Observe(member);
        }

        void Observe(MemberExpression member)
        {
            var ownerExpr = member.Expression;
            if (ownerExpr is MemberExpression parent) Observe(parent);
            object owner = ownerExpr == null ? null : Expression.Lambda(ownerExpr).Compile().DynamicInvoke();
            if (owner is INotifyPropertyChanged npc)
                npc.PropertyChanged += (s, e) =>
                {
                    if (string.IsNullOrEmpty(e.PropertyName) || e.PropertyName == member.Member.Name) RaiseCanExecuteChanged();
                };
        }
    }

    public class DelegateCommand : DelegateCommandBase
    {
        readonly Action _execute;
        Func<bool> _canExecute;

        public DelegateCommand(Action executeMethod) : this(executeMethod, () => true) { }
        public DelegateCommand(Action executeMethod, Func<bool> canExecuteMethod)
        {
            _execute = executeMethod ?? throw new ArgumentNullException(nameof(executeMethod));
            _canExecute = canExecuteMethod ?? throw new ArgumentNullException(nameof(canExecuteMethod));
        }

        public void Execute() => _execute();
        public bool CanExecute() => _canExecute();
        protected override void Execute(object parameter) => Execute();
        protected override bool CanExecute(object parameter) => CanExecute();

        public DelegateCommand ObservesProperty<T>(Expression<Func<T>> propertyExpression) { ObservesPropertyInternal(propertyExpression); return this; }

        public DelegateCommand ObservesCanExecute(Expression<Func<bool>> canExecuteExpression)
        {
            _canExecute = canExecuteExpression.Compile();
            ObservesPropertyInternal(canExecuteExpression);
            return this;
        }
    }

    public class DelegateCommand<T> : DelegateCommandBase
    {
        readonly Action<T> _execute;
        Func<T, bool> _canExecute;

        public DelegateCommand(Action<T> executeMethod) : this(executeMethod, _ => true) { }
        public DelegateCommand(Action<T> executeMethod, Func<T, bool> canExecuteMethod)
        {
            _execute = executeMethod ?? throw new ArgumentNullException(nameof(executeMethod));
            _canExecute = canExecuteMethod ?? throw new ArgumentNullException(nameof(canExecuteMethod));
        }

        public void Execute(T parameter) => _execute(parameter);
        public bool CanExecute(T parameter) => _canExecute(parameter);
        protected override void Execute(object parameter) => Execute(Cast(parameter));
        protected override bool CanExecute(object parameter) => CanExecute(Cast(parameter));
        /// <summary>
        /// A null parameter becomes default(T), so a DelegateCommand&lt;int&gt; runs with 0;
        /// Prism's constructor throws InvalidCastException for a non-nullable value-type T.
        /// </summary>
        static T Cast(object parameter) => parameter == null ? default : (T)parameter;

        public DelegateCommand<T> ObservesProperty<TP>(Expression<Func<TP>> propertyExpression) { ObservesPropertyInternal(propertyExpression); return this; }

        public DelegateCommand<T> ObservesCanExecute(Expression<Func<bool>> canExecuteExpression)
        {
            var compiled = canExecuteExpression.Compile();
            _canExecute = _ => compiled();
            ObservesPropertyInternal(canExecuteExpression);
            return this;
        }
    }
}
