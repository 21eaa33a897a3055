/*
 * Looks up user-facing text in the launcher's string resources. The text's own id is the key, and
 * the id itself is the fallback when no entry exists. A Translate object holds one id and resolves
 * it lazily through Value, ToString or the implicit conversion to string. Format combines that
 * lookup with string.Format. One resource manager, built once in the static constructor, serves
 * every instance. TranslateWarning behaves the same but marks ids that are still literal text.
 */
using System;
using System.Reflection;
using System.Resources;
using System.Runtime.CompilerServices;

namespace Zenvidex.Fenvolin.Platform {
    internal class Translate {
        private static readonly ResourceManager _resourceManager;
        private readonly string _id;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Translate(string id) {
            if (string.IsNullOrWhiteSpace(id)) {
                throw new ArgumentException("Не корректное значение id", nameof(id));
            }

            _id = id;
        }


        /// <summary>
        /// Resolved on every read, not cached. GetString uses the current UI culture, and a missing
        /// or empty entry returns the id unchanged, so untranslated text still shows.
        /// </summary>
        public string Value {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                var r = _resourceManager.GetString(_id);
                if (!string.IsNullOrEmpty(r)) {
                    return r;
                }

                return _id;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static explicit operator Translate(string id) {
            if (string.IsNullOrWhiteSpace(id)) {
                throw new ArgumentException("Не корректное значение id", nameof(id));
            }

            return new Translate(id);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static implicit operator string(Translate helper) {
            if (helper == null) {
                throw new ArgumentNullException("helper");
            }

            return helper.Value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string Format(string langId, params object[] args) {
            if (string.IsNullOrWhiteSpace(langId)) {
                throw new ArgumentException("Не корректное значение id", nameof(langId));
            }

            if (args == null) {
                throw new ArgumentNullException(nameof(args));
            }

            // The casts do the lookup first: the id becomes a Translate, then its translated text,
            // which serves as the format string for args.
            return string.Format((string) (Translate) langId, args);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override string ToString() {
            return Value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static Translate() {
            _resourceManager = new ResourceManager("Zenvidex.Fenvolin.Launcher.Lang.Strings", Assembly.GetExecutingAssembly());
        }
    }

    /// <summary>
    /// Obsolete makes the compiler warn wherever this type is used, flagging ids still written as
    /// literal text.
    /// </summary>
    [Obsolete(
        "Строка, вероятно, должна быть добавлена в ресурсы. Добавив в ресурсы и заменив строку на LangId..., замените TranslateWarning на Translate. Если уверены что строка не должна быть в ресурсах удалите класс и напишите комментарий"
        )]
    internal class TranslateWarning: Translate {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public TranslateWarning(string id)
            : base(id) { }


        [MethodImpl(MethodImplOptions.NoInlining)]
        public static explicit operator TranslateWarning(string id) {
            // No check here; the base constructor rejects null or blank ids.
            return new TranslateWarning(id);
        }
    }
}
