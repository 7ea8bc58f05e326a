/*
 * Interfaces for event data: a read-only source, and a cancelable variant that adds Cancel.
 */
namespace cyteTra.Common
{
    public interface IBaseChangedEventArgs<TSource>
    {
        TSource Source { get; }
    }

    public interface IBaseChangingEventArgs<TSource> : IBaseChangedEventArgs<TSource>
    {
        bool Cancel { get; set; }
    }
}
