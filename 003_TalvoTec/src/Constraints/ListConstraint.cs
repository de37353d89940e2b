/*
 * Turns each boolean verdict of a ListJudge into an assertion. Every check method asks the judge
 * and calls OnFailed only when the answer is false; otherwise it returns with no effect. The
 * public constructors build the judge from a collection, or from an arbitrary object, plus a
 * display name. The internal constructor lets subclasses such as ArrayConstraint supply a more
 * specific judge. Count returns a separate NumberConstraint whose failures are bound back to this
 * instance, so numeric checks on the element count fail through the same path as the list checks.
 */
using System;
using System.Collections;
using System.Collections.Generic;

using TalvoTec.Judgements;

namespace TalvoTec.Constraints {
    /// <summary>
    /// 集合に対するリストの条件を扱う条件クラス
    /// </summary>
    public class ListConstraint : ObjectConstraint , IListConstraint {
        /// <summary>判断クラス</summary>
        private readonly ListJudge _listJudge;
 
        #region コンストラクタ
        /// <summary>インスタンスを初期化する</summary>
        public ListConstraint(IEnumerable aTargetList, String aTargetName) 
            : this(new ListJudge(aTargetList, aTargetName)) {}

        /// <summary>インスタンスを初期化する</summary>
        public ListConstraint(Object aListObject, String aTargetName) 
            : this(new ListJudge(aListObject, aTargetName)) {}

        /// <summary>インスタンスを初期化する</summary>
        internal ListConstraint(ListJudge aJudge) : base(aJudge) {
            // The judge has already gone to ObjectConstraint; keeping it again, typed as
            // ListJudge, gives the list checks direct access without casts.
            _listJudge = aJudge;
        }
        #endregion


        #region プロパティ
        /// <summary>判定クラスを取得するプロテクトプロパティ…ListJudge</summary>
        protected ListJudge ListJudge {
            get {return _listJudge;}
        }
        #endregion


        #region IListConstraint メンバ
        /// <summary>数を条件設定するためのインスタンスを返す…Count</summary>
        public INumberConstraint Count {
            get {
                // A new NumberConstraint is built on every read of Count, so each read yields an
                // independent object.
                NumberConstraint constraint = new NumberConstraint(ListJudge.Count);
                // Without this binding, a failed count check would not reach this constraint's
                // failure event.
                BindFailedEvent(constraint);
                return constraint;
            }
        }

        /// <summary>含むかどうか、条件が設定された場合は例外を発行する…Contains</summary>
        /// <exception cref="FailExpectationException">条件違反</exception>
        public virtual void Contains(object anExpectedObject) {
            // A true verdict returns silently, so a passing check has no observable effect; the
            // reaction to failure is whatever OnFailed in the base class does.
            if(! ListJudge.Contains(anExpectedObject)) {
                OnFailed();
            }
        }

        /// <summary>含むかどうか、条件が設定された場合は例外を発行する…ContainsAll</summary>
        /// <exception cref="FailExpectationException">条件違反</exception>
        public virtual void ContainsAll(IEnumerable anExpectedObjects) {
            if(! ListJudge.ContainsAll(anExpectedObjects)) {
                OnFailed();
            }
        }

        /// <summary>要素を含むかどうか、条件が設定された場合は例外を発行する…HasItem</summary>
        /// <exception cref="FailExpectationException">条件違反</exception>
        public virtual void HasItem() {
            // HasItem is virtual and asks the judge's HasItem. IsNotEmpty asks a separate judge
            // member and cannot be overridden, so redefining one leaves the other unchanged.
            if(! ListJudge.HasItem) {
                OnFailed();
            }
        }

        /// <summary>含んでいないかどうか、条件が設定された場合は例外を発行する…HasNotItem</summary>
        /// <exception cref="FailExpectationException">条件違反</exception>
        public void HasNotItem() {
            // Unlike HasItem, this method is not virtual, so a subclass cannot change its
            // behaviour.
            if(! ListJudge.HasNotItem) {
                OnFailed();
            }
        }

        /// <summary>空でないかどうか、条件が設定された場合は例外を発行する…IsNotEmpty</summary>
        /// <exception cref="FailExpectationException">条件違反</exception>
        public void IsNotEmpty() {
            if(! ListJudge.IsNotEmpty) {
                OnFailed();
            }
        }

        /// <summary>空かどうか、条件が設定された場合は例外を発行する…IsEmpty</summary>
        /// <exception cref="FailExpectationException">条件違反</exception>
        public virtual void IsEmpty() {
            // IsEmpty is virtual while IsNotEmpty is not, so overriding IsEmpty in a subclass does
            // not alter IsNotEmpty.
            if(! ListJudge.IsEmpty) {
                OnFailed();
            }
        }

        /// <summary>対象リストが含まれかどうか、条件が設定された場合は例外を発行する…IsSubsetOf</summary>
        /// <exception cref="FailExpectationException">条件違反</exception>
        public void IsSubsetOf(IEnumerable aSourceList) {
            // A List<string> argument binds to the IEnumerable<object> overload below, because
            // covariance makes that conversion exist and it is more specific than IEnumerable. An
            // int[] has no covariant conversion and lands here.
            if(! ListJudge.IsSubsetOf(aSourceList)) {
                OnFailed();
            }
        }

