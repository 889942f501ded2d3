using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;

namespace Garvanex.Infrastructure.Bindings
{
    /// <summary>
    /// A view model that knows whether its tracked members differ from their values at the last
    /// ResetChanges. Members are tracked by [TrackChanges] (read by reflection) or by TrackChanges(() =>
    /// member); delegates registered with RegisterGetIsChangedDelegate add their own test. Every update
    /// of the model detects the changes again, and IsChanged holds the answer of the last detection.
    /// </summary>
    public abstract class ChangeableViewModel : ValidatableViewModel
    {
        private const int MaximalDepth = 4;

        private static readonly ConcurrentDictionary<Type, TrackedMember[]> AttributedMembers = new ConcurrentDictionary<Type, TrackedMember[]>();

        private readonly Dictionary<string, TrackedMember> _trackedMembers = new Dictionary<string, TrackedMember>();
        private readonly Dictionary<string, object> _originalValues = new Dictionary<string, object>();
        private readonly List<KeyValuePair<string, Func<bool>>> _isChangedDelegates = new List<KeyValuePair<string, Func<bool>>>();

        protected ChangeableViewModel()
        {
            foreach (var member in AttributedMembers.GetOrAdd(GetType(), GetAttributedMembers))
            {
                _trackedMembers[member.Name] = member;
            }
            Updating += (sender, e) => DetectChanges();
        }

        /// <summary>
        /// Raised when ResetChanges has taken a new baseline.
        /// </summary>
        public event EventHandler ChangesReset;

        /// <summary>
        /// Whether anything tracked had changed at the last DetectChanges.
        /// </summary>
        public bool IsChanged { get; private set; }

        /// <summary>
        /// Makes the current values the baseline: from now on they count as unchanged.
        /// </summary>
        public void ResetChanges()
        {
            _originalValues.Clear();
            foreach (var member in _trackedMembers.Values)
            {
                var value = member.GetValue(this);
                _originalValues[member.Name] = Capture(value, member, 0);
                (value as ChangeableViewModel)?.ResetChanges();
            }
            var wasChanged = IsChanged;
            IsChanged = false;
            ChangesReset?.Invoke(this, EventArgs.Empty);
            if (wasChanged)
            {
                OnPropertyChanged(nameof(IsChanged));
            }
        }

        /// <summary>
        /// Compares every tracked member with its baseline and asks the registered delegates; the
        /// answer is kept in IsChanged.
        /// </summary>
        public void DetectChanges()
        {
            IsChanged = _trackedMembers.Keys.Any(IsMemberChanged) || _isChangedDelegates.Any(d => d.Value());
        }

        /// <summary>
        /// Whether the tracked member of that name differs from its baseline, or a delegate registered
        /// for that name says it changed. For a tracked field "_name" the name is "Name".
        /// </summary>
        public bool IsPropertyChanged(string propertyName)
        {
            return IsMemberChanged(propertyName)
                   || _isChangedDelegates.Any(d => d.Key == propertyName && d.Value());
        }

        /// <summary>
        /// The baseline value of the tracked member, as ResetChanges took it.
        /// </summary>
        public bool TryGetOriginalValue(string propertyName, out object value)
        {
            return _originalValues.TryGetValue(propertyName, out value);
        }

        /// <summary>
        /// Adds a test that IsChanged consults; with a name, IsPropertyChanged of that name does too.
        /// </summary>
        public void RegisterGetIsChangedDelegate(Func<bool> getIsChanged, string propertyName = null)
        {
            _isChangedDelegates.Add(new KeyValuePair<string, Func<bool>>(propertyName, getIsChanged));
        }

        /// <summary>
        /// Tracks what the expression reads, e.g. () => _data.Host under the name "Host". Tracking the
        /// same name again replaces the earlier one; its baseline is taken at the next ResetChanges.
        /// </summary>
        protected void TrackChanges<T>(Expression<Func<T>> selector, TrackChangesDetectionOptions options = TrackChangesDetectionOptions.None)
        {
            var body = selector.Body as MemberExpression ?? throw new ArgumentException("The selector must name a member", nameof(selector));
            var getter = selector.Compile();
            var member = new TrackedMember(GetTrackedName(body.Member.Name), _ => getter(), options, null);
            _trackedMembers[member.Name] = member;
            _originalValues.Remove(member.Name);
        }

        private bool IsMemberChanged(string name)
        {
            if (!_trackedMembers.TryGetValue(name, out var member) || !_originalValues.TryGetValue(name, out var original))
            {
                return false;
            }
            var value = member.GetValue(this);
            if (value is ChangeableViewModel subModel && member.IsSubModel)
            {
                subModel.DetectChanges();
                if (subModel.IsChanged)
                {
                    return true;
                }
            }
            return !AreEqual(original, Capture(value, member, 0), member.Comparer);
        }

