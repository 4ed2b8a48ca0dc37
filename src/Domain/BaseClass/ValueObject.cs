/*
 * Base class for types compared by value. A subclass yields the values that define it, and Equals,
 * GetHashCode and the == and != operators are all derived from that sequence. Two instances are
 * equal only when their runtime types match and their components are equal in order.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace TorvaZa.Domain.BaseClass
{
    public abstract class ValueObject
    {
        #region Methods

        protected abstract IEnumerable<object> GetEqualityComponents();

        protected static bool EqualOperator(ValueObject left, ValueObject right)
        {
            // XOR is true when exactly one side is null, and that case is unequal. When both are
            // null, left?.Equals yields null, which is not false, so two nulls compare equal.
            if (left is null ^ right is null)
            {
                return false;
            }

            return left?.Equals(right) != false;
        }

        protected static bool NotEqualOperator(ValueObject left, ValueObject right)
        {
            return !EqualOperator(left, right);
        }

        public override bool Equals(object obj)
        {
            // Uses exact runtime types, so an instance of a subclass never equals an instance of
            // its base class.
            if (obj == null || obj.GetType() != GetType())
            {
                return false;
            }

            var other = (ValueObject)obj;

            return GetEqualityComponents().SequenceEqual(other.GetEqualityComponents());
        }

        public override int GetHashCode()
        {
            // XOR ignores order, so equal component lists give equal hashes. Aggregate has no seed
            // here, so a subclass must yield at least one component or this call throws.
            return GetEqualityComponents()
                .Select(x => x != null ? x.GetHashCode() : 0)
                .Aggregate((x, y) => x ^ y);
        }

        public static bool operator ==(ValueObject one, ValueObject two)
        {
            return EqualOperator(one, two);
        }

        public static bool operator !=(ValueObject one, ValueObject two)
        {
            return NotEqualOperator(one, two);
        }

        #endregion Methods
    }
}
