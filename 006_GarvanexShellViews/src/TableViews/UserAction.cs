using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using Garvanex.Data;
using Garvanex.Infrastructure.Bindings.Commands;

namespace Garvanex.Shell.Views.TableViews
{
    public enum UserActionType
    {
        Other,
        Create,
        Edit,
        Delete,
    }

    /// <summary>
    /// An action a table or menu offers: a command with its text and image, offered only while
    /// all its restrictions grant access.
    /// </summary>
    public class UserAction : ICommand, IRaiseCanExecuteChanged, INotifyPropertyChanged
    {
        private readonly Action _execute;
        private readonly Func<bool> _canExecute;
        private string _text;
        private Image _image;
        private readonly ICommand _command;

        public UserAction(Action execute, Func<bool> canExecute = null)
        {
            _execute = execute;
            _canExecute = canExecute;
        }

        /// <summary>
        /// An action that runs the command with Parameter, offered while the command can run.
        /// </summary>
        public UserAction(ICommand command)
        {
            _command = command;
            command.CanExecuteChanged += (sender, e) => RaiseCanExecuteChanged();
        }

        public event EventHandler CanExecuteChanged;

        public event PropertyChangedEventHandler PropertyChanged;

        public string Text
        {
            get { return _text; }
            set
            {
                _text = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(Text)));
            }
        }

        public Image Image
        {
            get { return _image; }
            set
            {
                _image = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(Image)));
            }
        }

        public UserActionType ActionType { get; set; }

        /// <summary>
        /// The action a double click or the Enter key runs, among those of its type.
        /// </summary>
        public bool IsDefault { get; set; }

        public object Tag { get; set; }

        /// <summary>
        /// The parameter the command runs with.
        /// </summary>
        public object Parameter { get; set; }

        /// <summary>
        /// How the action's button follows the command's state.
        /// </summary>
        public BindingOptions BindingOption { get; set; }

        public List<IRestriction> Restrictions { get; } = new List<IRestriction>();

        /// <summary>
        /// Whether every restriction grants access; an action that is not allowed is not offered.
        /// </summary>
        public bool IsAllowed => Restrictions.All(x => x.CheckAccess());

        public bool CanExecute(object parameter)
        {
            return IsAllowed && (_canExecute == null || _canExecute()) && (_command?.CanExecute(Parameter) ?? true);
        }

        public void Execute(object parameter)
        {
            if (CanExecute(parameter))
            {
                if (_command != null)
                {
                    _command.Execute(Parameter);
                    return;
                }

                _execute();
            }
        }

        public void RaiseCanExecuteChanged()
        {
            CanExecuteChanged?.Invoke(this, EventArgs.Empty);
        }
    }

    /// <summary>
    /// Grants access only while the licence holds the feature.
    /// </summary>
    public class FeatureRestriction : IRestriction
    {
        private readonly Feature _feature;

        public FeatureRestriction(Feature feature)
        {
            _feature = feature;
        }

        public bool CheckAccess()
        {
            return Globals.Features.Contains(_feature);
        }
    }
}
