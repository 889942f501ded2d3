using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using Garvanex.Infrastructure.Utililities;

namespace Garvanex.Infrastructure.Validation.Generic
{
    /// <summary>
    /// Rules on the properties of items of one type, shared by all the items: a property's error is
    /// the message of its first rule the item breaks.
    /// </summary>
    public class Validator<T>
    {
        private readonly List<Rule> _rules = new List<Rule>();

        public void AddRule<TProperty>(Expression<Func<T, TProperty>> property, Func<T, bool> isValid, Func<T, string> message)
        {
            _rules.Add(new Rule { PropertyName = ReflectionHelpers.GetPropertyName(property), IsValid = isValid, Message = message });
        }

        /// <summary>
        /// The error of the item's property, or null.
        /// </summary>
        public string GetError(T item, string propertyName)
        {
            var rule = _rules.FirstOrDefault(x => x.PropertyName == propertyName && !x.IsValid(item));
            return rule?.Message(item);
        }

        /// <summary>
        /// The errors of all the item's properties, one a line, or null.
        /// </summary>
        public string GetError(T item)
        {
            var errors = _rules.Select(x => x.PropertyName).Distinct().Select(x => GetError(item, x)).Where(x => x != null).ToList();
            return errors.Count == 0 ? null : string.Join(Environment.NewLine, errors);
        }

        private class Rule
        {
            public string PropertyName { get; set; }

            public Func<T, bool> IsValid { get; set; }

            public Func<T, string> Message { get; set; }
        }
    }
}
