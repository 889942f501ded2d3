/*
 * Builds reflection accessors that read and write a field or a property through one IAccessor.
 * MemberAccessor keeps whichever of FieldInfo and PropertyInfo it got and branches on that at each
 * call. PropertyWrapper adds typed Get and Set on top by casting to and from object. The
 * expression overload keeps only the PropertyInfo the selector names.
 */
using System;
using System.Linq.Expressions;
using System.Reflection;

namespace Garvanex.Infrastructure.Utililities
{
    /// <summary>
    /// Makes accessors for fields and properties. With nonPublic the accessor may also use
    /// non-public getters and setters.
    /// </summary>
    public static class PropertyWrapperFactory
    {
        public static PropertyWrapper<TObject, TProperty> CreatePropertyWrapper<TObject, TProperty>(Expression<Func<TObject, TProperty>> selector, bool nonPublic)
        {
            return new PropertyWrapper<TObject, TProperty>(ReflectionHelpers.GetPropertyInfo(selector), nonPublic);
        }

        public static IAccessor CreatePropertyWrapper(PropertyInfo property, bool nonPublic)
        {
            return new MemberAccessor(property, nonPublic);
        }

        public static IAccessor CreateFieldWrapper(FieldInfo field, bool nonPublic)
        {
            return new MemberAccessor(field, nonPublic);
        }
    }

    public class MemberAccessor : IAccessor
    {
        private readonly FieldInfo _field;
        private readonly PropertyInfo _property;
        private readonly bool _nonPublic;

        public MemberAccessor(MemberInfo member, bool nonPublic)
        {
            // At most one of these is set; a member that is neither leaves both null.
            _field = member as FieldInfo;
            _property = member as PropertyInfo;
            _nonPublic = nonPublic;
            Name = member.Name;
        }

        public string Name { get; }

        public object Get(object target)
        {
            // Fields are read whatever nonPublic says. For a property, a non-public getter is
            // found only when nonPublic is true; otherwise GetGetMethod returns null.
            return _field != null ? _field.GetValue(target) : _property.GetGetMethod(_nonPublic).Invoke(target, null);
        }

        public void Set(object target, object value)
        {
            if (_field != null)
            {
                _field.SetValue(target, value);
            }
            else
            {
                _property.GetSetMethod(_nonPublic).Invoke(target, new[] { value });
            }
        }
    }

    public class PropertyWrapper<TObject, TProperty> : MemberAccessor
    {
        public PropertyWrapper(PropertyInfo property, bool nonPublic)
            : base(property, nonPublic)
        {
        }

        public TProperty Get(TObject target)
        {
            return (TProperty)Get((object)target);
        }

        public void Set(TObject target, TProperty value)
        {
            // The value is boxed and set through the reflection path of the base class.
            Set((object)target, value);
        }
    }
}
