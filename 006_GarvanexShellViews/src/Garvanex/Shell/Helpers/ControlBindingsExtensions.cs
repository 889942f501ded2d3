/*
 * Connects Garvanex editor controls to properties of a ChangeableViewModel through a
 * ComponentBindings instance, with one extension call per editor and property. Each Bind method
 * first turns the property selector into a property name. It then registers bindings whose
 * converters run on the property's value: a display string for EditValue, an icon for Image, and
 * an IsChanged flag that asks the view model whether that named property has been edited. The id
 * binders build their text with FormatWith and a formatter from Formatters, and their icons with
 * ImageHelper.GetImage16. A separate helper defers clearing the validation-cancelled state of
 * whichever control holds focus.
 */
using Garvanex.Controls.Controls;
using Garvanex.Controls.Helpers;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Infrastructure.Extensions;
using Garvanex.Infrastructure.Utililities;
using static Garvanex.Shell.Globals;
using CSObjectTypes = CentralServer.CSObjectTypes;
using System;
using System.Linq.Expressions;
using System.Windows.Forms;
// ReSharper disable UnusedMember.Global

namespace Garvanex.Shell.Helpers
{
    /// <summary>
    /// Extension methods that wire Garvanex editors to properties of a ChangeableViewModel. Most
    /// bindings are one-way: the editor shows a formatted name, an icon and an edited marker, and
    /// only BindFlag writes back to the view model.
    /// </summary>
    public static class ControlBindingsExtensions
    {
        /// <summary>
        /// Shows a central-server object id as text from CsObjectFormatter, with csObjectTypes
        /// passed to it as a string, plus the 16-pixel icon for csObjectTypes. The icon appears
        /// only when the value is neither default nor zero. The test casts the boxed value to int,
        /// so the property's runtime value must be an int (or a non-null int?), or the cast throws
        /// InvalidCastException. For example, an id of 0 or a null int? gives no image, while 42
        /// gives the type's icon.
        /// </summary>
        public static void BindCsObjectId<TViewModel, TViewModelProperty>(this ComponentBindings controlBindings, GarvanexIconTextEdit textEdit, TViewModel vm, Expression<Func<TViewModel, TViewModelProperty>> viewModelPropertySelector, CSObjectTypes csObjectTypes) where TViewModel : ChangeableViewModel
        {
            // The name is taken from the selector once, before the bindings are added. The
            // IsChanged converter ignores the bound value and calls vm.IsPropertyChanged with this
            // name each time it runs.
            var propertyName = ReflectionHelpers.GetPropertyName(viewModelPropertySelector);
            // ReSharper disable once ExplicitCallerInfoArgument
            controlBindings.AddOneWayBinding(textEdit, x => x.EditValue, vm, viewModelPropertySelector,
                x => x.FormatWith(Formatters.CsObjectFormatter, csObjectTypes.ToString()));
            // ReSharper disable once ExplicitCallerInfoArgument
            controlBindings.AddOneWayNotifyPropertyChangedBinding(textEdit, x => x.Image, vm, viewModelPropertySelector,
                x => (!Equals(x, default(TViewModelProperty)) && (int)(object)x != 0) ? ImageHelper.GetImage16(csObjectTypes) : null);
            // ReSharper disable once ExplicitCallerInfoArgument
            controlBindings.AddOneWayNotifyPropertyChangedBinding(textEdit, x => x.IsChanged, vm, viewModelPropertySelector,
                p => vm.IsPropertyChanged(propertyName));
        }

        /// <summary>
        /// Shows the value through DeviceModelDisplayNameFormatter and adds the IsChanged binding;
        /// unlike the other id binders it registers no Image binding.
        /// </summary>
        public static void BindDeviceModelId<TViewModel, TViewModelProperty>(this ComponentBindings controlBindings, GarvanexIconTextEdit textEdit, TViewModel vm, Expression<Func<TViewModel, TViewModelProperty>> viewModelPropertySelector) where TViewModel : ChangeableViewModel
        {
            var propertyName = ReflectionHelpers.GetPropertyName(viewModelPropertySelector);
            // ReSharper disable once ExplicitCallerInfoArgument
            controlBindings.AddOneWayBinding(textEdit, x => x.EditValue, vm, viewModelPropertySelector,
                x => x.FormatWith(Formatters.DeviceModelDisplayNameFormatter));
            // ReSharper disable once ExplicitCallerInfoArgument
            controlBindings.AddOneWayNotifyPropertyChangedBinding(textEdit, x => x.IsChanged, vm, viewModelPropertySelector,
                p => vm.IsPropertyChanged(propertyName));
        }

