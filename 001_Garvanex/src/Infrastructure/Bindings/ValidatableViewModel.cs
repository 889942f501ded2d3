using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Linq.Expressions;
using System.Runtime.CompilerServices;
using Garvanex.Infrastructure.Utililities;
using Garvanex.Infrastructure.Validation;
using DevExpress.XtraEditors.DXErrorProvider;

namespace Garvanex.Infrastructure.Bindings
{
    /// <inheritdoc cref="IDXDataErrorInfo" />
    /// <inheritdoc cref="IErrorSource" />
    public abstract class ValidatableViewModel : CommandViewModel, IDXDataErrorInfo, IErrorSource
    {
        private IDictionary<string, string>? _fieldNames;

        /// <summary>
        /// Initializes a new instance of the <see cref="ValidatableViewModel"/> class.
        /// </summary>
        public ValidatableViewModel()
        {
            // Validation is driven by the model's own update and state notifications, filtered by
            // the Validation flags.
            Updating2 += ValidatableViewModel_Updating;
            StateChanged += ValidatableViewModel_StateChanged;

            // By default, results are cached and validation runs on state changes, not on every
            // update.
            Validation = ValidationType.Cached | ValidationType.ValidateOnStateChanged;
            // Data sources are derived from Children, so a change there is re-raised as
            // DataObjectSourcesChanged.
            ChildrenChanged += (sender, e) => DataObjectSourcesChanged?.Invoke(this, e);
        }

        /// <summary>
        /// Gets the dictionary containing the names of fields.
        /// </summary>
        public IDictionary<string, string> FieldNames
        {
            // Created on first access. GetFieldName, by contrast, reads the field directly and
            // never creates it.
            get => _fieldNames ?? (_fieldNames = new Dictionary<string, string>());
            set => _fieldNames = value;
        }

        /// <summary>
        /// Gets the name of field defined by its property name.
        /// </summary>
        public string GetFieldDisplayName(string property)
        {
            // Falls back to the property name itself when no display name is stored.
            return FieldNames.GetValueOrDefault(property) ?? property;
        }

        /// <summary>
        /// Gets the value indicating whether the state of the view model is valid.
        /// </summary>
        public bool IsValid => LastValidationResult?.IsValid ?? false;

        /// <summary>
        /// Gets the validator object.
        /// </summary>
        public Validator Validator { get; } = new Validator();

        /// <summary>
        /// Gets or sets the flags specifying how the validation is performed.
        /// </summary>
        public ValidationType Validation { get; set; }

        /// <summary>
        /// Gets the validation information for the whole object.
        /// </summary>
        /// <param name="info">The error information.</param>
        /// <remarks>Default implementation does nothing.</remarks>
        public virtual void GetError(ErrorInfo info)
        {
        }

        /// <summary>
        /// Gets the validation information for the property.
        /// </summary>
        /// <param name="propertyName">The name of the property.</param>
        /// <param name="info">The error information.</param>
        public virtual void GetPropertyError(string? propertyName, ErrorInfo info)
        {
            // Without Cached, every editor query revalidates the whole model, children included,
            // and raises the validation events. With it, only the first query validates.
            if (!Validation.HasFlag(ValidationType.Cached) || LastValidationResult == null)
                Validate();

            // Guards against an override of Validate that leaves no result.
            if (LastValidationResult == null)
                return;

            var error = LastValidationResult.GetError(propertyName!);
            // When the property has no error, info is left as the caller supplied it.
            if (!(error is null))
            {
                info.ErrorText = error.Message;
                info.ErrorType = error.Severity.ToErrorType();
            }
        }

        /// <summary>
        /// Occurs when the state of the view model is being validated.
        /// </summary>
        public event EventHandler<ValidatingEventArgs>? Validating;

        /// <summary>
        /// Occurs when the state of the view model is validated.
        /// </summary>
        public event EventHandler? Validated;

