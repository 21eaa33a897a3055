/*
 * A single wizard step that either hands itself to the application to show its dialog, or runs
 * silently and routes to another step. Execute runs silently when the application context asks for
 * it or when no dialog type is set. ExecuteSilently logs the step, lets OnExecute handlers replace
 * the incoming result, stores that result and acts on it. Each routing method prefers this item's
 * own target and otherwise falls back to the owning Sequence: the neighbour by insertion order, or
 * the sequence's cancel, error or finish item. The target's Execute is called directly, so a chain
 * of silent steps nests on the call stack.
 */
namespace Zenvidex.Fenvolin.Installer {
    using System;
    using System.Runtime.CompilerServices;

    internal class SequenceItem : ISequenceItem
    {
        private readonly string _id;
        private IDialog _dialog;
        private Type _dialogType;
        private EventHandler<SequenceEventArgs> _execute;
        private ExecuteResult _executeResult;
        private readonly Sequence _owner;
        private ISequenceItem _nextItem;
        private ISequenceItem _backItem;
        private ISequenceItem _cancelItem;
        private ISequenceItem _errorItem;
        private ISequenceItem _finishItem;
        /// <summary>
        /// The result this item is given when it starts the sequence or is reached as the finish
        /// fallback. It is Next unless changed.
        /// </summary>
        private ExecuteResult _defaultExecute = ExecuteResult.Next;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal SequenceItem(Sequence owner, string id)
        {
            this._owner = owner;
            this._id = id;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void CheckDialogInterfaceImplemented(Type t)
        {
            // Looks the interface up by its full name. A null type passes, so DialogType can be
            // cleared.
            if ((t != null) && (t.GetInterface(typeof(IDialog).ToString()) == null))
            {
                throw new NotImplementedException();
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Execute(ExecuteResult executeResult)
        {
            // The incoming result is not passed on to ExecuteItem, so it matters only on the
            // silent path.
            if (!this._owner.Application.Context.SilentMode && (this.DialogType != null))
            {
                this._owner.Application.ExecuteItem(this);
            }
            else
            {
                this.ExecuteSilently(executeResult);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ExecuteBackItem()
        {
            ISequenceItem backItem = this.BackItem;
            if (backItem == null)
            {
                // With no BackItem, the step before this one by insertion order is used. For
                // example, index 3 goes back to index 2, while index 0 goes back to the sequence's
                // start item.
                backItem = (this._owner.IndexOf(this) == 0) ? this._owner.StartItem : this._owner[this._owner.IndexOf(this) - 1];
            }
            // A silent target with no handler passes Back straight on, so going back skips silent
            // steps until one shows a dialog or changes the result. A step that is its own back
            // target is entered again with its default result.
            backItem.Execute((backItem == this) ? this.DefaultExecute : ExecuteResult.Back);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ExecuteCancelItem()
        {
            // A step that is its own cancel target is not entered again. Control jumps to the
            // sequence's finish item with that item's default result.
            ISequenceItem cancelItem = this.CancelItem ?? this._owner.CancelItem;
            if (cancelItem != this)
            {
                cancelItem.Execute(ExecuteResult.Cancel);
            }
            else
            {
                this._owner.FinishItem.Execute(this._owner.FinishItem.DefaultExecute);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ExecuteErrorItem()
        {
            // Same fallback as cancel. A step that handles its own errors hands over to the
            // sequence's finish item.
            ISequenceItem errorItem = this.ErrorItem ?? this._owner.ErrorItem;
            if (errorItem != this)
            {
                errorItem.Execute(ExecuteResult.Error);
            }
            else
            {
                this._owner.FinishItem.Execute(this._owner.FinishItem.DefaultExecute);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ExecuteFinishItem()
        {
            ISequenceItem finishItem = this.FinishItem ?? this._owner.FinishItem;
            // When this item is its own finish target, the chain stops here.
            if (finishItem != this)
            {
                finishItem.Execute(ExecuteResult.Finish);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ExecuteNextItem()
        {
            ISequenceItem nextItem = this.NextItem;
            if (nextItem == null)
            {
                // Past the last item, control goes to the finish item. For example, with 5 items,
                // index 4 goes to FinishItem and index 2 goes to index 3.
                nextItem = (this._owner.IndexOf(this) == (this._owner.Count - 1)) ? this._owner.FinishItem : this._owner[this._owner.IndexOf(this) + 1];
            }
            nextItem.Execute(ExecuteResult.Next);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ExecuteSilently(ExecuteResult executeResult)
        {
            Zenvidex.Fenvolin.Installer.EventLog.WriteLineEvent($"Item [{this.ID}] - execute");
            if (this._execute != null)
            {
                // Handlers receive this item and the incoming result and may overwrite
                // e.ExecuteResult. Whatever value is left after the last handler runs drives the
                // routing.
                SequenceEventArgs e = new SequenceEventArgs(this, executeResult);
                this._execute(this, e);
                this._executeResult = e.ExecuteResult;
            }
            else
            {
                // Without handlers, the incoming result passes straight through, so the step keeps
                // moving in the direction it was entered.
                this._executeResult = executeResult;
            }
            // Any result other than these five routes nowhere, so the chain ends at this item.
            switch (this._executeResult)
            {
                case ExecuteResult.Next:
                    this.ExecuteNextItem();
                    return;

                case ExecuteResult.Back:
                    this.ExecuteBackItem();
                    return;

                case ExecuteResult.Cancel:
                    this.ExecuteCancelItem();
                    return;

                case ExecuteResult.Error:
                    this.ExecuteErrorItem();
                    return;

                case ExecuteResult.Finish:
                    this.ExecuteFinishItem();
                    return;
            }
        }

        public IDialog Dialog
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // The dialog is built on first access. It is created with its parameterless
                // constructor, given the application and this item, and then initialized.
                if ((this._dialog == null) && (this._dialogType != null))
                {
                    try
                    {
                        this._dialog = (IDialog) Activator.CreateInstance(this._dialogType);
                        this._dialog.Application = this._owner.Application;
                        this._dialog.SequenceItem = this;
                        this._dialog.Initialize();
                    }
                    catch (Exception exception)
                    {
                        // Any failure during creation or Initialize is wrapped with the dialog
                        // type's name, and the original error is kept as the inner exception.
                        throw new Exception("Dialog '" + this._dialogType.FullName + "' init failed: " + exception.Message, exception);
                    }
                }
                return this._dialog;
            }
        }

        public Type DialogType
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => 
                this._dialogType;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                // Validation runs before the assignment, so a type that does not implement IDialog
                // leaves the old type in place.
                this.CheckDialogInterfaceImplemented(value);
                this._dialogType = value;
                // Only clearing the type closes and drops the cached dialog. Setting a different
                // type keeps the existing instance, which Dialog goes on returning.
                if ((this._dialogType == null) && (this._dialog != null))
                {
                    this._dialog.Close();
                    this._dialog = null;
                }
            }
        }

        public ISequenceItem NextItem
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => 
                this._nextItem;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => 
                this._nextItem = value;
        }

        public ISequenceItem BackItem
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => 
                this._backItem;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => 
                this._backItem = value;
        }

        public ISequenceItem CancelItem
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => 
                this._cancelItem;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => 
                this._cancelItem = value;
        }

        public ISequenceItem ErrorItem
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => 
                this._errorItem;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => 
                this._errorItem = value;
        }

        public ISequenceItem FinishItem
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => 
                this._finishItem;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => 
                this._finishItem = value;
        }

        public ExecuteResult DefaultExecute
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => 
                this._defaultExecute;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => 
                this._defaultExecute = value;
        }

        /// <summary>
        /// Holds the result from this item's last silent run and stays at its default until the
        /// item first runs silently.
        /// </summary>
        public ExecuteResult ExecuteResult =>
            this._executeResult;

        public string ID =>
            this._id;

        public event EventHandler<SequenceEventArgs> OnExecute
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            add
            {
                // Removing the handler first stops it from being registered twice, so subscribing
                // more than once still runs it once per execution.
                this._execute -= value;
                this._execute += value;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            remove => 
                this._execute -= value;
        }
    }
}
