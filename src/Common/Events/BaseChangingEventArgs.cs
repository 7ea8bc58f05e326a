/*
 * Extends changed-event data with a settable Cancel flag, starting false, which handlers can set
 * for the code raising the event.
 */
namespace cyteTra.Common
{
    public class BaseChangingEventArgs<TSource> : BaseChangedEventArgs<TSource>, IBaseChangingEventArgs<TSource>
    {
        private bool _cancel;
        public BaseChangingEventArgs(TSource source)
            : base(source)
        { }

        public bool Cancel
        {
            get { return _cancel; }
            set { _cancel = value; }
        }
    }
}
