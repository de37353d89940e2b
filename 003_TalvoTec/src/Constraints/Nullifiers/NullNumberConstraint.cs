/*
 * Implements INumberConstraint as a null object: every check, comparison, range test and target
 * change has an empty body, so any call returns at once without examining its arguments, throwing
 * or recording a result. One shared instance is reachable through an internal static field, and
 * the private constructor keeps it the only one. The properties that lead to other constraints
 * return shared instances: this class for hash codes, and NullTypeConstraint and
 * NullStringConstraint for types and strings. The Failed event ignores subscribers, so no handler
 * attached to it is ever called.
 */
using System;
using TalvoTec.Judgements;

namespace TalvoTec.Constraints.Nullifiers
{
    /// <summary>
    /// Callers can hold this type wherever an INumberConstraint is expected and call any sequence
    /// of its members in any order with any values; nothing changes state, so calls have no side
    /// effects on each other.
    /// </summary>
    public class NullNumberConstraint : INumberConstraint
    {
        #region Class-level fields

        /// <summary>
        /// Created once, during type initialization, and then shared by every caller in the
        /// assembly; because the class holds no fields, sharing it across threads carries no state
        /// between them.
        /// </summary>
        [NonNullable]
        internal static readonly INumberConstraint Instance = new NullNumberConstraint();

        #endregion

        #region Constructors

        /// <summary>
        /// Being private, this constructor is reached only by the static initializer above, so
        /// Instance is the sole object of this class.
        /// </summary>
        private NullNumberConstraint()
        {
        }

        #endregion

        #region Public Instance methods of INumberConstraint interface

        /// <summary>
        /// Integer and sign checks accept any target silently; for example, IsPositive followed by
        /// IsNotPositive both return normally, even though they contradict each other.
        /// </summary>
        public void IsInteger()
        {
        }

        public void IsNotInteger()
        {
        }

        public void IsNegative()
        {
        }

        public void IsNotNegative()
        {
        }

        public void IsPositive()
        {
        }

        public void IsNotPositive()
        {
        }

        /// <summary>
        /// Each numeric overload of Is drops its argument without comparing it; passing 0, the
        /// type's MaxValue or, for float and double, NaN all return the same way.
        /// </summary>
        public void Is(byte anExpectedNumber)
        {
        }

        public void Is(sbyte anExpectedNumber)
        {
        }

        public void Is(short anExpectedNumber)
        {
        }

        public void Is(int anExpectedNumber)
        {
        }

        public void Is(long anExpectedNumber)
        {
        }

        public void Is(ushort anExpectedNumber)
        {
        }

        public void Is(uint anExpectedNumber)
        {
        }

        public void Is(ulong anExpectedNumber)
        {
        }

        public void Is(float anExpectedNumber)
        {
        }

        public void Is(double anExpectedNumber)
        {
        }

        public void Is(decimal anExpectedNumber)
        {
        }

        /// <summary>
        /// The fixed-value checks for zero to three and for parity take no argument and do nothing,
        /// just like the general Is overloads.
        /// </summary>
        public void IsZero()
        {
        }

        public void IsOne()
        {
        }

        public void IsTwo()
        {
        }

        public void IsThree()
        {
        }

        public void IsEven()
        {
        }

        public void IsOdd()
        {
        }

        /// <summary>
        /// The negative forms behave the same as the positive ones: nothing is compared, so Is(5)
        /// followed by IsNot(5) both return normally.
        /// </summary>
        public void IsNot(byte anExpectedNumber)
        {
        }

        public void IsNot(sbyte anExpectedNumber)
        {
        }

        public void IsNot(short anExpectedNumber)
        {
        }

        public void IsNot(int anExpectedNumber)
        {
        }

        public void IsNot(long anExpectedNumber)
        {
        }

        public void IsNot(ushort anExpectedNumber)
        {
        }

        public void IsNot(uint anExpectedNumber)
        {
        }

        public void IsNot(ulong anExpectedNumber)
        {
        }

        public void IsNot(float anExpectedNumber)
        {
        }

        public void IsNot(double anExpectedNumber)
        {
        }

        public void IsNot(decimal anExpectedNumber)
        {
        }

        public void IsNotZero()
        {
        }

        public void IsNotOne()
        {
        }

        public void IsNotTwo()
        {
        }

        public void IsNotThree()
        {
        }

