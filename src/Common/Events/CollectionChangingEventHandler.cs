/*
 * Handler signature for the cancelable CollectionChanging event of IListDictionary.
 */
namespace cyteTra.Common
{
    public delegate void CollectionChangingEventHandler<TKey, TValue>
      (IListDictionary<TKey, TValue> source, CollectionChangingEventArgs<TKey, TValue, object> e);
}