        /// <summary>
        /// Occurs if a validation error occurs.
        /// </summary>
        public event EventHandler<ValidatingEventArgs>? ValidationError;

        /// <summary>
        /// Gets the result of the last validation.
        /// </summary>
        public ValidationResult? LastValidationResult { get; protected set; }

        /// <summary>
        /// Gets the enumerable containing the sources of validatable data. If the source
        /// is a view model, then the property name should be null.
        /// </summary>
        public virtual IEnumerable<DataObjectSource> GetDataObjectSources()
        {
            // Sources are listed depth first: this model with a null property, then for each
            // validatable child this model with the child's key, followed by the child's own
            // sources. For example, a child "Address" yields (this, null), (this, "Address"),
            // (child, null) and so on.
            yield return new DataObjectSource(this, null);

            foreach (var kv in Children)
            {
                if (!(kv.Value is ValidatableViewModel viewModel))
                    continue;

                yield return new DataObjectSource(this, kv.Key);

                foreach (var dataSource in viewModel.GetDataObjectSources())
                    yield return dataSource;
            }
        }

        /// <summary>
        /// Occurs when the sources of validatable data when the sources have recently changed.
        /// </summary>
        public event EventHandler? DataObjectSourcesChanged;

        /// <summary>
        /// Adds a validation rule without specifying a property name.
        /// </summary>
        /// <typeparam name="TObject">The type of the object that is being accessed. Typically,
        /// the current object of the model.</typeparam>
        /// <param name="objectAccessor">A function that selects the object.</param>
        /// <param name="validationFunction">A function that receives an object with its
        /// selected property and performs validation.</param>
        /// <param name="messageFunction">A function that receives an object with its
        /// selected property and evaluates the message.</param>
        /// <param name="severity">The severity.</param>
        /// <returns>A created validation rule.</returns>
        [Localizable(false)]
        public ValidationRule AddValidationRule<TObject>(
            Func<TObject> objectAccessor,
            Func<TObject, bool> validationFunction,
            Func<TObject, string> messageFunction,
            ValidationSeverity severity = default)
        {
            // An empty PropertyName marks an object-level rule. The rule argument is ignored; the
            // accessor is called on every run, so the rule sees the current object.
            var validationRule = new ValidationRule
            {
                Source = this,
                PropertyName = "",
                ValidationFunction = o => validationFunction(objectAccessor()),
                MessageFunction = o => messageFunction(objectAccessor()),
                Severity = severity
            };

            Validator.AddRule(validationRule);
            return validationRule;
        }

        /// <summary>
        /// Adds a validation rule with specified a property name being a direct child on this view model.
        /// </summary>
        /// <typeparam name="TObject">The type of the object that is being accessed. Typically,
        /// the current object of the model.</typeparam>
        /// <typeparam name="TProperty">The type of the property.</typeparam>
        /// <param name="selectorExpression">The expression selecting the property.</param>
        /// <param name="objectAccessor">A function that selects the object.</param>
        /// <param name="validationFunction">A function that receives an object with its
        /// selected property and performs validation.</param>
        /// <param name="messageFunction">A function that receives an object with its
        /// selected property and evaluates the message.</param>
        /// <param name="severity">The severity.</param>
        /// <returns>A created validation rule.</returns>
        [Localizable(false)]
        public ValidationRule AddValidationRule<TObject, TProperty>(
            Expression<Func<TProperty>> selectorExpression,
            Func<TObject> objectAccessor,
            Func<TObject, bool> validationFunction,
            Func<TObject, string> messageFunction,
            ValidationSeverity severity = default)
        {
            // The selector only supplies the name; the value comes from objectAccessor on each
            // run.
            var validationRule = new ValidationRule
            {
                Source = this,
                PropertyName = ReflectionHelpers.GetPropertyName(selectorExpression),
                ValidationFunction = o => validationFunction(objectAccessor()),
                MessageFunction = o => messageFunction(objectAccessor()),
                Severity = severity
            };

            Validator.AddRule(validationRule);
            return validationRule;
        }