        public void IsNotEven()
        {
        }

        public void IsNotOdd()
        {
        }

        /// <summary>
        /// Strict comparisons ignore their bound for every numeric width; for example,
        /// IsGreaterThan(ulong.MaxValue) returns normally, although no value could pass it.
        /// </summary>
        public void IsGreaterThan(byte aNumber)
        {
        }

        public void IsGreaterThan(sbyte aNumber)
        {
        }

        public void IsGreaterThan(short aNumber)
        {
        }

        public void IsGreaterThan(int aNumber)
        {
        }

        public void IsGreaterThan(long aNumber)
        {
        }

        public void IsGreaterThan(ushort aNumber)
        {
        }

        public void IsGreaterThan(uint aNumber)
        {
        }

        public void IsGreaterThan(ulong aNumber)
        {
        }

        public void IsGreaterThan(float aNumber)
        {
        }

        public void IsGreaterThan(double aNumber)
        {
        }

        public void IsGreaterThan(decimal aNumber)
        {
        }

        /// <summary>
        /// Inclusive comparisons also skip their bound, so the overload chosen by the caller's
        /// argument type makes no difference to the outcome.
        /// </summary>
        public void IsGreaterThanOrEqualTo(byte aNumber)
        {
        }

        public void IsGreaterThanOrEqualTo(sbyte aNumber)
        {
        }

        public void IsGreaterThanOrEqualTo(short aNumber)
        {
        }

        public void IsGreaterThanOrEqualTo(int aNumber)
        {
        }

        public void IsGreaterThanOrEqualTo(long aNumber)
        {
        }

        public void IsGreaterThanOrEqualTo(ushort aNumber)
        {
        }

        public void IsGreaterThanOrEqualTo(uint aNumber)
        {
        }

        public void IsGreaterThanOrEqualTo(ulong aNumber)
        {
        }

        public void IsGreaterThanOrEqualTo(float aNumber)
        {
        }

        public void IsGreaterThanOrEqualTo(double aNumber)
        {
        }

        public void IsGreaterThanOrEqualTo(decimal aNumber)
        {
        }

        /// <summary>
        /// Takes no bound and does nothing, matching IsGreaterThanOrEqualTo(0) in effect.
        /// </summary>
        public void IsGreaterThanOrEqualToZero()
        {
        }

        public void IsLessThan(byte aNumber)
        {
        }

        public void IsLessThan(sbyte aNumber)
        {
        }

        public void IsLessThan(short aNumber)
        {
        }

        public void IsLessThan(int aNumber)
        {
        }

        public void IsLessThan(long aNumber)
        {
        }

        public void IsLessThan(ushort aNumber)
        {
        }

        public void IsLessThan(uint aNumber)
        {
        }

        public void IsLessThan(ulong aNumber)
        {
        }

        public void IsLessThan(float aNumber)
        {
        }

        public void IsLessThan(double aNumber)
        {
        }

        public void IsLessThan(decimal aNumber)
        {
        }

        public void IsLessThanOrEqualTo(byte aNumber)
        {
        }

        public void IsLessThanOrEqualTo(sbyte aNumber)
        {
        }

        public void IsLessThanOrEqualTo(short aNumber)
        {
        }

        public void IsLessThanOrEqualTo(int aNumber)
        {
        }

        public void IsLessThanOrEqualTo(long aNumber)
        {
        }

        public void IsLessThanOrEqualTo(ushort aNumber)
        {
        }

        public void IsLessThanOrEqualTo(uint aNumber)
        {
        }

        public void IsLessThanOrEqualTo(ulong aNumber)
        {
        }

        public void IsLessThanOrEqualTo(float aNumber)
        {
        }

        public void IsLessThanOrEqualTo(double aNumber)
        {
        }

        public void IsLessThanOrEqualTo(decimal aNumber)
        {
        }

        /// <summary>
        /// Takes no argument and has an empty body, so it returns without any check.
        /// </summary>
        public void IsGreaterThanMinus()
        {
        }

        public void IsGreaterThanZero()
        {
        }

        /// <summary>
        /// Range checks do not compare the bounds with each other; a start greater than its end,
        /// such as IsInThe(10, 1), returns without error, and no target is tested against the
        /// range.
        /// </summary>
        public void IsInThe(byte aStartNumber, byte anEndNumber)
        {
        }

