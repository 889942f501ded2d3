/*
 * Keeps a view model's commands and child view models in step with its state. Each UpdateState
 * pass raises Updating and Updating2, has every tracked command raise CanExecuteChanged, refreshes
 * property notifications and then raises StateChanged, and it recurses into the registered
 * children. Commands come from two sources. Public fields and properties marked with
 * CommandAttribute whose Notify is set are found by reflection and cached per type. Others are
 * added explicitly through RegisterCommand or the SetCommand helpers. A StateChanged from any
 * child triggers UpdateState on its parent. Updates can be suspended by nested pairs of calls, and
 * reentrant update requests fold into at most one extra pass.
 */
namespace Garvanex.Infrastructure.Bindings
{
    using Annotations;
    using Extensions;

    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Linq.Expressions;
    using System.Runtime.CompilerServices;
    using Commands;

    /// <summary>
    /// Реализует автоматическую обработку свойств и состояний команд 
    /// управляющего реквизита
    /// </summary>
    public abstract class CommandViewModel
        : ViewModel, ICommandViewModel
    {        
        #region Параметры

        /// <summary>
        /// Zero when idle, 1 while a pass runs, and 2 when a nested request has asked for one more
        /// pass; UpdateState never lets it stay above 1 after a pass.
        /// </summary>
        private int _updateCount;

        /// <summary>
        /// Keyed by member or property name; because Dictionary.Add is used, registering a second
        /// child under a name already present throws ArgumentException.
        /// </summary>
        protected readonly IDictionary<string, CommandViewModel> Children = new Dictionary<string, CommandViewModel>();
        /// <summary>
        /// A List, so the same command can be added twice, and UnregisterCommand then removes only
        /// one occurrence.
        /// </summary>
        private readonly IList<ICommand> _commands = new List<ICommand>();

        /// <summary>
        /// Suspension depth: each SuspendUpdates adds one, each ResumeUpdates takes one away, and
        /// UpdateState does nothing while it is above zero.
        /// </summary>
        private int _suspendUpdates;

        /// <summary>
        /// Условный максимум запроса вложенных обновлений. Запросы обновления сверх
        /// этого количества игнорируются.
        /// </summary>
        private const int MAX_REENTRY = 2;

        /// <summary>
        /// Счетчик запросов обновления
        /// </summary>
        private int _updateRequestCount;

        /// <summary>
        /// A ThreadStatic field starts as null on every thread except the one that ran the static
        /// initializer, so the constructor creates the dictionary lazily instead of using an
        /// initializer; each thread therefore keeps its own cache.
        /// </summary>
        [ThreadStatic]
        private static IDictionary<Type, IReadOnlyList<RegisteredCommand>> _registeredCommandCache;

        /// <summary>
        /// The attribute-marked command accessors for this instance's runtime type. GetCommands
        /// reads them on every update, so it sees whatever command the member currently holds.
        /// </summary>
        private readonly IReadOnlyList<RegisteredCommand> _registeredCommands;

        #endregion

        #region Ctor
        
        protected CommandViewModel()
        {
            RaiseEmptyPropertyChanged = true;

            if (_registeredCommandCache == null)
            {
                _registeredCommandCache = new Dictionary<Type, IReadOnlyList<RegisteredCommand>>();
            }
            var type = GetType();
            // GetType returns the runtime type, so each derived class gets its own list, built by
            // RegisterCommands when the cache has no entry for that type.
            _registeredCommands = _registeredCommandCache.GetOrAdd(type, RegisterCommands);
        }

        #endregion

        #region Properties

        public bool RaiseEmptyPropertyChanged
        {
            get;
            set;
        }

        /// <summary>
        /// True only while UpdateState is inside its pass loop, including while nested requests are
        /// being folded in.
        /// </summary>
        public bool IsUpdating
        {
            get
            {
                return _updateCount > 0;
            }
        }

        #endregion

        #region Public

        public event EventHandler StateChanged;

        public void SuspendUpdates()
        {
            _suspendUpdates++;
        }

        /// <summary>
        /// Pairs must balance. For example, after two SuspendUpdates calls a single resume leaves
        /// the depth at 1 and does not update; only the call that brings the depth to 0 runs
        /// Update, and passing false skips even that.
        /// </summary>
        public void ResumeUpdates(bool update = true)
        {
            _suspendUpdates--;
            if (_suspendUpdates == 0 && update)
            {
                Update();
            }
        }

        public void Update()
        {
            UpdateState();
        }

        public void BeginInit()
        {
            SuspendUpdates();
        }

        /// <summary>
        /// Always resumes with update set, so the closing EndInit of the outermost BeginInit runs
        /// one update.
        /// </summary>
        public void EndInit()
        {
            ResumeUpdates();
        }

        #endregion

        public event EventHandler Updating;

        /// <summary>
        /// Обновить состояние контроллера и подчиненных контроллеров.
        /// Количество вложенных запросов обновления ограничено значением MAX_REENTRY.
        /// </summary>
        public void UpdateState()
        {
            // A request made while suspended is dropped, not queued; the update run by
            // ResumeUpdates stands in for it.
            if (_suspendUpdates > 0)
            {
                return;
            }
            // Counts every request since the outer call began. The first request makes it 1, a
            // nested one makes it 2, and from the third on requests return here without asking for
            // another pass.
            _updateRequestCount++;

            if (_updateRequestCount > MAX_REENTRY)
            {
                return;
            }
            // A nested request only raises the count to 2 and returns; the running outer loop sees
            // this and repeats the pass.
            if (++_updateCount > 1)
            {
                return;
            }
            try
            {
                while (_updateCount > 0)
                {
                    try
                    {
                        OnUpdating();
                        OnUpdating2();
                        NotifyCommands();
                        NotifyProperties();
                        // The argument-less property change is raised only on a pass with no
                        // repeat pending. If a nested request set the count to 2 during this pass,
                        // the event waits for the repeat pass.
                        if (_updateCount == 1 && RaiseEmptyPropertyChanged)
                        {
                            RaisePropertyChanged();
                        }
                        // Propagates to children first, then raises this model's StateChanged.
                        OnStateChanged();
                    }
                    finally
                    {
                        // Decrementing drops the count to 0 (done) or 1 (one more pass); the clamp
                        // keeps extra requests from adding more than one repeat pass.
                        if (--_updateCount > 1)
                        {
                            _updateCount = 1;
                        }
                    }
                }
            }
            finally
            {
                // Reset even when a handler throws, so the next outer call starts with fresh
                // counters; the exception still propagates to the caller.
                _updateRequestCount = 0;
                _updateCount = 0;
            }
        }

        protected event EventHandler ChildrenChanged;

        protected void NotifyCommands()
        {
            // Only commands that implement IRaiseCanExecuteChanged are told; others in GetCommands
            // are skipped. Children are then visited recursively.
            foreach (var command in GetCommands().OfType<IRaiseCanExecuteChanged>())
            {
                command.RaiseCanExecuteChanged();
            }
            foreach (var model in Children)
            {
                model.Value.NotifyCommands();
            }
        }

        protected override void NotifyProperties(bool force = false)
        {
            // The base view model's notifications come first, then each child's, with force passed
            // through unchanged.
            base.NotifyProperties(force);
            foreach (var model in Children)
            {
                model.Value.NotifyProperties(force);
            }
        }

        /// <summary>
        /// Raised in every pass right after Updating and before commands and properties are
        /// refreshed.
        /// </summary>
        protected event EventHandler Updating2;

        private void OnUpdating2()
        {
            Updating2?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Добавить команду в список отслеживаемых команд
        /// </summary>
        protected void RegisterCommand(ICommand command)
        {
            _commands.Add(command);
        }

        /// <summary>
        /// Makes a command of the two methods, adds it to the tracked commands and returns it.
        /// </summary>
        protected ICommand RegisterCommand(System.Action execute, Func<bool> canExecute)
        {
            var command = new Garvanex.Infrastructure.Bindings.Commands.HardCommand(execute, canExecute);
            RegisterCommand(command);
            return command;
        }

        /// <summary>
        /// Добавить дополнительный контролируемый контроллер отображения
        /// </summary>
        protected void RegisterSubModel(Expression<Func<object>> selectorExpression)
        {
            // Accepts only a direct member access such as () => Details, whose member name becomes
            // the key in Children.
            var memberExpression = selectorExpression.Body as MemberExpression;
            if (memberExpression == null)
            {
                throw new ArgumentException("The body must be a member expression");
            }
            var name = memberExpression.Member.Name;
            // Reads the member's current value; a null value or one that is not a CommandViewModel
            // becomes null, which the string overload ignores.
            var model = selectorExpression.Compile().Invoke() as CommandViewModel;
            RegisterSubModel(name, model);
        }

        protected void RegisterSubModel(string name, CommandViewModel model)
        {
            if (model == null)
            {
                return;
            }
            Children.Add(name, model);
            // The child's StateChanged calls this model's UpdateState, so a change in the child
            // refreshes the parent.
            model.StateChanged += model_StateChanged;
            ChildrenChanged?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Установить команду в реквизит
        /// </summary>
        protected internal static void SetCommand<TObject, TProperty>(TObject model, Expression<Func<TObject, TProperty>> selectorExpression, TProperty command)
           where TObject : CommandViewModel
           where TProperty : ICommand
        {
            // Wraps the property picked by the selector so the model can be read and written
            // through it.
            var wrapper = Garvanex.Infrastructure.Utililities.PropertyWrapperFactory.CreatePropertyWrapper(selectorExpression, true);
            var oldValue = wrapper.Get(model);
            // Setting the command already held is a no-op, so it is not unregistered and
            // registered again.
            if (Equals(oldValue, command))
            {
                return;
            }

            if (oldValue != null)
            {
                model.UnregisterCommand(oldValue);
            }
            wrapper.Set(model, command);

            // The value read back after the set is registered, not the argument, so the tracked
            // command is whatever the property actually holds.
            var newValue = wrapper.Get(model);
            if (newValue != null)
            {
                model.RegisterCommand(newValue);
            }
        }

        protected bool SetCommandField(ref ICommand field, ICommand value)
        {
            var oldValue = field;
            
            // PropertyChangedNotifier.SetField decides whether the field changed; only then is the
            // registration swapped from the old command to the new one.
            if (!PropertyChangedNotifier.SetField(ref field, value))
            {
                return false;
            }

            if (oldValue != null)
            {
                UnregisterCommand(oldValue);
            }
            
            if (field != null)
            {
                RegisterCommand(field);
            }
            
            return true;
        }
        
        protected bool SetCommandField2(ref ICommand field, ICommand value)
        {
            if (!SetCommandField(ref field, value))
            {
                return false;
            }
            
            // Unlike SetCommandField, also runs UpdateState so the new command's CanExecute state
            // is reported at once.
            UpdateState();
            
            return true;
        }

        /// <summary>
        /// Вспомогательный метод установки реквизита для установки
        /// значения и дополнительных действий.
        /// </summary>
        protected bool SetField2<T>(ref T field, T value)
        {
            if (!PropertyChangedNotifier.SetField(ref field, value))
            {
                return false;
            }

            // Update is the same as UpdateState, so a changed field refreshes commands, properties
            // and children.
            Update();

            return true;
        }
        
        [NotifyPropertyChangedInvocator]
        protected bool SetProperty2<T>(ref T field, T value, [CallerMemberName] string property = null)
        {
            if (!SetProperty(ref field, value, property))
            {
                return false;
            }

            // Runs a full update only when SetProperty reports a change; an equal value costs
            // nothing.
            UpdateState();

            return true;
        }

        protected bool SetProperty2<T>(Func<T> getter, Action<T> setter, T value, [CallerMemberName] string property = null)
        {
            if (!SetProperty(getter, setter, value, property))
            {
                return false;
            }

            UpdateState();

            return true;
        }

        protected virtual bool SetSubmodel<T>(ref T field, T value, [CallerMemberName] string property = null)
        {
            // The child registered under the property name is removed before the field changes,
            // and the new value is registered only if it is a CommandViewModel; a property change
            // is raised but no UpdateState runs.
            if (Equals(value, field))
            {
                return false;
            }

            UnregisterSubModel(property);
            field = value;
            RegisterSubModel(property, value as CommandViewModel);
            OnPropertyChanged(property);
            return true;
        }

        protected void UnregisterCommand(ICommand command)
        {
            // Removes one occurrence; an unknown command is ignored.
            if (_commands.Contains(command))
            {
                _commands.Remove(command);
            }
        }

        protected void UnregisterSubModel(Expression<Func<object>> selectorExpression)
        {
            var memberExpression = selectorExpression.Body as MemberExpression;
            if (memberExpression == null)
            {
                throw new ArgumentException("The body must be a member expression");
            }
            var name = memberExpression.Member.Name;
            UnregisterSubModel(name);
        }

        protected void UnregisterSubModel(string name)
        {
            var model = default(CommandViewModel);
            // An unknown name is ignored; otherwise the child is detached from this model's
            // StateChanged before it is removed, and ChildrenChanged is raised.
            if (!Children.TryGetValue(name, out model))
            {
                return;
            }
            model.StateChanged -= model_StateChanged;
            Children.Remove(name);
            ChildrenChanged?.Invoke(this, EventArgs.Empty);
        }

        private IEnumerable<ICommand> GetCommands()
        {
            // Attribute-marked members are read live and yielded first, skipping members holding
            // null, followed by the explicitly registered commands.
            if (_registeredCommands != null)
            {
                foreach (var registeredCommand in _registeredCommands)
                {
                    var command = registeredCommand.GetCommand(this);
                    if (command != null)
                    {
                        yield return command;
                    }
                }
            }
            foreach (var command in _commands)
            {
                yield return command;
            }
        }

        private void model_StateChanged(object sender, EventArgs e)
        {
            UpdateState();
        }

        private void OnStateChanged()
        {
            // The parent stops listening to its children while it tells them to raise
            // StateChanged. Otherwise each child's event would call this model's UpdateState again
            // in the middle of propagation.
            foreach (var item in Children)
            {
                item.Value.StateChanged -= model_StateChanged;
            }
            foreach (var entry in Children)
            {
                entry.Value.OnStateChanged();
            }
            foreach (var item in Children)
            {
                item.Value.StateChanged += model_StateChanged;
            }            
            // Raised last, after all children, so a parent listening to this model sees children
            // already notified.
            StateChanged?.Invoke(this, EventArgs.Empty);
        }

        private void OnUpdating()
        {
            Updating?.Invoke(this, EventArgs.Empty);
        }

        private static IReadOnlyList<RegisteredCommand> RegisterCommands(Type type)
        {
            var result = new List<RegisteredCommand>();

            // Type.GetFields and GetProperties without binding flags return public members only.
            // Fields are scanned before properties, and only the first CommandAttribute directly
            // on a member counts, because inherit is false.
            var fields = type.GetFields();
            foreach (var field in fields)
            {
                var attribute = (CommandAttribute)field
                    .GetCustomAttributes(typeof(CommandAttribute), false)
                    .FirstOrDefault();
                // A missing attribute, or one with Notify not set, leaves the member out of the
                // cache.
                if (attribute?.Notify == true)
                {
                    var wrapper = Garvanex.Infrastructure.Utililities.PropertyWrapperFactory.CreateFieldWrapper(field, false);
                    var command = new RegisteredCommand(wrapper.Name, wrapper);
                    result.Add(command);
                }
            }

            var properties = type.GetProperties();
            foreach (var property in properties)
            {
                var attribute = (CommandAttribute)property
                    .GetCustomAttributes(typeof(CommandAttribute), false)
                    .FirstOrDefault();
                if (attribute?.Notify == true)
                {
                    var wrapper = Garvanex.Infrastructure.Utililities.PropertyWrapperFactory.CreatePropertyWrapper(property, false);
                    var command = new RegisteredCommand(wrapper.Name, wrapper);
                    result.Add(command);
                }
            }

            return result;
        }

        /// <summary>
        /// Вспомогательный класс команды, зарегистрированной через атрибут
        /// </summary>
        private class RegisteredCommand
        {
            public RegisteredCommand(string name, Garvanex.Infrastructure.Utililities.IAccessor accessor)
            {
                Name = name;
                Accessor = accessor;
            }

            private string Name { get; }

            private Garvanex.Infrastructure.Utililities.IAccessor Accessor { get; }
          
            public ICommand GetCommand(object model)
            {
                // Yields null when there is no accessor or the member's value is not an ICommand;
                // GetCommands skips those.
                return Accessor?.Get(model) as ICommand;
            }
        }
    }
}
