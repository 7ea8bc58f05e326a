/*
 * Event data for collection changes. The base carries the sender, the kind of change, a list
 * position, the affected value and an optional wrapped inner event. The changing variant adds a
 * Cancel flag and the changed variant adds nothing. Both handler delegates fix TEvent to object,
 * so an inner event passed through them arrives untyped.
 */
namespace cyteTra.Common
{
    /// <summary>
    /// Handler signature for IListDictionary.CollectionChanged; the first argument is the
    /// collection itself, typed as IListDictionary.
    /// </summary>
    public delegate void CollectionChangedEventHandler<TKey, TValue>
        (IListDictionary<TKey, TValue> source, CollectionChangedEventArgs<TKey, TValue, object> e);

    public class BaseCollectionChangeEventArgs<TKey, TValue, TEvent> :
       BaseChangedEventArgs<object>
    {
        public readonly int ListIndex;
        public readonly CollectionChangeType ChangeType;
        public readonly TEvent InnerEvent;
        public readonly TValue Value;

        public BaseCollectionChangeEventArgs(object src,
            TEvent innerEvent, TValue value,
            CollectionChangeType changeType,
            int listIndex)
            : base(src)
        {
            InnerEvent = innerEvent;
            ChangeType = changeType;
            ListIndex = listIndex;
            Value = value;
        }

        /// <summary>
        /// Used when no value or inner event applies: both are set to default(TEvent) and
        /// default(TValue), e.g. null for reference types.
        /// </summary>
        public BaseCollectionChangeEventArgs(object src,
            CollectionChangeType changeType,
            int listIndex)
            : this(src, default(TEvent), default(TValue), changeType, listIndex)
        { }
    }

    public class CollectionChangingEventArgs<TKey, TValue, TEvent> :
        BaseCollectionChangeEventArgs<TKey, TValue, TEvent>,
        IBaseChangingEventArgs<object>
    {
        public CollectionChangingEventArgs(object src,
            TEvent innerEvent, TValue value,
            CollectionChangeType changeType,
            int listIndex)
            : base(src, innerEvent, value, changeType, listIndex)
        { }

        /// <summary>
        /// Value-only overload; InnerEvent is left at default(TEvent).
        /// </summary>
        public CollectionChangingEventArgs(object src,
           TValue value, CollectionChangeType changeType, int listIndex)
            : this(src, default(TEvent), value, changeType, listIndex)
        { }

        /// <summary>
        /// Starts false; what a true value causes is up to the code raising the event.
        /// </summary>
        private bool _cancel;
        public bool Cancel
        {
            get { return _cancel; }
            set { _cancel = value; }
        }
    }

    public class CollectionChangedEventArgs<TKey, TValue, TEvent> :
        BaseCollectionChangeEventArgs<TKey, TValue, TEvent>
    {
        public CollectionChangedEventArgs(object src,
            TEvent innerEvent, TValue value,
            CollectionChangeType changeType,
            int listIndex)
            : base(src, innerEvent, value, changeType, listIndex) { }

        public CollectionChangedEventArgs(object src,
            TValue value, CollectionChangeType changeType, int listIndex)
            : this(src, default(TEvent), value, changeType, listIndex)
        { }
    }
}
