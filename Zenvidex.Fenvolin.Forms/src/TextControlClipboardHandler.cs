/*
 * Bridges the non-generic clipboard interface, which accepts any Control, to typed hooks that
 * concrete handlers implement for one control type T. A caller first asks IsApplicable or
 * TargetType whether a handler fits a control. It then calls Cut, Copy, Paste, Delete, SelectAll
 * or a text query, and each public method casts the Control to T and forwards to the matching
 * abstract Do… method. The handler keeps no state, so one instance can serve every control of its
 * type.
 */
using System;
using System.Windows.Forms;
using System.Runtime.CompilerServices;

namespace Zenvidex.Fenvolin.Forms
{
    /// <summary>
    /// An implementation of the <see cref="ITextControlClipboardHandler"/> interface for a control 
    /// with a base type of <typeparamref name="T"/>.
    /// </summary>
    /// <typeparam name="T">A type of the control. Must be a type inherited from 
    /// <see cref="System.Windows.Forms.Control"/>.</typeparam>
    abstract class TextControlClipboardHandler<T> : ITextControlClipboardHandler where T : Control
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="TextControlClipboardHandler&lt;T>"/> class.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected TextControlClipboardHandler()
        {
        }

        /// <summary>
        /// Each Do… hook receives the control already cast to T. It never sees a control of another
        /// type, because the cast in the public method throws first.
        /// </summary>
        protected abstract bool DoHasText(T control);

        protected abstract void DoCut(T control);

        protected abstract void DoCopy(T control);

        protected abstract void DoPaste(T control);

        protected abstract void DoDelete(T control);

        protected abstract string DoGetSelectedText(T control);

        protected abstract void DoSelectAll(T control);

        #region ITextControlClipboardHandler Members

        public Type TargetType
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return typeof(T); }
        }

        /// <summary>
        /// Each Supports flag is virtual and returns true here. Neither derived handler overrides
        /// them, so both report cut, paste and delete as supported.
        /// </summary>
        public virtual bool SupportsCut
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return true; }
        }

        public virtual bool SupportsPaste
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return true; }
        }

        public virtual bool SupportsDelete
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return true; }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool IsApplicable(Control control)
        {
            // A null control gives false, because the is test fails on null.
            return control is T;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool IsApplicable(Type type)
        {
            // Accepts T itself or any class derived from it. IsSubclassOf alone returns false for
            // T, which is why the equality check comes first. A null type fails the comparison and
            // then throws on the IsSubclassOf call.
            if (type == typeof(T)) return true;
            return type.IsSubclassOf(typeof(T));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool HasSelectedText(Control control)
        {
            // Reuses DoGetSelectedText, so a null selection and an empty one both give false.
            return !string.IsNullOrEmpty(DoGetSelectedText((T)control));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public string GetSelectedText(Control control)
        {
            return DoGetSelectedText((T)control);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Cut(Control control)
        {
            // Like every public action below, this cast throws InvalidCastException when the
            // control is not a T, so IsApplicable should pass first.
            DoCut((T)control);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Copy(Control control)
        {
            DoCopy((T)control);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Paste(Control control)
        {
            DoPaste((T)control);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Delete(Control control)
        {
            DoDelete((T)control);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SelectAll(Control control)
        {
            DoSelectAll((T)control);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool HasText(Control control)
        {
            return DoHasText((T)control);
        }

        #endregion
    }
}
