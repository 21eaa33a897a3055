/*
 * Holds the wizard's ordered steps and the four special steps a run needs. Add creates each
 * SequenceItem with this sequence as its owner and records it both by id and by insertion order.
 * SequenceItem uses that order for its default next and back moves, and the id serves lookup. The
 * start, cancel, error and finish steps may only be set to items added here. Execute will not run
 * until all four are set, and then it starts the start item with that item's own default result.
 */
namespace Zenvidex.Fenvolin.Installer {
    using System;
    using System.Collections.Generic;
    using System.Runtime.CompilerServices;

    internal class Sequence : ISequence
    {
        private readonly IApplication _app;
        private ISequenceItem _cancelItem;
        private ISequenceItem _completeItem;
        private ISequenceItem _errorItem;
        /// <summary>
        /// _itemsById finds steps by id. _itemsInOrder keeps insertion order, which IndexOf, Count
        /// and the int indexer expose.
        /// </summary>
        private readonly Dictionary<string, ISequenceItem> _itemsById;
        private readonly List<ISequenceItem> _itemsInOrder;
        private ISequenceItem _startItem;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal Sequence(IApplication app)
        {
            this._app = app;
            this._itemsById = new Dictionary<string, ISequenceItem>();
            this._itemsInOrder = new List<ISequenceItem>();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ISequenceItem Add(string id)
        {
            ISequenceItem item = new SequenceItem(this, id);
            // The dictionary is filled first, so a duplicate id throws ArgumentException before
            // the list changes, and both collections stay in step.
            this._itemsById.Add(id, item);
            this._itemsInOrder.Add(item);
            return item;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Remove(ISequenceItem item)
        {
            this.CheckItemOwner(item);
            this._itemsById.Remove(item.ID);
            this._itemsInOrder.Remove(item);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void CheckItemOwner(ISequenceItem item)
        {
            // Matches by reference. Add never stores null, so setting any special step to null
            // also throws here.
            if (this._itemsInOrder.IndexOf(item) == -1)
            {
                throw new NotSupportedException();
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Execute()
        {
            // All four are required because SequenceItem falls back to them whenever a step has no
            // target of its own. For example, a step that is its own cancel target jumps to
            // FinishItem.
            if (((this.StartItem == null) || (this.CancelItem == null)) || ((this.ErrorItem == null) || (this.FinishItem == null)))
            {
                throw new NotSupportedException();
            }
            // The start item gets its own DefaultExecute, which is Next unless it was changed, as
            // the incoming result.
            this.StartItem.Execute(this.StartItem.DefaultExecute);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public int IndexOf(ISequenceItem item) => 
            this._itemsInOrder.IndexOf(item);

        public IApplication Application =>
            this._app;

        public ISequenceItem CancelItem
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => 
                this._cancelItem;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.CheckItemOwner(value);
                this._cancelItem = value;
            }
        }

        public int Count =>
            this._itemsInOrder.Count;

        public ISequenceItem ErrorItem
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => 
                this._errorItem;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.CheckItemOwner(value);
                this._errorItem = value;
            }
        }

        /// <summary>
        /// Backed by _completeItem.
        /// </summary>
        public ISequenceItem FinishItem
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => 
                this._completeItem;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.CheckItemOwner(value);
                this._completeItem = value;
            }
        }

        public ISequenceItem this[int i]
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => 
                this._itemsInOrder[i];
        }

        /// <summary>
        /// An unknown id throws KeyNotFoundException from the dictionary.
        /// </summary>
        public ISequenceItem this[string id]
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => 
                this._itemsById[id];
        }

        public ISequenceItem StartItem
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => 
                this._startItem;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.CheckItemOwner(value);
                this._startItem = value;
            }
        }
    }
}