        /// <summary>
        /// What is kept of a value to compare it later: the value itself, or copies of a
        /// collection's items and of an object's properties, as the options say.
        /// </summary>
        private static object Capture(object value, TrackedMember member, int depth)
        {
            var options = member.Options;
            if (value == null || member.Comparer != null || IsSimple(value.GetType()) || (options & TrackChangesDetectionOptions.Self) != 0
                || (value is ChangeableViewModel && member.IsSubModel) || depth > MaximalDepth)
            {
                return value;
            }
            var deep = (options & TrackChangesDetectionOptions.Deep) != 0;
            if (value is IEnumerable items)
            {
                return items.Cast<object>().Select(item => deep ? Capture(item, member, depth + 1) : item).ToList();
            }
            var byProperties = deep || (options & (TrackChangesDetectionOptions.SubPropertyChanges | TrackChangesDetectionOptions.OnlyPrimitives
                                                   | TrackChangesDetectionOptions.NotEquatable | TrackChangesDetectionOptions.ForceHasChanges)) != 0;
            if (!byProperties || (depth > 0 && !deep))
            {
                return value;
            }
            var onlyPrimitives = (options & TrackChangesDetectionOptions.OnlyPrimitives) != 0;
            return value.GetType()
                .GetProperties(BindingFlags.Public | BindingFlags.Instance)
                .Where(p => p.CanRead && p.GetIndexParameters().Length == 0 && (!onlyPrimitives || IsSimple(p.PropertyType)))
                .ToDictionary(p => p.Name, p => Capture(p.GetValue(value), member, depth + 1));
        }

        private static bool AreEqual(object original, object current, IEqualityComparer comparer)
        {
            if (comparer != null)
            {
                return comparer.Equals(original, current);
            }
            if (original is List<object> originalItems && current is List<object> currentItems)
            {
                return originalItems.Count == currentItems.Count
                       && originalItems.Zip(currentItems, (a, b) => AreEqual(a, b, null)).All(equal => equal);
            }
            if (original is Dictionary<string, object> originalProperties && current is Dictionary<string, object> currentProperties)
            {
                return originalProperties.Count == currentProperties.Count
                       && originalProperties.All(p => currentProperties.TryGetValue(p.Key, out var v) && AreEqual(p.Value, v, null));
            }
            return Equals(original, current);
        }

        private static bool IsSimple(Type type)
        {
            type = Nullable.GetUnderlyingType(type) ?? type;
            return type.IsPrimitive || type.IsEnum || type == typeof(string) || type == typeof(decimal)
                   || type == typeof(DateTime) || type == typeof(TimeSpan) || type == typeof(Guid);
        }

        /// <summary>
        /// A tracked field "_name" is known as "Name", the property that shows it.
        /// </summary>
        private static string GetTrackedName(string memberName)
        {
            var name = memberName.TrimStart('_');
            return name.Length == 0 ? memberName : char.ToUpperInvariant(name[0]) + name.Substring(1);
        }

        private static TrackedMember[] GetAttributedMembers(Type type)
        {
            var result = new List<TrackedMember>();
            for (var current = type; current != null && current != typeof(ChangeableViewModel); current = current.BaseType)
            {
                const BindingFlags flags = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.DeclaredOnly;
                foreach (var member in current.GetFields(flags).Cast<MemberInfo>().Concat(current.GetProperties(flags)))
                {
                    var attribute = member.GetCustomAttribute<TrackChangesAttribute>();
                    if (attribute == null)
                    {
                        continue;
                    }
                    Func<object, object> getter;
                    if (member is FieldInfo field)
                    {
                        getter = field.GetValue;
                    }
                    else
                    {
                        getter = ((PropertyInfo)member).GetValue;
                    }
                    var comparer = attribute.ComparerType == null ? null : (IEqualityComparer)Activator.CreateInstance(attribute.ComparerType);
                    result.Add(new TrackedMember(GetTrackedName(member.Name), getter, attribute.Options, comparer));
                }
            }
            return result.ToArray();
        }

        private sealed class TrackedMember
        {
            private readonly Func<object, object> _getter;

            public TrackedMember(string name, Func<object, object> getter, TrackChangesDetectionOptions options, IEqualityComparer comparer)
            {
                Name = name;
                _getter = getter;
                Options = options;
                Comparer = comparer;
            }

            public string Name { get; }

            public TrackChangesDetectionOptions Options { get; }

            public IEqualityComparer Comparer { get; }

            /// <summary>
            /// A changeable view model's own changes count unless only its reference is tracked.
            /// </summary>
            public bool IsSubModel => (Options & TrackChangesDetectionOptions.Self) == 0;

            public object GetValue(object owner)
            {
                return _getter(owner);
            }
        }
    }
}
