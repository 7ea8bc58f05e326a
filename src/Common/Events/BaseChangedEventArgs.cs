/*
 * Generic event data carrying only the object the change came from, fixed at construction.
 */
namespace cyteTra.Common
{
    public class BaseChangedEventArgs<TSource> : IBaseChangedEventArgs<TSource>
    {
        private TSource _source;
        public BaseChangedEventArgs(TSource source)
        {
            _source = source;
        }

        public TSource Source { get { return _source; } }
    }
}
