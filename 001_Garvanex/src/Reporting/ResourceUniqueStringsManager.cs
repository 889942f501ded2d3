using System.Collections.Generic;
using System.Linq;
using CentralServer;

namespace Garvanex.Reporting
{
    /// <summary>
    /// Counts and finds unique values of one property (such as the title) among the objects of a
    /// type in one or more entity sets.
    /// </summary>
    public class ResourceUniqueStringsManager
    {
        /// <summary>
        /// The strategy that makes the candidate titles GetUniqueValue tries.
        /// </summary>
        public IUniquenessStrategy<string> ResourceTitleUniquenssStrategy { get; set; }

        /// <summary>
        /// The number of objects of type T in the sets whose property equals the value.
        /// </summary>
        public int ValueCount<T>(IEnumerable<EntitySet> sets, string propertyName, object value) where T : class
        {
            var property = typeof(T).GetProperty(propertyName);
            return sets
                .Where(x => x != null)
                .SelectMany(x => x.GetReadOnlyEntityMap<T>().Values)
                .Count(x => Equals(property.GetValue(x), value));
        }

        /// <summary>
        /// The first candidate of the strategy, starting with the proposed value itself, that no
        /// object of type T in the sets has in the property.
        /// </summary>
        public TValue GetUniqueValue<T, TValue>(IEnumerable<EntitySet> sets, string propertyName, TValue proposed, IUniquenessStrategy<TValue> strategy) where T : class
        {
            var property = typeof(T).GetProperty(propertyName);
            var used = new HashSet<TValue>(sets
                .Where(x => x != null)
                .SelectMany(x => x.GetReadOnlyEntityMap<T>().Values)
                .Select(x => (TValue)property.GetValue(x)));
            var candidate = proposed;
            for (var attempt = 1; used.Contains(candidate); attempt++)
            {
                candidate = strategy.GetCandidate(proposed, attempt);
            }

            return candidate;
        }
    }

    /// <summary>
    /// Makes the candidates tried when a proposed value is already taken.
    /// </summary>
    public interface IUniquenessStrategy<TValue>
    {
        /// <summary>
        /// The candidate of the given attempt (from 1) made from the proposed value.
        /// </summary>
        TValue GetCandidate(TValue proposed, int attempt);
    }
}