        /// <summary>対象リストが含まれかどうか、条件が設定された場合は例外を発行する…IsSubsetOf</summary>
        /// <exception cref="FailExpectationException">条件違反</exception>
        public void IsSubsetOf(IEnumerable<object> aSourceList) {
            // This overload serves sequences of reference elements; it forwards to the judge's
            // matching IEnumerable<object> overload rather than converting to the non-generic one.
            if(! ListJudge.IsSubsetOf(aSourceList)) {
                OnFailed();
            }
        }

        /// <summary>対象リストが含まれていないかどうか、条件が設定された場合は例外を発行する…IsSubsetOf</summary>
        /// <exception cref="FailExpectationException">条件違反</exception>
        public void IsNotSubsetOf(IEnumerable aSourceList) {
            // The same overload split as IsSubsetOf applies: covariant reference sequences go to
            // the generic overload, and value-type arrays go to this one.
            if(! ListJudge.IsNotSubsetOf(aSourceList)) {
                OnFailed();
            }
        }

        /// <summary>対象リストが含まれていないかどうか、条件が設定された場合は例外を発行する…IsSubsetOf</summary>
        /// <exception cref="FailExpectationException">条件違反</exception>
        public void IsNotSubsetOf(IEnumerable<object> aSourceList) {
            if(! ListJudge.IsNotSubsetOf(aSourceList)) {
                OnFailed();
            }
        }

        /// <summary>含まないかどうか、条件が設定された場合は例外を発行する…NotContains</summary>
        /// <exception cref="FailExpectationException">条件違反</exception>
        public virtual void NotContains(object aProhibitedObject) {
            // Like Contains, this is virtual, so a subclass can redefine both single-item
            // membership checks together.
            if(! ListJudge.NotContains(aProhibitedObject)) {
                OnFailed();
            }
        }

        /// <summary>含まないかどうか、条件が設定された場合は例外を発行する…NotContainsAll</summary>
        /// <exception cref="FailExpectationException">条件違反</exception>
        public virtual void NotContainsAll(IEnumerable aProhibitedObjects) {
            // Only this non-generic form is virtual; the IEnumerable<object> overload below is
            // not, so overriding here does not cover calls that bind to it.
            if(! ListJudge.NotContainsAll(aProhibitedObjects)) {
                OnFailed();
            }
        }

        /// <summary>含まないかどうか、条件が設定された場合は例外を発行する…NotContainsAll</summary>
        /// <exception cref="FailExpectationException">条件違反</exception>
        public void NotContainsAll(IEnumerable<object> aProhibitedObjects) {
            if (!ListJudge.NotContainsAll(aProhibitedObjects)) {
                OnFailed();
            }
        }

        /// <summary>全てのアイテムがインスタンス化済みかどうか、条件が設定された場合は例外を発行する…ItemsInstanceCreated</summary>
        /// <exception cref="FailExpectationException">条件違反</exception>
        public void ItemsInstanceCreated() {
            if(! ListJudge.ItemsInstanceCreated) {
                OnFailed();
            }
        }

        /// <summary>含んでいるオブジェクトが全てユニークかどうか、条件が設定された場合は例外を発行する…ItemsUnique</summary>
        /// <exception cref="FailExpectationException">条件違反</exception>
        public void ItemsUnique() {
            if(! ListJudge.ItemsUnique) {
                OnFailed();
            }
        }

        /// <summary>対象リストと合致しているかどうか、条件が設定された場合は例外を発行する…IsEquivalentTo</summary>
        /// <exception cref="FailExpectationException">条件違反</exception>
        public void IsEquivalentTo(IEnumerable anExpectedList) {
            // Equivalence is decided entirely by ListJudge; this wrapper adds no ordering or
            // duplicate rules of its own.
            if(! ListJudge.IsEquivalentTo(anExpectedList)) {
                OnFailed();
            }
        }

        /// <summary>対象リストと合致しているかどうか、条件が設定された場合は例外を発行する…IsEquivalentTo</summary>
        /// <exception cref="FailExpectationException">条件違反</exception>
        public void IsEquivalentTo(IEnumerable<object> anExpectedList) {
            if(! ListJudge.IsEquivalentTo(anExpectedList)) {
                OnFailed();
            }
        }

        /// <summary>対象リストと合致していないかどうか、条件が設定された場合は例外を発行する…IsEquivalentTo</summary>
        /// <exception cref="FailExpectationException">条件違反</exception>
        public void IsNotEquivalentTo(IEnumerable aProhibitedList) {
            if(! ListJudge.IsNotEquivalentTo(aProhibitedList)) {
                OnFailed();
            }
        }

        /// <summary>対象リストと合致していないかどうか、条件が設定された場合は例外を発行する…IsEquivalentTo</summary>
        /// <exception cref="FailExpectationException">条件違反</exception>
        public void IsNotEquivalentTo(IEnumerable<object> aProhibitedList) {
            if (!ListJudge.IsNotEquivalentTo(aProhibitedList)) {
                OnFailed();
            }
        }
        #endregion
    }
}
