/*
 * Checks the read-only view and the two adapters: how they read through to the underlying
 * ListDictionary instances, how they format themselves, and how they answer for missing keys or
 * positions.
 */
using System.Linq;
using Xunit;

namespace cyteTra.Common.Tests
{
    public class ReadOnlyListDictionaryTests
    {
        [Fact]
        public void ViewsAListOrASingleItem()
        {
            ListDictionary<string, string> list = ListDictionaryTests.Make("a", "alpha", "b", "beta");
            ReadOnlyListDictionary<string, string> view = new ReadOnlyListDictionary<string, string>(list);
            // This item is added after the view was built, yet the view shows three items, so it
            // reads the live list rather than a copy.
            list.Add("c", "gamma");

            Assert.Equal("3/alpha,beta,gamma", view.ToString());
            Assert.Equal("beta", view["b"]);
            Assert.Equal("gamma", view[2]);
            Assert.Equal(new[] { "a", "b", "c" }, view.Keys);
            Assert.True(view.ContainsValue("alpha"));
            Assert.Equal(1, view.IndexOf("beta"));

            // Builds a single-item view from a key and a value. ToString gives the count, a slash,
            // then the values joined by commas.
            ReadOnlyListDictionary<string, string> pair = new ReadOnlyListDictionary<string, string>("k", "v");
            Assert.Equal("v", pair["k"]);
            Assert.Equal("1/v", pair.ToString());

            // With only a value given, the item is expected at key 0.
            ReadOnlyListDictionary<int, string> single = new ReadOnlyListDictionary<int, string>("only");
            Assert.True(single.ContainsKey(0));
            Assert.Equal("1/only", single.ToString());
        }

        [Fact]
        public void AnswersDefaultForAMissingKeyOrPosition()
        {
            ReadOnlyListDictionary<string, string> view = new ReadOnlyListDictionary<string, string>("k", "v");

            // Unlike ListDictionary, which throws, the view answers null for a missing key or an
            // out-of-range position.
            Assert.Null(view["z"]);
            Assert.Null(view[1]);
            Assert.Null(view[-1]);
            // An empty view prints just its count, with no slash.
            Assert.Equal("0", new ReadOnlyListDictionary<string, string>().ToString());
        }

        [Fact]
        public void TwoCollectionAdapterShowsTheFirstListThenTheSecond()
        {
            TwoCollectionAdapter<string, string> both = new TwoCollectionAdapter<string, string>(
                ListDictionaryTests.Make("a", "alpha", "b", "beta"), ListDictionaryTests.Make("b", "BETA", "c", "gamma"));

            Assert.Equal(4, both.Count);
            Assert.Equal(new[] { "alpha", "beta", "BETA", "gamma" }, both.ToArray());
            // The first list's items come first and keys are not merged, so b appears twice and a
            // lookup of b finds the first list's beta.
            Assert.Equal(new[] { "a", "b", "b", "c" }, both.Keys);
            Assert.Equal("BETA", both[2]);
            Assert.Null(both[4]);
            Assert.Equal("beta", both["b"]);
            Assert.Equal("gamma", both["c"]);
            Assert.True(both.ContainsKey("c"));
            Assert.True(both.ContainsValue("gamma"));
            Assert.Equal(1, both.IndexOf("beta"));
            Assert.Equal(3, both.IndexOf("gamma"));
            Assert.Equal(-1, both.IndexOf("omega"));
        }

        [Fact]
        public void TwoCollectionAdapter2TakesTheSecondListsItemForASharedKey()
        {
            // Here the shared key b becomes one entry at its place in the first list, carrying the
            // second list's BETA, so the count is 3 and beta is gone.
            TwoCollectionAdapter2<string, string> merged = new TwoCollectionAdapter2<string, string>(
                ListDictionaryTests.Make("a", "alpha", "b", "beta"), ListDictionaryTests.Make("b", "BETA", "c", "gamma"));

            Assert.Equal(3, merged.Count);
            Assert.Equal(new[] { "alpha", "BETA", "gamma" }, merged.ToArray());
            Assert.Equal(new[] { "a", "b", "c" }, merged.Keys);
            Assert.Equal("BETA", merged["b"]);
            Assert.Equal(1, merged.IndexOf("BETA"));
            Assert.False(merged.ContainsValue("beta"));
            Assert.Null(merged[3]);
        }
    }
}
