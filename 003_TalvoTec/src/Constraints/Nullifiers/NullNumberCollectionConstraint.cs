/*
 * Stands in for a number-collection constraint when nothing should be checked. The list, set,
 * numeric comparison and object checks all have empty bodies. Count, Type, HashCodes and Strings
 * return the shared null instances of their own constraint kinds, so any chain built from here
 * ends in a no-op. The Failed event ignores add and remove, so no handler is ever kept or called.
 * Unlike NullBooleanConstraint, Instance is public and the class keeps its default public
 * constructor.
 */
using System;
using System.Collections;
using System.Collections.Generic;

using TalvoTec.Judgements;

namespace TalvoTec.Constraints.Nullifiers {
    /// <summary>
    /// 非null条件、条件記述途中などの条件用クラス
    /// CreateConstraint.About(null).IsFalse()などの処理が可能
    /// </summary>
    public class NullNumberCollectionConstraint : INumberCollectionConstraint {
        /// <summary>
        /// Every instance is stateless, so the shared Instance and any newly built one act the
        /// same.
        /// </summary>
        public static readonly INumberCollectionConstraint Instance = new NullNumberCollectionConstraint();

        #region INumberCollectionConstraint メンバ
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

        #region 小数点数判定
        /// <summary>
        /// The comparison checks ignore the value they are given: IsGreaterThan(5m) and
        /// IsLessThan(5m) both return without effect on this object.
        /// </summary>
        public void IsNegative() {}
        public void IsNotNegative() {}

        public void IsPositive() {}
        public void IsNotPositive() {}

        public void IsNotGreaterThanMinus() {}
        /// <summary>
        /// The decimal argument is never read, so no rounding or range rule applies to it here.
        /// </summary>
        public void IsGreaterThan(decimal aNumber) {}
        public void IsNotGreaterThan(decimal aNumber) {}

        public void IsGreaterThanMinus() {}
        public void IsLessThan(decimal aNumber) {}
        public void IsNotLessThan(decimal aNumber) {}

        public void IsLessThanZero() {}
        public void IsGreaterThanOrEqualTo(decimal aNumber) {}
        public void IsGreaterThanOrEqualToZero() {}
        #endregion

        #region IListablePartialConstraint メンバ
        public void IsEmpty() {}
        public void IsNotEmpty() {}
        /// <summary>
        /// Neither the IEnumerable nor the IEnumerable&lt;object&gt; overload enumerates its
        /// argument, so a null source list is accepted without error.
        /// </summary>
        public void IsSubsetOf(IEnumerable aSourceList) {}
        public void IsSubsetOf(IEnumerable<object> aSourceList) {}
        public void IsNotSubsetOf(IEnumerable aSourceList) {}
        public void IsNotSubsetOf(IEnumerable<object> aSourceList) {}
        #endregion

        #region ISetConstraint メンバ
        public void ItemsUnique() {}
        public void IsEquivalentTo(IEnumerable anExpectedList) {}
        public void IsEquivalentTo(IEnumerable<object> anExpectedList) {}
        public void IsNotEquivalentTo(IEnumerable aProhibitedList) {}
        public void IsNotEquivalentTo(IEnumerable<object> aProhibitedList) {}
        public void NotContains(object aProhibitedObject) {}
        public void NotContainsAll(IEnumerable aProhibitedObjects) {}
        public void NotContainsAll(IEnumerable<object> aProhibitedObjects) {}
        #endregion

        #region ICollectionConstraint メンバ
        public void ItemsInstanceCreated() {}
        #endregion

        #region IObjectConstraint メンバ
        public ITypeConstraint Type {
            get { return NullTypeConstraint.Instance; }
        }

        /// <summary>
        /// HashCodes yields NullNumberConstraint.Instance, so a check on the hash code is skipped
        /// like every other check.
        /// </summary>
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
        public event EventHandler<JudgementFailedEventArgs> Failed { add {} remove {} }
        #endregion
        
        #region IStringExpressionConditionalSettable メンバ
        public IStringConstraint Strings {
            get {return NullStringConstraint.Instance;}
        }
        #endregion
    }
}
