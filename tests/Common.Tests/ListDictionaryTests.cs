/*
 * Exercises ListDictionary's lookups by key and position, its ordering, and its changing/changed
 * event pairs, including cancelled and empty changes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Xunit;

namespace cyteTra.Common.Tests
{
    public class ListDictionaryTests
    {
        /// <summary>
        /// Takes alternating keys and values; an odd count makes the last read of keysAndValues[i +
        /// 1] throw IndexOutOfRangeException.
        /// </summary>
        internal static ListDictionary<string, string> Make(params string[] keysAndValues)
        {
            ListDictionary<string, string> list = new ListDictionary<string, string>();
            for (int i = 0; i < keysAndValues.Length; i += 2)
            {
                list.Add(keysAndValues[i], keysAndValues[i + 1]);
            }
            return list;
        }

        /// <summary>
        /// Logs each event as type, index and value, and checks that both the sender and e.Source
        /// are the list itself.
        /// </summary>
        private static List<string> Record(ListDictionary<string, string> list)
        {
            List<string> log = new List<string>();
            list.CollectionChanging += (source, e) =>
            {
                Assert.Same(list, source);
                Assert.Same(list, e.Source);
                log.Add("changing " + e.ChangeType + " " + e.ListIndex + " " + e.Value);
            };
            list.CollectionChanged += (source, e) => log.Add("changed " + e.ChangeType + " " + e.ListIndex + " " + e.Value);
            return log;
        }

        [Fact]
        public void KeepsItemsInOrderByKeyAndByPosition()
        {
            ListDictionary<string, string> list = Make("c", "gamma", "a", "alpha", "b", "beta");
            // Key a already sits at index 1, so this updates that slot: the count stays 3 and the
            // key order stays c, a, b.
            list.Add("a", "ALPHA");

            Assert.Equal(3, list.Count);
            Assert.Equal("ALPHA", list[1]);
            Assert.Equal("beta", list["b"]);
            Assert.Equal(new[] { "c", "a", "b" }, list.Keys);
            Assert.Equal(new[] { "gamma", "ALPHA", "beta" }, list.ToArray());
            Assert.True(list.ContainsKey("a"));
            Assert.False(list.ContainsKey("z"));
            Assert.True(list.ContainsValue("beta"));
            // False because the update replaced alpha.
            Assert.False(list.ContainsValue("alpha"));
            Assert.Equal(2, list.IndexOf("beta"));
            Assert.Equal(-1, list.IndexOf("alpha"));

            // Removing gamma at index 0 shifts beta from index 2 to 1.
            list.Remove("gamma");
            Assert.Equal(new[] { "a", "b" }, list.Keys);
            Assert.Equal("beta", list[1]);
            list.Clear();
            Assert.Equal(0, list.Count);
            Assert.Empty(list);
        }

        [Fact]
        public void MissingKeyOrPositionThrows()
        {
            ListDictionary<string, string> list = Make("a", "alpha");
            Assert.Throws<KeyNotFoundException>(() => list["z"]);
            Assert.Throws<ArgumentOutOfRangeException>(() => list[1]);
            Assert.Throws<ArgumentOutOfRangeException>(() => list[-1]);
        }

        [Fact]
        public void RaisesChangingThenChangedWithTypePositionAndValue()
        {
            ListDictionary<string, string> list = Make("a", "alpha");
            List<string> log = Record(list);

            // b is new, so it is added at index 1, the old count. The update of a then reports
            // index 0 with the new value ALPHA.
            list.Add("b", "beta");
            list.Add("a", "ALPHA");
            list.Remove("beta");

            Assert.Equal(new[]
            {
                "changing ItemAdd 1 beta", "changed ItemAdd 1 beta",
                "changing ItemUpdate 0 ALPHA", "changed ItemUpdate 0 ALPHA",
                "changing ItemDelete 1 beta", "changed ItemDelete 1 beta"
            }, log);
        }

        [Fact]
        public void CancelledChangeLeavesTheListAsItWas()
        {
            ListDictionary<string, string> list = Make("a", "alpha", "b", "beta");
            List<string> log = Record(list);
            // This handler is added after Record's, so the log still gets each changing line
            // before the change is cancelled.
            list.CollectionChanging += (source, e) => e.Cancel = true;

            list.Add("c", "gamma");
            list.Add("a", "ALPHA");
            list.Remove("beta");
            // Clear tries index 1 and then 0, and both deletions are cancelled, so nothing is
            // removed.
            list.Clear();

            Assert.Equal(new[] { "alpha", "beta" }, list.ToArray());
            Assert.Equal(new[] { "a", "b" }, list.Keys);
            Assert.DoesNotContain(log, s => s.StartsWith("changed"));
        }

        [Fact]
        public void RemovingAnAbsentValueChangesNothing()
        {
            ListDictionary<string, string> list = Make("a", "alpha");
            List<string> log = Record(list);

            // beta is absent, so Remove returns before Change and neither event fires.
            list.Remove("beta");

            Assert.Equal(new[] { "alpha" }, list.ToArray());
            Assert.Empty(log);
        }

        [Fact]
        public void ClearReportsEachItemAsDeleted()
        {
            ListDictionary<string, string> list = Make("a", "alpha", "b", "beta");
            List<string> log = Record(list);

            list.Clear();

            Assert.Equal(0, list.Count);
            Assert.Empty(list.Keys);
            // Clear deletes from the end: beta at 1 first, then alpha at 0.
            Assert.Equal(new[]
            {
                "changing ItemDelete 1 beta", "changed ItemDelete 1 beta",
                "changing ItemDelete 0 alpha", "changed ItemDelete 0 alpha"
            }, log);
        }
    }
}
