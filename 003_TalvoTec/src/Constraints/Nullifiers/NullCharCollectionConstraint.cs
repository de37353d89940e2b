/*
 * Stands in for a character-collection constraint when nothing should be checked. Each check
 * method has an empty body and ignores its arguments. Each property that would yield a further
 * constraint returns the shared instance of the matching null class, so a chain such as Count or
 * Strings followed by any check also does nothing. The Failed event accepts and discards handlers.
 */
using System;
using System.Collections;
using System.Collections.Generic;

using TalvoTec.Judgements;

namespace TalvoTec.Constraints.Nullifiers {
    [Editing]
    /// <summary>
    /// 非null条件、条件記述途中などの条件用クラス
    /// CreateConstraint.About(null).IsFalse()などの処理が可能
    /// </summary>
    public class NullCharCollectionConstraint : ICharCollectionConstraint {
        /// <summary>
        /// No constructor is declared, so the default public one remains and more instances can be
        /// created; with no fields, they behave the same as this shared one.
        /// </summary>
        public static readonly ICharCollectionConstraint Instance = new NullCharCollectionConstraint();

        #region ICharCollectionConstraint メンバ
        /// <summary>
        /// Count hands back NullNumberConstraint.Instance, so a numeric check on the element count
        /// is skipped as well.
        /// </summary>
        public INumberConstraint Count {
            get {return NullNumberConstraint.Instance;}
        }
        #endregion

        #region IListConstraint メンバ
        public void Contains(object anExpectedObject) {}
        public void ContainsAll(IEnumerable anExpectedObjects) {}
        public void HasItem() {}
        public void HasNotItem() {}
        #endregion

        #region ICollectionConstraint メンバ
        public void ItemsInstanceCreated() {}
        #endregion

        #region ISetConstraint メンバ
        public void ItemsUnique() {}
        /// <summary>
        /// Neither overload reads its argument, so a null or unenumerable sequence is never
        /// touched.
        /// </summary>
        public void IsEquivalentTo(IEnumerable anExpectedList) {}
        public void IsEquivalentTo(IEnumerable<object> anExpectedList) {}
        public void IsNotEquivalentTo(IEnumerable aProhibitedList) {}
        public void IsNotEquivalentTo(IEnumerable<object> aProhibitedList) {}
        public void NotContains(object aProhibitedObject) {}
        public void NotContainsAll(IEnumerable aProhibitedObjects) {}
        public void NotContainsAll(IEnumerable<object> aProhibitedObjects) {}
        #endregion

        #region IObjectConstraint メンバ
        public ITypeConstraint Type {
            get { return NullTypeConstraint.Instance; }
        }

        public INumberConstraint HashCodes {
            get {return NullNumberConstraint.Instance;}
        }

        public void Is(object anExpectedObject) {}
        public void IsNot(object aProhibitedObject) {}

        public void IsNull() {}
        public void IsNotNull() {}

        public void IsCreated() {}
        public void InstanceIsCreated() {}

        public void ReferenceIs(object anExpectedObject) {}
        public void ReferenceIsNot(object aProhibitedObject) {}
        #endregion

        #region IJudgementHandleable メンバ
        /// <summary>完全なnull抑制クラスなので、実装不要</summary>
        public event EventHandler<JudgementFailedEventArgs> Failed { add { } remove { } }
        #endregion

        #region IListablePartialConstraint メンバ
        public void IsEmpty() {}
        public void IsNotEmpty() {}
        public void IsSubsetOf(IEnumerable aSourceList) {}
        public void IsSubsetOf(IEnumerable<object> aSourceList) {}
        public void IsNotSubsetOf(IEnumerable aSourceList) {}
        public void IsNotSubsetOf(IEnumerable<object> aSourceList) {}
        #endregion
        
        #region ICharCollectionConstraint メンバ
        /// <summary>
        /// The character-class checks are empty too, so nothing about the content is ever examined.
        /// </summary>
        public void IsAscii() {}
        public void IsNumber() {}
        public void IsNumberOrPeriod() {}
        public IStringConstraint Strings { get { return NullStringConstraint.Instance; } }
        #endregion
    }
}