        /// <summary>
        /// Binds one bit of a flags enum to a check box and writes the box's state back through the
        /// selected property. TViewModelProperty must be an enum type at run time, because both
        /// converters cast the boxed value and the flag to Enum.
        /// </summary>
        public static void BindFlag<TViewModel, TViewModelProperty>(this ComponentBindings controlBindings, GarvanexCheckEdit checkEdit, TViewModel vm, Expression<Func<TViewModel, TViewModelProperty>> viewModelPropertySelector, TViewModelProperty flag) where TViewModel : ChangeableViewModel
            where TViewModelProperty : struct, IConvertible, IComparable
        {
            // The selector is compiled once here, so the write-back converter can read the
            // property's current value on every toggle without compiling the expression again.
            var func = viewModelPropertySelector.Compile();

            // When reading, the box is checked when HasAnyFlag is true for the property's value
            // and the flag. When writing, Convert.ToBoolean turns the editor value into a bool,
            // and SetFlag is called on the current property value with the flag and that bool.
            // DataSourceUpdateMode.OnPropertyChanged makes WinForms push the change as soon as the
            // editor value changes, not when the control is validated.
            controlBindings.AddBinding(checkEdit, x => x.EditValue, vm, viewModelPropertySelector, x => ((Enum)(object)x).HasAnyFlag((Enum)(object)flag),
                x => func(vm).SetFlag(flag, Convert.ToBoolean(x)), DataSourceUpdateMode.OnPropertyChanged);
        }

        /// <summary>
        /// Each BindIsChanged overload registers only the IsChanged binding for one editor type,
        /// with no value or image binding. The overloads that follow differ only in the control
        /// type they accept.
        /// </summary>
        public static void BindIsChanged<TViewModel, TViewModelProperty>(this ComponentBindings controlBindings, GarvanexIconTextEdit textEdit, TViewModel vm, Expression<Func<TViewModel, TViewModelProperty>> viewModelPropertySelector) where TViewModel : ChangeableViewModel
        {
            var propertyName = ReflectionHelpers.GetPropertyName(viewModelPropertySelector);
            controlBindings.AddOneWayNotifyPropertyChangedBinding(textEdit, x => x.IsChanged, vm, viewModelPropertySelector,
                p => vm.IsPropertyChanged(propertyName));
        }

        public static void BindIsChanged<TViewModel, TViewModelProperty>(this ComponentBindings controlBindings, GarvanexColorEdit edit, TViewModel vm, Expression<Func<TViewModel, TViewModelProperty>> viewModelPropertySelector) where TViewModel : ChangeableViewModel
        {
            var propertyName = ReflectionHelpers.GetPropertyName(viewModelPropertySelector);
            controlBindings.AddOneWayNotifyPropertyChangedBinding(edit, x => x.IsChanged, vm, viewModelPropertySelector,
                p => vm.IsPropertyChanged(propertyName));
        }

        public static void BindIsChanged<TViewModel, TViewModelProperty>(this ComponentBindings controlBindings, GarvanexSolidColorEdit edit, TViewModel vm, Expression<Func<TViewModel, TViewModelProperty>> viewModelPropertySelector) where TViewModel : ChangeableViewModel
        {
            var propertyName = ReflectionHelpers.GetPropertyName(viewModelPropertySelector);
            controlBindings.AddOneWayNotifyPropertyChangedBinding(edit, x => x.IsChanged, vm, viewModelPropertySelector,
                p => vm.IsPropertyChanged(propertyName));
        }

        public static void BindIsChanged<TViewModel, TViewModelProperty>(this ComponentBindings controlBindings, GarvanexMemoEdit memoEdit, TViewModel vm, Expression<Func<TViewModel, TViewModelProperty>> viewModelPropertySelector) where TViewModel : ChangeableViewModel
        {
            var propertyName = ReflectionHelpers.GetPropertyName(viewModelPropertySelector);
            controlBindings.AddOneWayNotifyPropertyChangedBinding(memoEdit, x => x.IsChanged, vm, viewModelPropertySelector,
                p => vm.IsPropertyChanged(propertyName));
        }