        /// <summary>
        /// Adds a validation rule with the possibility of specifying a property nested in another
        /// type of object.
        /// </summary>
        /// <typeparam name="TObject">The type of the object that is being accessed. Typically,
        /// the current object of the model.</typeparam>
        /// <typeparam name="TProperty">The type of the property.</typeparam>
        /// <param name="selectorExpression">The expression selecting the property.</param>
        /// <param name="objectAccessorExpression">An expression selecting the object to which
        /// the property belongs.</param>
        /// <param name="validationFunction">A function that receives an object with its
        /// selected property and performs validation.</param>
        /// <param name="messageFunction">A function that receives an object with its
        /// selected property and evaluates the message.</param>
        /// <param name="severity">The severity.</param>
        /// <returns>A created validation rule.</returns>
        [Localizable(false)]
        public ValidationRule AddValidationRule<TObject, TProperty>(
            Expression<Func<TObject, TProperty>> selectorExpression,
            Expression<Func<TObject>> objectAccessorExpression,
            Func<TObject, bool> validationFunction,
            Func<TObject, string> messageFunction,
            ValidationSeverity severity = default)
        {
            // Compiled once when the rule is added, not on each validation. The selector yields a
            // path, so nested properties can be named.
            var objectAccessor = objectAccessorExpression.Compile();
            var validationRule = new ValidationRule
            {
                Source = this,
                PropertyName = ReflectionHelpers.GetPropertyPath(selectorExpression),
                ValidationFunction = o => validationFunction(objectAccessor()),
                MessageFunction = o => messageFunction(objectAccessor()),
                Severity = severity
            };

            Validator.AddRule(validationRule);
            return validationRule;
        }

        /// <summary>
        /// Adds a validation rule with the possibility of specifying an actual property name.
        /// </summary>
        /// <param name="propertyName">The name of the property.</param>
        /// <param name="validationFunction">A function that receives an object with its
        /// selected property and performs validation.</param>
        /// <param name="messageFunction">A function that receives an object with its
        /// selected property and evaluates the message.</param>
        /// <param name="severity">The severity.</param>
        /// <returns>A created validation rule.</returns>
        [Localizable(false)]
        public ValidationRule AddValidationRule(string propertyName,
            Func<bool> validationFunction,
            Func<string> messageFunction,
            ValidationSeverity severity = default)
        {
            // The callbacks take no object, so they must capture whatever they check.
            var validationRule = new ValidationRule
            {
                Source = this,
                PropertyName = propertyName,
                ValidationFunction = o => validationFunction(),
                MessageFunction = o => messageFunction(),
                Severity = severity
            };

            Validator.AddRule(validationRule);
            return validationRule;
        }

        /// <summary>
        /// Removes a validation rule from the validator.
        /// </summary>
        /// <param name="rule">A validation rule.</param>
        [Localizable(false)]
        public void RemoveValidationRule(ValidationRule rule)
        {
            // Removing a rule that was never added, or removing it twice, throws.
            if (!Validator.RemoveRule(rule))
                throw new InvalidOperationException("Validation rule does not exist in the list");
        }

        /// <summary>
        /// Gets the name of the field. This will search in the <see cref="FieldNames"/> dictionary
        /// for a name, otherwise the property name is returned unchanged.
        /// </summary>
        public string GetFieldName(string propertyName)
        {
            return _fieldNames != null && _fieldNames.TryGetValue(propertyName, out var fieldName)
                ? fieldName
                : propertyName;
        }

        /// <summary>
        /// Raises the validation error event if current state is not valid.
        /// </summary>
        public virtual void RaiseValidationError()
        {
            // Does not validate; it reports the last stored result.
            if (IsValid)
                return;

            OnValidationError(new ValidatingEventArgs(this, LastValidationResult!));
        }

