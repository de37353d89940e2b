/*
 * Stands in as an IStringConstraint that checks nothing. Each expectation returns at once without
 * reading its argument. Each property that leads to a derived string, its characters, its length,
 * its type or its hash code returns a shared null constraint, so a whole chain of checks does
 * nothing. Beyond its one static instance the class keeps no state, so sharing that instance among
 * callers changes no result.
 */
using System;
using TalvoTec.Judgements;

namespace TalvoTec.Constraints.Nullifiers
{
    /// <summary>
    /// Makes no constraint on a <see cref="string"/>.
    /// </summary>
    /// <seealso cref="StringConstraint"/>
    public class NullStringConstraint : IStringConstraint
    {
        /// <summary>
        /// One shared instance; the class keeps no state, so every check is a no-op and never
        /// raises Failed.
        /// </summary>
        public static readonly IStringConstraint Instance = new NullStringConstraint();

        #region Constructor

        /// <summary>
        /// Only <see cref="Instance"/> is created.
        /// </summary>
        private NullStringConstraint()
        {
        }

        #endregion

        #region Implementation of IStringConstraint

        /// <summary>
        /// Derived strings, characters and lengths return shared null instances, so chained checks do
        /// nothing either.
        /// </summary>
        public IStringConstraint EmptyLineRemoved
        {
            // No transformed copy of the target is made; the same instance comes back, so a chain
            // such as LowerCase then Trimmed keeps returning one object.
            get { return NullStringConstraint.Instance; }
        }

        public IStringConstraint LowerCase
        {
            get { return NullStringConstraint.Instance; }
        }

        public IStringConstraint UpperCase
        {
            get { return NullStringConstraint.Instance; }
        }

        public IStringConstraint Trimmed
        {
            get { return NullStringConstraint.Instance; }
        }

        public ICharCollectionConstraint Characters
        {
            // Per-character checks go to the null char-collection constraint and do nothing.
            get { return NullCharCollectionConstraint.Instance; }
        }

        public INumberConstraint Length
        {
            get { return NullNumberConstraint.Instance; }
        }

        /// <summary>
        /// Like Length, ByteLength counts nothing and picks no encoding; both give the null number
        /// constraint.
        /// </summary>
        public INumberConstraint ByteLength
        {
            get { return NullNumberConstraint.Instance; }
        }

        /// <summary>
        /// Accepts any string, null included.
        /// </summary>
        public void Contains(string anExpectedString)
        {
        }

        public void NotContains(string aProhibitedString)
        {
        }

        public void StartsWith(string anExpectedString)
        {
        }

        public void NotStartsWith(string aProhibitedString)
        {
        }

        public void EndsWith(string anExpectedString)
        {
        }

        public void NotEndsWith(string aProhibitedString)
        {
        }

        /// <summary>
        /// The wildcard pattern is never parsed, so a malformed pattern raises no error here.
        /// </summary>
        public void Matches(string aWildCardPattern)
        {
        }

        /// <summary>
        /// The regular expression is never compiled, so an invalid pattern goes unreported.
        /// </summary>
        public void MatchesRegularExpression(string aPattern)
        {
        }

        public void ContainsAsciiCharacterOnly()
        {
        }

        public void HasCharacter()
        {
        }

        public void HasCharacterByTrimmed()
        {
        }

        /// <summary>
        /// Empty checks read no target, so IsEmpty and IsNotEmpty both pass on the same instance,
        /// and so do the trimmed forms.
        /// </summary>
        public void IsEmpty()
        {
        }

        public void IsEmptyByTrimmed()
        {
        }

        public void IsNotEmpty()
        {
        }

        public void IsNotEmptyByTrimmed()
        {
        }

        /// <summary>
        /// IsMultiLine and IsSingleLine both pass, as neither looks for line breaks.
        /// </summary>
        public void IsMultiLine()
        {
        }

        public void IsSingleLine()
        {
        }

        #endregion

        #region Implementation of IObjectConstraint

        public ITypeConstraint Type
        {
            get { return NullTypeConstraint.Instance; }
        }

        public INumberConstraint HashCodes
        {
            get { return NullNumberConstraint.Instance; }
        }

        public IStringConstraint Strings
        {
            // Returns this class's own instance, so asking for Strings again yields the same
            // object.
            get { return NullStringConstraint.Instance; }
        }

        /// <summary>
        /// Object checks ignore their arguments as well, so contradictory pairs such as IsNull and
        /// IsNotNull both pass.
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

        public void IsCreated()
        {
        }

        public void InstanceIsCreated()
        {
        }

        public void ReferenceIs(object anExpectedObject)
        {
        }

        public void ReferenceIsNot(object aProhibitedObject)
        {
        }

        /// <summary>
        /// Handlers are neither kept nor called, so Failed is never raised.
        /// </summary>
        public event EventHandler<JudgementFailedEventArgs> Failed
        {
            add { }
            remove { }
        }

        #endregion
    }
}
