/*
 * Tests Expects.That on arrays and lists, Expects.ThatList on any enumerable, and ListModel, whose
 * events, validation, read-only mode, duplicate rule and enumerator are traced through concrete
 * lists.
 */
using System.Collections;
using System.Collections.Generic;
using NUnit.Framework;
using TalvoTec.Core;
using TalvoTec.Framework;

namespace TalvoTec.Tests
{
    /// <summary>
    /// Expects.That over Array and IList, Expects.ThatList, and the events of ListModel.
    /// </summary>
    [TestFixture]
    public class ListExpectationTests
    {
        [Test]
        public void ThatArray_ChecksItemsAndRank_AndListsTheItemsInAFailure()
        {
            // Equivalence ignores order.
            Expects.That(new[] { 1, 2 }, "anArray").IsEquivalentTo(new[] { 2, 1 });
            // A 2x3 array has rank 2.
            Expects.That(new int[2, 3]).Rank.Is(2);

            // The report lists every item with its index.
            Failure.Reports(() => Expects.That(new[] { 1, 1 }, "anArray").ItemsUnique(),
                            "target   : anArray", "expected : items unique", "actual   : [ 0 ] 1", "[ 1 ] 1");
            Failure.Reports(() => Expects.That(new[] { 1, 2 }, "anArray").IsEquivalentTo(new[] { 2, 3 }),
                            "expected : equivalent to");
        }

        [Test]
        public void ThatList_ChecksMembership_AndReportsAFailure()
        {
            IList aList = new ArrayList { 1, "a" };
            Expects.That(aList, "aList").Contains("a");
            Expects.That(aList).IsSubsetOf(new object[] { 1, "a", 2 });

            // 1 is in the other list but "a" is not.
            Failure.Reports(() => Expects.That(aList, "aList").IsSubsetOf(new[] { 1 }),
                            "target   : aList", "expected : subset of", "actual   : [ 0 ] 1");
            Failure.Reports(() => Expects.That((IList)new ArrayList { null }).ItemsInstanceCreated(),
                            "expected : items instance created", "[ 0 ] null");
            // NotContainsAll fails here because the list holds 1.
            Failure.Reports(() => Expects.That(aList, "aList").NotContainsAll(new[] { 1 }),
                            "target   : aList");
        }

        [Test]
        public void ThatListOfAnyEnumerable_CountsItems_AndReportsAnEmptyList()
        {
            Expects.ThatList(new HashSet<int> { 1, 2 }, "aSet").Count.Is(2);
            // A lazy sequence with no Count of its own is counted too.
            Expects.ThatList(Yield(1, 2), "aSequence").Count.Is(2);

            Failure.Reports(() => Expects.ThatList(new List<int>(), "aList").HasItem(),
                            "target   : aList", "expected : has item", "actual   : list has not item");
        }

        [Test]
        public void ListModel_RaisesInsertAndRemoveEvents_AndDropsACancelledItem()
        {
            var aList = new ListModel<string>();
            var aLog = new List<string>();
            aList.ItemInserted += (aSender, e) => aLog.Add("+" + e.Item + e.Index);
            aList.ItemRemoved += (aSender, e) => aLog.Add("-" + e.Item + e.Index);
            // Cancelling during validation drops "bad" without any event.
            aList.ItemValidating += (aSender, e) => e.Cancel = e.InputingItem == "bad";

            aList.Add("a");
            aList.Add("bad");
            aList.InsertFirst("z");
            aList.Remove("a");
            aList.Add("q");
            aList.Clear();
            aList.SuspendEvent();
            aList.Add("quiet");

            // Trace: +a0; bad dropped; +z0 gives [z, a]; -a1 gives [z]; +q1 gives [z, q]; Clear
            // removes from the end, -q1 then -z0; after SuspendEvent "quiet" is added silently.
            CollectionAssert.AreEqual(new[] { "+a0", "+z0", "-a1", "+q1", "-q1", "-z0" }, aLog);
            CollectionAssert.AreEqual(new[] { "quiet" }, aList);
        }

        /// <summary>
        /// The timeout fails the test if the removal calls do not return within 10 seconds.
        /// </summary>
        [Test, Timeout(10000)]
        public void ListModel_ReadOnlyList_IgnoresEveryRemovalAndReturns()
        {
            // The second argument makes the list read only.
            var aList = new ListModel<int>(new[] { 1, 2, 2, 1 }, true);

            aList.Clear();
            aList.Apply(new[] { 3 });
            aList.RemoveAfter(0);
            // RemoveAll reports 0 removed items on a read-only list.
            Assert.AreEqual(0, aList.RemoveAll(anItem => anItem == 2));
            aList.RemoveDuplicates();
            aList.RemoveSequenceDuplicates();

            CollectionAssert.AreEqual(new[] { 1, 2, 2, 1 }, aList);
        }

        [Test]
        public void ListModel_InsertRangeSkipsADroppedItem_AndReverseOfAnEmptyListDoesNothing()
        {
            var aList = new ListModel<string>(new[] { "a", "b" }) { CanItemDuplicate = false };
            // With duplicates barred, "a" is skipped, giving [x, y, a, b]; the next call skips "b"
            // and appends z.
            aList.InsertRange(0, new[] { "x", "a", "y" });
            aList.InsertRange(aList.Count, new[] { "b", "z" });
            CollectionAssert.AreEqual(new[] { "x", "y", "a", "b", "z" }, aList);

            var anEmptyList = new ListModel<string>();
            // Reverse on an empty list must leave it empty without throwing.
            anEmptyList.Reverse();
            Assert.IsTrue(anEmptyList.IsEmpty);
        }

        [Test]
        public void ListModel_DisposedEnumerator_NoLongerFollowsInserts()
        {
            var aList = new ListModel<int>(new[] { 1, 2 });
            // While alive the enumerator tracks inserts; after Dispose, inserting at the front
            // leaves its index at 0.
            var anEnumerator = new ListModel<int>.Enumerator(aList);
            anEnumerator.MoveNext();
            anEnumerator.Dispose();

            aList.InsertFirst(0);

            Assert.AreEqual(0, anEnumerator.CurrentIndex);
        }

        /// <summary>
        /// Wraps the items in an iterator so ThatList sees a plain IEnumerable.
        /// </summary>
        private static IEnumerable<int> Yield(params int[] someItems)
        {
            foreach (var anItem in someItems)
            {
                yield return anItem;
            }
        }
    }
}
