/*
 * Writes an exception's class name, source, message, stack trace and the message of each nested
 * inner exception to System.Diagnostics.Trace, ending with a separator line; any failure while
 * tracing is swallowed. The three-argument overload logs first, then rethrows the same exception
 * object when asked.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;

namespace cyteTra.Common
{
    public class CTrace
    {
        public CTrace()
        {
        }

        public static void Write(string className, Exception ex)
        {
            try
            {
                Trace.WriteLine("Class: " + className);
                Trace.WriteLine("Source: " + ex.Source);
                Trace.WriteLine("Message: " + ex.Message);
                Trace.WriteLine("Stack: " + ex.StackTrace);
                while (ex.InnerException != null)
                {
                    Trace.WriteLine(ex.InnerException.Message);
                    ex = ex.InnerException;
                }
                Trace.WriteLine("-------------");
            }
            catch
            { }
        }
        public static void Write(string className, Exception ex, bool throwex)
        {
            Write(className, ex);
            if (throwex)
                throw ex;
        }
    }
}
