using System;
using System.Collections.Generic;
using System.Reflection;

namespace CentralServer
{
    /// <summary>
    /// Base of the server's objects. The object type comes from the class's
    /// <see cref="CSObjectTypeAttribute"/>.
    /// </summary>
    [Serializable]
    public abstract class CSObject : ICSObject
    {
        private static readonly Dictionary<Type, CSObjectTypes> ObjectTypes = new Dictionary<Type, CSObjectTypes>();
        private static readonly Dictionary<CSObjectTypes, Type> ClassesByType = new Dictionary<CSObjectTypes, Type>();

        static CSObject()
        {
            foreach (Type type in typeof(CSObject).Assembly.GetTypes())
            {
                var attribute = type.GetCustomAttribute<CSObjectTypeAttribute>(false);
                if (attribute != null)
                {
                    ObjectTypes[type] = attribute.ObjectType;
                    ClassesByType[attribute.ObjectType] = type;
                }
            }
        }

        public int Id { get; set; }

        public bool IsSystemObject { get; set; }

        public CSObjectTypes ObjectType
        {
            get { return GetObjectType(GetType()); }
        }

        public bool IsNew()
        {
            return Id <= 0;
        }

        /// <summary>
        /// A copy of the object; classes holding lists override it to copy them too.
        /// </summary>
        public virtual object Clone()
        {
            return MemberwiseClone();
        }

        /// <summary>
        /// The object type of a class, or of its nearest base class that has one.
        /// </summary>
        public static CSObjectTypes GetObjectType(Type type)
        {
            for (Type t = type; t != null; t = t.BaseType)
            {
                CSObjectTypes objectType;
                if (ObjectTypes.TryGetValue(t, out objectType))
                {
                    return objectType;
                }
            }

            throw new ArgumentException("No object type is declared for " + type, nameof(type));
        }

        /// <summary>
        /// The class that holds the objects of a type, or null when the model has none.
        /// </summary>
        public static Type GetClass(CSObjectTypes objectType)
        {
            Type type;
            return ClassesByType.TryGetValue(objectType, out type) ? type : null;
        }
    }

    /// <summary>
    /// Declares the server's object type of a model class.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, Inherited = false)]
    public sealed class CSObjectTypeAttribute : Attribute
    {
        public CSObjectTypeAttribute(CSObjectTypes objectType)
        {
            ObjectType = objectType;
        }

        public CSObjectTypes ObjectType { get; }
    }

    public static class CSObjectExtensions
    {
        /// <summary>
        /// A typed copy of the object.
        /// </summary>
        public static T CloneEx<T>(this T obj) where T : ICSObject
        {
            return (T)obj.Clone();
        }
    }
}
