/*
 * An immutable pair of a data source and an optional data member name, compared by value. Two
 * instances are equal when both parts are equal by object.Equals.
 */
using System;

namespace Garvanex.Infrastructure.Bindings
{
    public struct DataObjectSource
    {
        private readonly object _dataSource;
        private readonly string _dataMember;

        public DataObjectSource(object dataSource, string dataMember = null)
        {
            _dataSource = dataSource;
            _dataMember = dataMember;
        }

        public object DataSource
        {
            get
            {
                return _dataSource;
            }
        }

        public string DataMember
        {
            get
            {
                return _dataMember;
            }
        }

        private bool Equals(DataObjectSource other)
        {
            return object.Equals(DataSource, other.DataSource) && object.Equals(DataMember, other.DataMember);
        }

        public override int GetHashCode()
        {
            unchecked
            {
                // Combines the two hashes, with null counting as 0; unchecked lets the
                // multiplication by 397 wrap instead of throwing on overflow. For example, a
                // default instance, with both parts null, hashes to 0.
                return ((DataSource != null ? DataSource.GetHashCode() : 0) * 397) ^ (DataMember != null ? DataMember.GetHashCode() : 0);
            }
        }
        
        public override bool Equals(object obj)
        {
            if (ReferenceEquals(null, obj))
                return false;
            // Only another boxed DataObjectSource can be equal; null or any other type gives
            // false.
            if (obj.GetType() != this.GetType())
                return false;
            return Equals((DataObjectSource)obj);
        }
    }
}
