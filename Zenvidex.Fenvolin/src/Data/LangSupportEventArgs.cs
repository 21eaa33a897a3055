/*
 * Carries data about one language string lookup to event handlers: the resource key, the value
 * returned, the default value and a text dump of the call stack. All four values are fixed in the
 * internal constructor and exposed through read-only properties, so the stack shows where the
 * arguments were built, not where a handler runs.
 */
using System;
using System.Diagnostics;

namespace Zenvidex.Fenvolin.Data
{
    /// <summary>
    /// Вспомогательный класс для обработки событий.
    /// </summary>
    [global::System.Runtime.InteropServices.ComVisible(false)]
    public class LangSupportEventArgs : EventArgs
    {
        private string _id;
        private string _returned;
        private string _default;
        private string _callStack;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal LangSupportEventArgs(string id, string returned, string defaultValue)
        {
            GQDo1JHu0SZaSVZYoH.y9QxMPcmpsyFBxX5WF.JaGEDG2zjJyIe();
            _id = id;
            _returned = returned;
            _default = defaultValue;
            // Skipping 4 frames leaves out this constructor and the three calls just above it; if
            // A calls B, B calls C, C calls D and D builds the arguments, the dump starts at A.
            // Frames count physical calls, so a caller the JIT inlined takes no frame, and file
            // names and line numbers appear only where symbol files are available.
            StackTrace stackTrace = new StackTrace(4, true);
            StackFrame[] frames = stackTrace.GetFrames();
            // Starts empty and appends each frame's own text in order from the innermost remaining
            // frame outward, with no separator added here.
            _callStack = "";
            foreach (StackFrame stackFrame in frames)
                _callStack += stackFrame.ToString();
        }

        /// <summary>
        /// Ключ строкового ресурса
        /// </summary>
        public string Id
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return _id; }
        }

        /// <summary>
        /// Значение строкового ресурса, получаемое при обращении к ассоциированному менеджеру 
        /// </summary>
        public string ReturnedValue
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return _returned; }
        }

        /// <summary>
        /// Значение строкового ресурса по умолчанию, получаемое при обращении к ассоциированному менеджеру 
        /// </summary>
        public string DefaultValue
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return _default; }
        }

        /// <summary>
        /// Дамп стека вызова
        /// </summary>
        public string CallStack
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return _callStack; }
        }
    }
}
