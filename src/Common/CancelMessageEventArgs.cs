/*
 * Cancelable event data carrying a message string, plus its handler delegate type.
 */
using System.ComponentModel;

namespace cyteTra.Common
{
    public class CancelMessageEventArgs : CancelEventArgs
    {
        public string Message;
    }

    public delegate void CancelMessageEventHandler(object sender, CancelMessageEventArgs cmea);
}
