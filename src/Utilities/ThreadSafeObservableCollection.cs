/*
 * An ObservableCollection that the bot's thread may change while the settings window shows it.
 * Each change runs on the SynchronizationContext the collection was created on (the window's
 * thread), so the window sees it and its events there, one at a time; the calling thread waits for
 * it. Without such a context, changes run on the caller's thread under a lock. It uses no WPF type,
 * so it also runs where WPF is absent.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Threading;

namespace MelmeVan.Utilities
{
    public class ThreadSafeObservableCollection<T> : ObservableCollection<T>
    {
        private readonly object _lock = new object();
        private readonly SynchronizationContext _context = SynchronizationContext.Current;

        /// <summary>
        /// Used by Newtonsoft.Json, which then adds the items one by one.
        /// </summary>
        public ThreadSafeObservableCollection()
        {
        }

        public ThreadSafeObservableCollection(IEnumerable<T> items) : base(items)
        {
        }

        protected override void InsertItem(int index, T item) => Change(() => base.InsertItem(index, item));

        protected override void RemoveItem(int index) => Change(() => base.RemoveItem(index));

        protected override void SetItem(int index, T item) => Change(() => base.SetItem(index, item));

        protected override void MoveItem(int oldIndex, int newIndex) => Change(() => base.MoveItem(oldIndex, newIndex));

        protected override void ClearItems() => Change(() => base.ClearItems());

        private void Change(System.Action change)
        {
            if (_context == null || _context == SynchronizationContext.Current)
            {
                lock (_lock) change();
            }
            else
            {
                _context.Send(_ => change(), null);
            }
        }
    }
}