        public void IsInThe(sbyte aStartNumber, sbyte anEndNumber)
        {
        }

        public void IsInThe(int aStartNumber, int anEndNumber)
        {
        }

        public void IsInThe(long aStartNumber, long anEndNumber)
        {
        }

        public void IsInThe(ushort aStartNumber, ushort anEndNumber)
        {
        }

        public void IsInThe(uint aStartNumber, uint anEndNumber)
        {
        }

        public void IsInThe(ulong aStartNumber, ulong anEndNumber)
        {
        }

        public void IsInThe(float aStartNumber, float anEndNumber)
        {
        }

        public void IsInThe(short aStartNumber, short anEndNumber)
        {
        }

        public void IsInThe(double aStartNumber, double anEndNumber)
        {
        }

        public void IsInThe(decimal aStartNumber, decimal anEndNumber)
        {
        }

        /// <summary>
        /// Exclusion ranges are ignored in the same way, so calling IsInThe and IsNotInThe with the
        /// same bounds raises no conflict.
        /// </summary>
        public void IsNotInThe(byte aStartNumber, byte anEndNumber)
        {
        }

        public void IsNotInThe(sbyte aStartNumber, sbyte anEndNumber)
        {
        }

        public void IsNotInThe(int aStartNumber, int anEndNumber)
        {
        }

        public void IsNotInThe(long aStartNumber, long anEndNumber)
        {
        }

        public void IsNotInThe(ushort aStartNumber, ushort anEndNumber)
        {
        }

        public void IsNotInThe(uint aStartNumber, uint anEndNumber)
        {
        }

        public void IsNotInThe(ulong aStartNumber, ulong anEndNumber)
        {
        }

        public void IsNotInThe(float aStartNumber, float anEndNumber)
        {
        }

        public void IsNotInThe(short aStartNumber, short anEndNumber)
        {
        }

        public void IsNotInThe(double aStartNumber, double anEndNumber)
        {
        }

        public void IsNotInThe(decimal aStartNumber, decimal anEndNumber)
        {
        }

        /// <summary>
        /// Both the number and the name are discarded, and a null or empty name is accepted; later
        /// checks still do nothing, because nothing is stored here.
        /// </summary>
        public void ChangeTarget(short aTargetNumber, string aTargetName)
        {
        }

        public void ChangeTarget(int aTargetNumber, string aTargetName)
        {
        }

        public void ChangeTarget(long aTargetNumber, string aTargetName)
        {
        }

        public void ChangeTarget(float aTargetNumber, string aTargetName)
        {
        }

        public void ChangeTarget(double aTargetNumber, string aTargetName)
        {
        }

        public ITypeConstraint Type
        {
            // Always gives back the shared NullTypeConstraint instance, never a new object on each
            // read.
            get { return NullTypeConstraint.Instance; }
        }

        public INumberConstraint HashCodes
        {
            // Returns this same shared instance, so reading HashCodes any number of times yields
            // the same object.
            get { return Instance; }
        }

        /// <summary>
        /// Object equality and null checks ignore their argument, so both IsNull and IsNotNull
        /// return normally on the same call chain.
        /// </summary>
        public void Is(object anExpectedObject)
        {
        }

        public void IsNot(object aProhibitedObject)
        {
        }

        public void IsNull()
        {
        }

        public void IsNotNull()
        {
        }

        /// <summary>
        /// Creation checks take no argument and do nothing.
        /// </summary>
        public void IsCreated()
        {
        }

        public void InstanceIsCreated()
        {
        }

        /// <summary>
        /// Reference checks do not compare identity; the expected or prohibited object, even null,
        /// is dropped.
        /// </summary>
        public void ReferenceIs(object anExpectedObject)
        {
        }

        public void ReferenceIsNot(object aProhibitedObject)
        {
        }

        public event EventHandler<JudgementFailedEventArgs> Failed
        {
            // The handler passed to add is not stored anywhere, so Failed never gets any
            // subscriber.
            add { }
            // With nothing stored, remove has nothing to take out, and removing a handler that was
            // never added is accepted the same way.
            remove { }
        }

        public IStringConstraint Strings
        {
            // Always gives back the shared NullStringConstraint instance, in the same way as the
            // Type property.
            get { return NullStringConstraint.Instance; }
        }

        #endregion
    }
}