        public static void BindIsChanged<TViewModel, TViewModelProperty>(this ComponentBindings controlBindings, GarvanexLookupEdit lookupEdit, TViewModel vm, Expression<Func<TViewModel, TViewModelProperty>> viewModelPropertySelector) where TViewModel : ChangeableViewModel
        {
            var propertyName = ReflectionHelpers.GetPropertyName(viewModelPropertySelector);
            controlBindings.AddOneWayNotifyPropertyChangedBinding(lookupEdit, x => x.IsChanged, vm, viewModelPropertySelector,
                p => vm.IsPropertyChanged(propertyName));
        }

        public static void BindIsChanged<TViewModel, TViewModelProperty>(this ComponentBindings controlBindings, GarvanexTextEdit textEdit, TViewModel vm, Expression<Func<TViewModel, TViewModelProperty>> viewModelPropertySelector) where TViewModel : ChangeableViewModel
        {
            var propertyName = ReflectionHelpers.GetPropertyName(viewModelPropertySelector);
            controlBindings.AddOneWayNotifyPropertyChangedBinding(textEdit, x => x.IsChanged, vm, viewModelPropertySelector,
                p => vm.IsPropertyChanged(propertyName));
        }

        public static void BindIsChanged<TViewModel, TViewModelProperty>(this ComponentBindings controlBindings, GarvanexCheckEdit checkEdit, TViewModel vm, Expression<Func<TViewModel, TViewModelProperty>> viewModelPropertySelector) where TViewModel : ChangeableViewModel
        {
            var propertyName = ReflectionHelpers.GetPropertyName(viewModelPropertySelector);
            controlBindings.AddOneWayNotifyPropertyChangedBinding(checkEdit, x => x.IsChanged, vm, viewModelPropertySelector,
                p => vm.IsPropertyChanged(propertyName));
        }

        public static void BindIsChanged<TViewModel, TViewModelProperty>(this ComponentBindings controlBindings, GarvanexTrackBarControl trackBar, TViewModel vm, Expression<Func<TViewModel, TViewModelProperty>> viewModelPropertySelector) where TViewModel : ChangeableViewModel
        {
            var propertyName = ReflectionHelpers.GetPropertyName(viewModelPropertySelector);
            controlBindings.AddOneWayNotifyPropertyChangedBinding(trackBar, x => x.IsChanged, vm, viewModelPropertySelector,
                p => vm.IsPropertyChanged(propertyName));
        }

        /// <summary>
        /// Same shape as BindResourceId, except that a value equal to a boxed int 0 shows the
        /// ServerConnectionViewModel_NetworkTitle resource string instead of a formatted name.
        /// Equals compares against a boxed int 0, so a zero of another numeric type does not match
        /// and is formatted instead. The icon converter reads CurrentSession.DataReader.Cache each
        /// time it runs.
        /// </summary>
        public static void BindNetworkId<TViewModel, TViewModelProperty>(this ComponentBindings controlBindings, GarvanexIconTextEdit textEdit, TViewModel vm, Expression<Func<TViewModel, TViewModelProperty>> viewModelPropertySelector) where TViewModel : ChangeableViewModel
        {
            var propertyName = ReflectionHelpers.GetPropertyName(viewModelPropertySelector);
            // ReSharper disable once ExplicitCallerInfoArgument
            controlBindings.AddOneWayBinding(textEdit, x => x.EditValue, vm, viewModelPropertySelector,
                x => Equals(x, 0) ? Properties.Resources.ServerConnectionViewModel_NetworkTitle : x.FormatWith(Formatters.ResourceDisplayNameFormatter));
            // ReSharper disable once ExplicitCallerInfoArgument
            controlBindings.AddOneWayNotifyPropertyChangedBinding(textEdit, x => x.Image, vm, viewModelPropertySelector,
                x => (!Equals(x, default(TViewModelProperty)) && (int)(object)x != 0)
                    ? ImageHelper.GetImage16(CsObjectHelpers.GetResourceImageType((int)(object)x, CurrentSession.DataReader.Cache))
                    : null);
            // ReSharper disable once ExplicitCallerInfoArgument
            controlBindings.AddOneWayNotifyPropertyChangedBinding(textEdit, x => x.IsChanged, vm, viewModelPropertySelector,
                p => vm.IsPropertyChanged(propertyName));
        }