        /// <summary>
        /// Performs the validation.
        /// </summary>
        /// <returns>True if state of the view model is valid.</returns>
        public virtual bool Validate()
        {
            // DoValidation must return a result; a null result is turned into an exception.
            var result = DoValidation(true);
            if (result == null)
                throw new ArgumentNullException("DoValidation(true)");

            // Validating receives the new result before {FieldName} placeholders are replaced,
            // while LastValidationResult still holds the previous result.
            OnValidating(new ValidatingEventArgs(this, result));
            UpdateValidationMessages(result);
            // Stored before Validated is raised, so its handlers and IsValid see the new result.
            LastValidationResult = result;
            OnValidated();

            return IsValid;
        }

        /// <summary>
        /// Performs the validation of this view model and of its validatable children.
        /// </summary>
        /// <param name="force">A value requesting the validation to be forced.</param>
        protected virtual ValidationResult DoValidation(bool force)
        {
            var validationResult = Validator.Validate(this);
            foreach (var kv in Children)
            {
                if (!(kv.Value is ValidatableViewModel viewModel))
                    continue;

                // Each child is fully validated, which raises its own events and updates its own
                // cache. Its errors are then appended to this result.
                viewModel.Validate();
                if (!(viewModel.LastValidationResult?.ValidationErrors is null))
                {
                    foreach (ValidationError error in viewModel.LastValidationResult.ValidationErrors)
                        validationResult.ValidationErrors.Add(error);
                }
            }

            return validationResult;
        }

        /// <summary>
        /// Gets a value indicating whether the property is valid.
        /// </summary>
        /// <param name="propertyName">The property name.</param>
        protected bool ValidateProperty(string propertyName)
        {
            // Checks one property without touching LastValidationResult or raising events.
            return Validator
                .Validate(this, propertyName)
                .IsValid;
        }

        /// <summary>
        /// Raises the <see cref="Validated"/> event.
        /// </summary>
        protected void OnValidated()
        {
            Validated?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Raises the <see cref="ValidationError"/> event.
        /// </summary>
        private void OnValidationError(ValidatingEventArgs e)
        {
            ValidationError?.Invoke(this, e);
        }

        /// <summary>
        /// Updates validation messages.
        /// </summary>
        protected void UpdateValidationMessages(ValidationResult result)
        {
            // Only errors from this model's own rules are rewritten; the child already replaced
            // the placeholders in its own errors. Example: "{FieldName} is required" with
            // FieldNames["Email"] = "E-mail" becomes "E-mail is required". Null messages stay
            // null.
            foreach (var error in result.ValidationErrors.Where(x => ReferenceEquals(x.Source, this)))
                error.Message = error.Message?.Replace("{FieldName}", GetFieldName(error.PropertyName));
        }

        private void ValidatableViewModel_StateChanged(object? sender, EventArgs e)
        {
            if (Validation.HasFlag(ValidationType.ValidateOnStateChanged))
                Validate();
        }

        private void ValidatableViewModel_Updating(object? sender, EventArgs e)
        {
            // Runs only when ValidateOnUpdate is set, and the constructor leaves it off.
            if (Validation.HasFlag(ValidationType.ValidateOnUpdate))
                Validate();
        }

        /// <summary>
        /// Raises the <see cref="Validating"/> event.
        /// </summary>
        protected virtual void OnValidating(ValidatingEventArgs e)
        {
            Validating?.Invoke(this, e);
        }

        /// <summary>
        /// Specifies how the validation of the view model is performed.
        /// </summary>
        [Flags]
        public enum ValidationType
        {
            /// <summary>
            /// No validation.
            /// </summary>
            None = 0,

            /// <summary>
            /// Validation results are cached when the validation function is invoked.
            /// </summary>
            Cached = 1,

            /// <summary>
            /// Validation is performed when the model is notified of an property values.
            /// </summary>
            ValidateOnUpdate = 2,

            /// <summary>
            /// Validation is performed when the state of the view model has been changed.
            /// </summary>
            ValidateOnStateChanged = 4
        }
    }
}
