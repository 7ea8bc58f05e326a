/*
 * Checks that CTrace writes an exception and its chain of inner exceptions to the Trace listeners,
 * and that it rethrows only when its flag asks.
 */
using System;
using System.Diagnostics;
using System.IO;
using Xunit;

namespace cyteTra.Common.Tests
{
    public class CTraceTests
    {
        [Fact]
        public void WritesTheExceptionAndItsInnerChainToTrace()
        {
            StringWriter output = new StringWriter();
            TextWriterTraceListener listener = new TextWriterTraceListener(output);
            Trace.Listeners.Add(listener);
            try
            {
                CTrace.Write("Caller", new Exception("outer", new Exception("middle", new Exception("inner"))));
            }
            finally
            {
                // Removed in finally because Trace.Listeners is shared by the whole process, so a
                // failing write must not leave the listener attached.
                Trace.Listeners.Remove(listener);
            }

            string text = output.ToString();
            Assert.Contains("Class: Caller", text);
            Assert.Contains("Message: outer", text);
            Assert.Contains("middle" + Environment.NewLine + "inner" + Environment.NewLine, text);
            Assert.EndsWith("-------------" + Environment.NewLine, text);
        }

        [Fact]
        public void RethrowsOnlyWhenAsked()
        {
            Exception ex = new InvalidOperationException("failed");

            CTrace.Write("Caller", ex, false);
            // The rethrown exception must be the same instance, not a wrapper.
            Assert.Same(ex, Assert.Throws<InvalidOperationException>(() => CTrace.Write("Caller", ex, true)));
        }
    }
}