        /// <summary>
        /// Formats the id with ResourceDisplayNameFormatter. The image type is not fixed: it comes
        /// from GetResourceImageType, which gets the id and the current session's cache. As with
        /// BindCsObjectId, a default or zero value gives no image, and the value must box to an
        /// int.
        /// </summary>
        public static void BindResourceId<TViewModel, TViewModelProperty>(this ComponentBindings controlBindings, GarvanexIconTextEdit textEdit, TViewModel vm, Expression<Func<TViewModel, TViewModelProperty>> viewModelPropertySelector) where TViewModel : ChangeableViewModel
        {
            var propertyName = ReflectionHelpers.GetPropertyName(viewModelPropertySelector);
            // ReSharper disable once ExplicitCallerInfoArgument
            controlBindings.AddOneWayBinding(textEdit, x => x.EditValue, vm, viewModelPropertySelector,
                x => x.FormatWith(Formatters.ResourceDisplayNameFormatter));
            // ReSharper disable once ExplicitCallerInfoArgument
            controlBindings.AddOneWayNotifyPropertyChangedBinding(textEdit, x => x.Image, vm, viewModelPropertySelector,
                x => (!Equals(x, default(TViewModelProperty)) && (int)(object)x != 0)
                    ? ImageHelper.GetImage16(CsObjectHelpers.GetResourceImageType((int)(object)x, CurrentSession.DataReader.Cache))
                    : null);
            // ReSharper disable once ExplicitCallerInfoArgument
            controlBindings.AddOneWayNotifyPropertyChangedBinding(textEdit, x => x.IsChanged, vm, viewModelPropertySelector,
                p => vm.IsPropertyChanged(propertyName));
        }

        /// <summary>
        /// Formats with ServerStorageDisplayNameFormatter and uses the ServerStorage icon whenever
        /// an image is shown. The icon test differs from the other binders: only null or a negative
        /// value hides it, so 0 shows the icon and -1 shows none. The value must still box to an
        /// int for the comparison.
        /// </summary>
        public static void BindServerStorageId<TViewModel, TViewModelProperty>(this ComponentBindings controlBindings, GarvanexIconTextEdit textEdit, TViewModel vm, Expression<Func<TViewModel, TViewModelProperty>> viewModelPropertySelector) where TViewModel : ChangeableViewModel
        {
            var propertyName = ReflectionHelpers.GetPropertyName(viewModelPropertySelector);
            // ReSharper disable once ExplicitCallerInfoArgument
            controlBindings.AddOneWayBinding(textEdit, x => x.EditValue, vm, viewModelPropertySelector,
                x => x.FormatWith(Formatters.ServerStorageDisplayNameFormatter));
            // ReSharper disable once ExplicitCallerInfoArgument
            controlBindings.AddOneWayNotifyPropertyChangedBinding(textEdit, x => x.Image, vm, viewModelPropertySelector,
                x => (!Equals(x, null) && (int)(object)x >= 0) ? ImageHelper.GetImage16(CSObjectTypes.ServerStorage) : null);
            // ReSharper disable once ExplicitCallerInfoArgument
            controlBindings.AddOneWayNotifyPropertyChangedBinding(textEdit, x => x.IsChanged, vm, viewModelPropertySelector,
                p => vm.IsPropertyChanged(propertyName));
        }

        /// <summary>
        /// Clears DevExpress's validation-cancelled state on the focused control of
        /// validatedControl's form, but only when that focused control lies outside
        /// validatedControl.
        /// </summary>
        public static void PostResetFocusedControlValidationCancelled(this Control validatedControl)
        {
            // FindForm returns null for a control that is not on a form. The null-conditional then
            // leaves activeControl null, and nothing is posted.
            var activeControl = validatedControl.FindForm()?.FindFocusedControl();

            if (activeControl != null && activeControl.IsChildControl(validatedControl) == false)
            {
                // The reset is queued through ScheduledAction.PostOnce instead of running now. The
                // captured activeControl is the one reset, even if focus moves before the action
                // runs.
                ScheduledAction.PostOnce(() => DevExpress.Utils.Controls.ControlBase.ResetValidationCanceled(activeControl));
            }
        }
    }
}
