/*
 * Collects the disposable bindings created for one owner component, and disposes all of them when
 * the owner is disposed or Dispose is called. Each Add method builds a binding, runs it once where
 * it drives the control from the view model, and passes it to Register. Clear and Dispose undo
 * bindings newest first through Unregister. Bindings are WinForms Binding objects, handlers on a
 * view model's PropertyChanged, command bindings and NotifyPropertyChangedBinding pairs between
 * any two objects.
 */
namespace Garvanex.Infrastructure.Bindings
{
    using System;
    using System.ComponentModel;
    using System.Collections.Generic;
    using System.Linq;
    using System.Linq.Expressions;
    using System.Windows.Forms;
    using Garvanex.Infrastructure.Bindings.Commands;
    using Garvanex.Infrastructure.Utililities;

    /// <summary>
    /// Набор привязок, принадлежащих компоненту-владельцу.
    /// Привязки освобождаются при освобождении владельца.
    /// Класс не является потокобезопасным.
    /// </summary>
    public class ComponentBindings
       : IDisposable
    {

        public int Count
        {
            get
            {
                // The number of bindings currently registered; a binding registered twice counts
                // twice.
                return _bindings.Count;
            }
        }

        /// <summary>
        /// Содержимое созданных привязок
        /// </summary>
        private readonly List<IDisposable> _bindings = new List<IDisposable>();

        public ComponentBindings(IComponent owner)
        {
            Owner = owner;
            // The owner must not be null. Its Disposed event disposes this set, so bindings do not
            // outlive the component they belong to.
            owner.Disposed += owner_Disposed;
        }

        /// <summary>
        /// Флаг завершения работы контроллера привязки
        /// </summary>
        public bool IsDisposed
        {
            get;
            private set;
        }

        /// <summary>
        /// Компонент-владелец привязок
        /// </summary>
        public IComponent Owner
        {
            get;
        }

        /// <summary>
        /// Завершить управляющий контроллер привязки
        /// </summary>
        public void Dispose()
        {
            // Idempotent: a second call finds IsDisposed set and does nothing. OnDisposing runs
            // after Clear, while IsDisposed is still false.
            if (IsDisposed == false)
            {
                Clear();
                OnDisposing();
                IsDisposed = true;
            }
        }

        /// <summary>
        /// Добавить действие по привязке
        /// </summary>
        public ActionBinding AddActionBinding<TControl, TViewModel>(TControl control, TViewModel viewModel, Action<TControl, TViewModel> action)
            where TControl : Control
            where TViewModel : INotifyPropertyChanged
        {
            PropertyChangedEventHandler onViewModelPropertyChangedActionBinding = (o, e) =>
            {
                // Runs on every PropertyChanged from the view model, whatever property name it
                // carries.
                action(control, viewModel);
            };
            // Run once immediately so the control reflects the view model's current state before
            // any change arrives.
            action(control, viewModel);
            var binding = new ActionBinding(viewModel, control, onViewModelPropertyChangedActionBinding);
            Register(binding);
            return binding;
        }

        /// <summary>
        /// Добавить действие по привязке связанного события
        /// </summary>
        public ActionBinding AddActionBinding<TControl, TViewModel, TViewModelProperty>(TControl control, TViewModel viewModel, Expression<Func<TViewModel, TViewModelProperty>> viewModelTriggerPropertySelector, Action<TControl, TViewModel> action)
            where TViewModel : INotifyPropertyChanged
        {
            var viewModelTriggerPropertyDescriptor = ReflectionHelpers.GetPropertyInfo(viewModelTriggerPropertySelector);
            // The name of the member picked by the selector, e.g. vm => vm.Title gives Title.
            var triggerPropertyName = viewModelTriggerPropertyDescriptor.Name;
            PropertyChangedEventHandler onViewModelPropertyChangedActionBinding = (o, e) =>
             {
                 // Compared exactly, so an event naming another property, or carrying a null or
                 // empty name, does not run the action.
                 if (e.PropertyName == triggerPropertyName)
                 {
                     action(control, viewModel);
                 }
             };
            action(control, viewModel);
            var binding = new ActionBinding(viewModel, control, onViewModelPropertyChangedActionBinding);
            Register(binding);
            return binding;
        }

        /// <summary>
        /// Добавить действие для обработки изменения связанного реквизита ViewModel.
        /// </summary>
        public ActionBinding AddActionPropertyBinding<TControl, TViewModel, TViewModelProperty>(TControl control, TViewModel viewModel, Expression<Func<TViewModel, TViewModelProperty>> viewModelPropertySelector, Action<TControl, TViewModelProperty> action)
            where TViewModel : INotifyPropertyChanged
        {
            var viewModelPropertyDescriptor = ReflectionHelpers.GetPropertyInfo(viewModelPropertySelector);
            var viewModelPropertyName = viewModelPropertyDescriptor.Name;

            PropertyChangedEventHandler onViewModelPropertyChanged = (o, e) =>
                {
                    if (e.PropertyName == viewModelPropertyName)
                    {
                        // The property value is read again from the view model at each change and
                        // cast to the selector's type, so the action gets the current value, not
                        // one captured at setup.
                        action(control, (TViewModelProperty)viewModelPropertyDescriptor.GetValue(viewModel));
                    }
                };

            action(control, (TViewModelProperty)viewModelPropertyDescriptor.GetValue(viewModel));

            var binding = new ActionBinding(viewModel, control, onViewModelPropertyChanged);
            Register(binding);
            return binding;
        }

        /// <summary>
        /// Добавить привязку свойства контрола к свойству ViewModel
        /// </summary>
        public ControlBinding AddBinding<TControl, TControlProperty, TViewModel, TViewModelProperty>(
            TControl control,
            Expression<Func<TControl, TControlProperty>> controlPropertySelector,
            TViewModel viewModel,
            Expression<Func<TViewModel, TViewModelProperty>> viewModelPropertySelector,
            Func<TViewModelProperty, object> format = null,
            Func<object, TViewModelProperty> parse = null,
            DataSourceUpdateMode dataSourceUpdateMode = DataSourceUpdateMode.OnPropertyChanged,
            bool refreshAfterDataSourceUpdate = false)
            where TControl : Control
        {
            var controlPropertyDescriptor = ReflectionHelpers.GetPropertyInfo(controlPropertySelector);
            
            // A property path rather than a single name, so the data member can reach through
            // nested properties.
            var viewModelPropertyPath = ReflectionHelpers.GetPropertyPath(viewModelPropertySelector);

            var binding = new Binding(controlPropertyDescriptor.Name, viewModel, viewModelPropertyPath)
            {
                DataSourceNullValue = null,
                FormattingEnabled = true,
                DataSourceUpdateMode = dataSourceUpdateMode,
                NullValue = null,
                FormatString = null,
                FormatInfo = null
            };

            var bindingResult = new ControlBinding(binding, null);

            if (format != null)
            {
                binding.Format += (o, e) =>
                    {
                        // Format converts the view model's value before it reaches the control;
                        // the incoming value is cast to the view model property's type.
                        e.Value = format((TViewModelProperty)e.Value);
                    };
            }
            if (parse != null)
            {
                binding.Parse += (o, e) =>
                    {
                        // Parse turns the control's value back into the view model's type before
                        // it is written.
                        e.Value = parse(e.Value);
                    };
            }
            BindingCompleteEventHandler onBindingOnBindingComplete = (o, e) =>
            {
                // After a value is pushed to the view model, ReadValue reads it straight back, so
                // the control shows what the view model actually stored, for example after it
                // adjusted the input.
                if (e.BindingCompleteContext == BindingCompleteContext.DataSourceUpdate)
                {
                    e.Binding.ReadValue();
                }
            };
            if (refreshAfterDataSourceUpdate)
            {
                binding.BindingComplete += onBindingOnBindingComplete;
            }
            // The binding is added to the control before it is registered, and the ControlBinding
            // wrapper is what Clear later disposes.
            control.DataBindings.Add(binding);
            Register(bindingResult);
            return bindingResult;
        }

        /// <summary>
        /// Добавить привязку команд
        /// </summary>
        public ActionBinding AddCommandBinding<TControl, TViewModel, TViewModelProperty>(TControl control, TViewModel viewModel, Expression<Func<TViewModel, TViewModelProperty>> commandPropertySelector, BindingOptions bindingOption = BindingOptions.Visible, BindingOptions commandBindingOption = BindingOptions.Enabled)
            where TControl : Control
            where TViewModel : INotifyPropertyChanged
            where TViewModelProperty : ICommand
        {
            return AddCommandBinding(control, viewModel, commandPropertySelector, command =>
                {
                    // By default the control is shown or hidden depending on whether the view
                    // model property holds a command.
                    CommandBinding.UpdateControl(control, (Object)command != null, bindingOption);
                }, commandBindingOption);
        }

        /// <summary>
        /// Добавить привязку с действием
        /// </summary>
        public ActionBinding AddCommandBinding<TControl, TViewModel, TViewModelProperty>(TControl control, TViewModel viewModel, Expression<Func<TViewModel, TViewModelProperty>> commandPropertySelector, Action<TViewModelProperty> action, BindingOptions commandBindingOption = BindingOptions.Enabled)
            where TControl : Control
            where TViewModel : INotifyPropertyChanged
            where TViewModelProperty : ICommand
        {
            // The binding for the command currently held. Each change of the command property
            // disposes the previous one and creates a new one.
            CommandBinding commandBinding = null;

            void OnPropertyBindingWithAction(TControl c, TViewModelProperty cmd)
            {
                if (commandBinding != null)
                {
                    // Unregister disposes the old binding, so a replaced command no longer drives
                    // the control.
                    Unregister(commandBinding);
                    commandBinding = null;
                }
                if (action != null)
                    action(cmd);
                if ((Object)cmd != null)
                {
                    // Creates the binding through the private overload, since control is a Control
                    // and cmd an ICommand. On the first call this runs before the ActionBinding is
                    // registered, so Clear, working in reverse, disposes the property watch before
                    // that first command binding.
                    commandBinding = this.AddCommandBinding(control, cmd, commandBindingOption);
                }
            }

            // The returned binding watches the command property only; the command bindings it
            // creates are registered separately in this set.
            return AddActionPropertyBinding(control, viewModel, commandPropertySelector, OnPropertyBindingWithAction);
        }

        public NotifyPropertyChangedBinding AddNotifyPropertyChangedBinding<TTarget, TTargetProperty, TSource, TSourceProperty>(
            TTarget target,
            Expression<Func<TTarget, TTargetProperty>> targetPropertySelector,
            TSource source,
            Expression<Func<TSource, TSourceProperty>> sourcePropertySelector,
            Func<TSourceProperty, TTargetProperty> format = null,
            Func<TTargetProperty, TSourceProperty> parse = null,
            ControlUpdateMode targetUpdateMode = ControlUpdateMode.OnPropertyChanged,
            ControlUpdateMode sourceUpdateMode = ControlUpdateMode.OnPropertyChanged)
        {
            var targetPropertyPath = ReflectionHelpers.GetPropertyPath(targetPropertySelector);
            var sourcePropertyPath = ReflectionHelpers.GetPropertyPath(sourcePropertySelector);
            var binding = new NotifyPropertyChangedBinding(target
                                                            , targetPropertyPath
                                                            , source
                                                            , sourcePropertyPath
                                                            , targetUpdateMode
                                                            , sourceUpdateMode
                                                            , format == null ? null : new Func<object, object>(x => format((TSourceProperty)x))
                                                            , parse == null ? null : new Func<object, object>(x => parse((TTargetProperty)x)))
            ;
            Register(binding);
            return binding;
        }

        /// <summary>
        /// Добавить одностороннюю привязку свойства контрола к свойству ViewModel
        /// </summary>
        public void AddOneWayBinding<TControl, TControlProperty, TViewModel, TViewModelProperty>(
            TControl control,
            Expression<Func<TControl, TControlProperty>> controlPropertySelector,
            TViewModel viewModel,
            Expression<Func<TViewModel, TViewModelProperty>> viewModelPropertySelector,
            Func<TViewModelProperty, object> format = null)
            where TControl : Control
        {
            // DataSourceUpdateMode.Never means control edits are never written back to the view
            // model; the resulting binding is still registered but not returned.
            AddBinding(control, controlPropertySelector, viewModel, viewModelPropertySelector, format, null, DataSourceUpdateMode.Never);
        }

        public NotifyPropertyChangedBinding AddOneWayNotifyPropertyChangedBinding<TTarget, TTargetProperty, TSource, TSourceProperty>(
            TTarget target,
            Expression<Func<TTarget, TTargetProperty>> targetPropertySelector,
            TSource source,
            Expression<Func<TSource, TSourceProperty>> sourcePropertySelector,
            Func<TSourceProperty, TTargetProperty> format = null)
        {
            // The source update mode is Never, so values flow only from source to target.
            return AddNotifyPropertyChangedBinding(
                    target,
                    targetPropertySelector,
                    source,
                    sourcePropertySelector,
                    format,
                    null,
                    ControlUpdateMode.OnPropertyChanged,
                    ControlUpdateMode.Never);
        }

        /// <summary>
        /// Удалить все связи
        /// </summary>
        public void Clear()
        {
            // Iterates over a copy, because Unregister removes items from the list; the reversal
            // disposes the newest binding first.
            foreach (var item in _bindings.ToArray().Reverse())
            {
                Unregister(item);
            }
        }

        /// <summary>
        /// Зарегистрировать привязку
        /// </summary>
        public void Register(IDisposable disposable)
        {
            // No duplicate check, so the same object can be registered more than once.
            _bindings.Add(disposable);
        }

        /// <summary>
        /// Отменить созданную привязку
        /// </summary>
        public void Unregister(IDisposable disposable)
        {
            // Disposes only when the item was actually in the list, so unregistering the same
            // binding twice disposes it once.
            if (_bindings.Remove(disposable))
            {
                disposable.Dispose();
            }
        }

        /// <summary>
        /// Hook for derived sets, called once from Dispose after all bindings have been removed.
        /// </summary>
        protected virtual void OnDisposing()
        {
        }

        private void owner_Disposed(object sender, EventArgs e)
        {
            // Detaches first, then disposes; if the set was already disposed, Dispose returns
            // without doing anything.
            Owner.Disposed -= owner_Disposed;
            Dispose();
        }

        private ControlBinding AddBinding(Control control, Binding binding)
        {
            // Same as the public AddBinding but takes a Binding that is already built.
            control.DataBindings.Add(binding);
            var controlBinding = new ControlBinding(binding, null);
            Register(controlBinding);
            return controlBinding;
        }

        /// <summary>
        /// Добавить привязку команды
        /// </summary>
        private CommandBinding AddCommandBinding(
            Control control,
            ICommand command,
            BindingOptions bindingOption = BindingOptions.Enabled,
            object commandParameter = null)
        {
            // Registered like any other binding, so Clear, Dispose or Unregister disposes it.
            var result = new CommandBinding(
                control,
                command,
                bindingOption,
                commandParameter);
            Register(result);
            return result;
        }
    }

}
