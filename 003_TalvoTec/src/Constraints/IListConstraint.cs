using System.Collections;
using System.Collections.Generic;

namespace TalvoTec.Constraints
{
    /// <summary>
    /// Judges one target list.
    /// </summary>
    public interface IListConstraint : IObjectConstraint
    {
        #region Properties

        /// <summary>
        /// Gets a constraint on the number of items.
        /// </summary>
        INumberConstraint Count { get; }
        #endregion

        #region Methods

        /// <summary>
        /// Expects that the list contains the expected object.
        /// </summary>
        void Contains(object anExpectedObject);

        /// <summary>
        /// Expects that the list does not contain the prohibited object.
        /// </summary>
        void NotContains(object aProhibitedObject);

        /// <summary>
        /// Expects that the list contains all the expected objects.
        /// </summary>
        void ContainsAll(IEnumerable anExpectedObjects);

        /// <summary>
        /// Expects that the list contains none of the prohibited objects.
        /// </summary>
        void NotContainsAll(IEnumerable aProhibitedObjects);

        /// <summary>
        /// Expects that the list contains none of the prohibited objects.
        /// </summary>
        void NotContainsAll(IEnumerable<object> aProhibitedObjects);

        /// <summary>
        /// Expects that every item of the list is in the source list.
        /// </summary>
        void IsSubsetOf(IEnumerable aSourceList);

        /// <summary>
        /// Expects that every item of the list is in the source list.
        /// </summary>
        void IsSubsetOf(IEnumerable<object> aSourceList);

        /// <summary>
        /// Expects that some item of the list is not in the source list.
        /// </summary>
        void IsNotSubsetOf(IEnumerable aSourceList);

        /// <summary>
        /// Expects that some item of the list is not in the source list.
        /// </summary>
        void IsNotSubsetOf(IEnumerable<object> aSourceList);

        /// <summary>
        /// Expects that the list has the same items as the expected list.
        /// </summary>
        void IsEquivalentTo(IEnumerable anExpectedList);

        /// <summary>
        /// Expects that the list has the same items as the expected list.
        /// </summary>
        void IsEquivalentTo(IEnumerable<object> anExpectedList);

        /// <summary>
        /// Expects that the list does not have the same items as the prohibited list.
        /// </summary>
        void IsNotEquivalentTo(IEnumerable aProhibitedList);

        /// <summary>
        /// Expects that the list does not have the same items as the prohibited list.
        /// </summary>
        void IsNotEquivalentTo(IEnumerable<object> aProhibitedList);

        /// <summary>
        /// Expects that the list has an item.
        /// </summary>
        void HasItem();

        /// <summary>
        /// Expects that the list has no item.
        /// </summary>
        void HasNotItem();

        /// <summary>
        /// Expects that the list is empty.
        /// </summary>
        void IsEmpty();

        /// <summary>
        /// Expects that the list is not empty.
        /// </summary>
        void IsNotEmpty();

        /// <summary>
        /// Expects that every item of the list is created.
        /// </summary>
        void ItemsInstanceCreated();

        /// <summary>
        /// Expects that no item of the list appears twice.
        /// </summary>
        void ItemsUnique();
        #endregion
    }
}
