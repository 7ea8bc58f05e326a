/*
 * Runs a console demonstration of the key-ordered list with change events, a read-only view over
 * it, two ways of joining two lists, the configuration switches and exception tracing. The list's
 * handlers print each change before and after it happens and veto the one for Atlantis.
 */
using System;
using System.Diagnostics;
using cyteTra.Common;

namespace Example
{
    class Program
    {
        static void Main()
        {
            ListDictionary<string, string> cities = new ListDictionary<string, string>();
            cities.CollectionChanging += (source, e) =>
            {
                Console.WriteLine("changing: " + e.ChangeType + " at " + e.ListIndex + " = " + e.Value);
                // Cancelling stops the add before it touches the lists, so "xx" never enters and
                // no changed line is printed for it.
                e.Cancel = e.Value == "Atlantis";
            };
            cities.CollectionChanged += (source, e) =>
                Console.WriteLine("changed:  " + e.ChangeType + " at " + e.ListIndex + " = " + e.Value);

            cities.Add("fr", "Paris");
            cities.Add("de", "Berlin");
            cities.Add("it", "Rome");
            // The key de already exists, so this is an ItemUpdate at index 1 that replaces Berlin
            // with Bonn in place rather than adding a second entry.
            cities.Add("de", "Bonn");
            cities.Add("xx", "Atlantis");
            // Removal is by value, not key: Rome sits at index 2, which leaves fr=Paris and
            // de=Bonn, so the next line prints Bonn, Paris and count 2.
            cities.Remove("Rome");
            Console.WriteLine("cities[\"de\"] = " + cities["de"] + ", cities[0] = " + cities[0] + ", count = " + cities.Count);

            ReadOnlyListDictionary<string, string> view = new ReadOnlyListDictionary<string, string>(cities);
            // Because Atlantis was vetoed, "xx" is missing, and the tests expect the view to
            // answer null here rather than throw.
            Console.WriteLine("read-only view: " + view + ", view[\"xx\"] = " + (view["xx"] ?? "null"));

            ListDictionary<string, string> more = new ListDictionary<string, string>();
            more.Add("es", "Madrid");
            more.Add("de", "Munich");
            TwoCollectionAdapter<string, string> both = new TwoCollectionAdapter<string, string>(cities, more);
            Console.WriteLine("adapter: " + string.Join(",", both) + ", IndexOf(Munich) = " + both.IndexOf("Munich"));
            TwoCollectionAdapter2<string, string> merged = new TwoCollectionAdapter2<string, string>(cities, more);
            Console.WriteLine("adapter2: " + string.Join(",", merged) + ", merged[\"de\"] = " + merged["de"]);

            Console.WriteLine("IsLocalServer = " + ConfigHelper.IsLocalServer);
            Console.WriteLine("UseCataloguesTimestamps = " + ConfigHelper.UseCataloguesTimestamps);
            Console.WriteLine("UseOneInstanceApplication = " + ConfigHelper.UseOneInstanceApplication);
            Console.WriteLine("UseUnloadStaticLists = " + ConfigHelper.UseUnloadStaticLists);
            Console.WriteLine("UseSecurityContext = " + ConfigHelper.UseSecurityContext);

            Trace.Listeners.Add(new ConsoleTraceListener());
            try
            {
                try
                {
                    // No "pl" key exists, so the indexer throws KeyNotFoundException, which is
                    // wrapped below so the trace shows an outer exception with an inner one.
                    Console.WriteLine(cities["pl"]);
                }
                catch (Exception ex)
                {
                    throw new InvalidOperationException("lookup failed", ex);
                }
            }
            catch (Exception ex)
            {
                CTrace.Write("Program", ex);
            }
        }
    }
}
