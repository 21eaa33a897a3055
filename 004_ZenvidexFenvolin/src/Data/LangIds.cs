/*
 * Turns LangId keys into text through LanguageSupport.getMeaning in three ways: TranslateHelper
 * looks the key up once and caches the result, falling back to a default value or returning the
 * key untranslated on request; Translate looks the key up on every read and converts implicitly to
 * string; TranslateWarning never looks anything up and gives back the key text itself.
 */
using System;

namespace Zenvidex.Fenvolin.Data
{
    /// <summary>
    ///     Helper for formatting text with LangId
    /// </summary>
    public class TranslateHelper
    {
        private readonly string _default;
        private readonly string _id;
        private readonly bool _translate;
        /// <summary>
        /// Cache for Value: _translated marks it filled, so even a null result, from a missing key
        /// with no default, is returned on later reads without another lookup.
        /// </summary>
        private string _result;
        private bool _translated;

        /// <summary>
        ///     Creates helper instance which calls LanguageSupport.getMeaning(id) on <see cref="Value" /> or
        ///     <see cref="ToString" />
        /// </summary>
        /// <param name="id">LangId identifier</param>
        public TranslateHelper(string id)
        {
            // Translation is on by default; the two-argument constructor runs this one first and
            // then overwrites the flag.
            _translate = true;
            _id = id;
        }

        /// <summary>
        ///     Creates helper instance wich either return string as is (translate = false) or calls
        ///     LanguageSupport.getMeaning(id) on <see cref="Value" /> or <see cref="ToString" />
        /// </summary>
        /// <param name="id">LangId identifier</param>
        /// <param name="translate">Flag is text should be translated</param>
        public TranslateHelper(string id, bool translate)
            : this(id)
        {
            _translate = translate;
        }

        /// <summary>
        ///     Creates helper instance wich either return default string (defaultValue != null) if text is not translated or
        ///     translated string; if translate = false returns string as is. Calls LanguageSupport.getMeaning(id) on
        ///     <see cref="Value" /> or <see cref="ToString" />
        /// </summary>
        /// <param name="id">LangId identifier</param>
        /// <param name="translate">Flag is text should be translated</param>
        /// <param name="defaultValue">Default value for text which is not translated</param>
        public TranslateHelper(string id, bool translate, string defaultValue) : this(id, translate)
        {
            _default = defaultValue;
        }

        /// <summary>
        ///     Get identifier for text
        /// </summary>
        public string Id => _id;

        /// <summary>
        ///     Get translated text
        /// </summary>
        public string Value
        {
            get
            {
                if (_translated)
                {
                    return _result;
                }

                if (_translate)
                {
                    try
                    {
                        // Only LanguageStringNotFoundException is handled; any other exception
                        // leaves _translated false, so the next read tries the lookup again.
                        _result = LanguageSupport.getMeaning(_id);
                    }
                    catch (LanguageStringNotFoundException)
                    {
                        // With the one- or two-argument constructor _default is null, so a key
                        // with no entry makes Value return null, and that null is then cached.
                        _result = _default;
                    }
                }
                else
                {
                    // With translate set to false the key is returned as the text itself,
                    // unchanged.
                    _result = _id;
                }

                _translated = true;

                return _result;
            }
        }

        /// <summary>
        ///     Static method used to translate text
        /// </summary>
        /// <param name="id">LangId identifier</param>
        public static string GetValue(string id)
        {
            // Unlike Value, this neither caches nor catches, so a missing key raises
            // LanguageStringNotFoundException to the caller.
            return LanguageSupport.getMeaning(id);
        }

        public override string ToString()
        {
            return Value;
        }
    }

    /// <summary>
    ///     Helper for formatting text with LangId
    /// </summary>
    public class Translate
    {
        private readonly string _id;

        /// <summary>
        /// For derived types; _id stays null here.
        /// </summary>
        protected Translate()
        {
        }

        /// <summary>
        ///     Initializes Translate helper.
        /// </summary>
        /// <param name="id">LangId identifier</param>
        public Translate(string id)
        {
            _id = id;
        }

        /// <summary>
        ///     Get translated text
        /// </summary>
        public string Value => TranslateHelper.GetValue(_id);

        public static explicit operator Translate(string id)
        {
            return new Translate(id);
        }

        public static explicit operator Translate(long id)
        {
            return new Translate(id.ToString());
        }

        /// <summary>
        /// Lets a Translate be passed wherever a string is expected; the lookup runs at that
        /// conversion.
        /// </summary>
        public static implicit operator string(Translate helper)
        {
            return helper.Value;
        }

        /// <summary>
        /// Hidden-string forms: they decode nothing and return the id's decimal text.
        /// </summary>
        public static string Key(int id) => id.ToString();

        public static string Message(int id) => id.ToString();

        public static string Prompt(int id) => id.ToString();

        public static string Key_52 => nameof(Key_52);

        /// <summary>
        /// Texts read as they are, each written from its name.
        /// </summary>
        public static class Text
        {
            public const string _1_day_ = "1 day";
            public const string _0_day_utc_day__utc_day_utc_1u = "{0} day";
            public const string _0_day_utc_day_utc_day_utc_day_utc_2u = "{0} days";
            public const string _0_day_utc_day_utc_day_utc_day_utc_3u = "{0} days";
            public const string __h_0__02d__m_1__02d__s_2__ = "{0}h {1:00}m {2:00}s";
            public const string Argument__0__value_could_not_be_converted_to_SqlDateTime = "Argument {0} value could not be converted to SqlDateTime";
            public const string Unknown_PropertyType_value_0 = "Unknown PropertyType value {0}";
        }

        // Keys of the connection's messages, each the text of its own key.
        public const string TEXT_SDNtxBOfMVQfjFXlrNrH = nameof(TEXT_SDNtxBOfMVQfjFXlrNrH);
        public const string TEXT_kLEZpwqYABRMhQvDNZOm = nameof(TEXT_kLEZpwqYABRMhQvDNZOm);
        public const string TEXT_vVDIvXoHuxscgKEBebqo = nameof(TEXT_vVDIvXoHuxscgKEBebqo);
        public const string TEXT_XvZznVxKHcuzFYJsOMJn = nameof(TEXT_XvZznVxKHcuzFYJsOMJn);
        public const string TEXT_hLTCwVeKISgUUqpgHTDK = nameof(TEXT_hLTCwVeKISgUUqpgHTDK);
        public const string TEXT_DQeoqiXpJWmyKEHVBHRw = nameof(TEXT_DQeoqiXpJWmyKEHVBHRw);
        public const string TEXT_nJqMkiAKVAByRCZUEBMf = nameof(TEXT_nJqMkiAKVAByRCZUEBMf);

        public static string TranslateText(string id) => new Translate(id);


        // The query builder's messages, each the text of its own key.
        public static string DevExpress_FenvoLin_Data_CteReferencedInOtherCtesCannotBeRemoved() => nameof(DevExpress_FenvoLin_Data_CteReferencedInOtherCtesCannotBeRemoved);
        public static string DevExpress_FenvoLin_Data_CteReferencingInCommonTableExpressionCannotBeDerivedFromCteDeclaredAfterTheCurrentCte() => nameof(DevExpress_FenvoLin_Data_CteReferencingInCommonTableExpressionCannotBeDerivedFromCteDeclaredAfterTheCurrentCte);
        public static string DevExpress_FenvoLin_Data_CteReferencintInCommonTableExpressionMustBeDeclaredBeforeTheCurrentCte() => nameof(DevExpress_FenvoLin_Data_CteReferencintInCommonTableExpressionMustBeDeclaredBeforeTheCurrentCte);
        public static string DevExpress_FenvoLin_Data_CtesCannotBeRemovedBecauseTheyAreReferencedInQueryTree() => nameof(DevExpress_FenvoLin_Data_CtesCannotBeRemovedBecauseTheyAreReferencedInQueryTree);
        public static string DevExpress_FenvoLin_Data_ExpressionQueryUnionItemParentMustBeEqualToUnionParent() => nameof(DevExpress_FenvoLin_Data_ExpressionQueryUnionItemParentMustBeEqualToUnionParent);
        public static string DevExpress_FenvoLin_Data_NestedSelectUnionItemParentMustBeEqualToParentUnionItem() => nameof(DevExpress_FenvoLin_Data_NestedSelectUnionItemParentMustBeEqualToParentUnionItem);
        public static string DevExpress_FenvoLin_Data_SelectQueryItemParentMustBeEqualToUnionParent() => nameof(DevExpress_FenvoLin_Data_SelectQueryItemParentMustBeEqualToUnionParent);
        public static string DevExpress_FenvoLin_Data_SourceUnionItemMustBeAssociatedWithSameSource() => nameof(DevExpress_FenvoLin_Data_SourceUnionItemMustBeAssociatedWithSameSource);
        public static string DevExpress_FenvoLin_Data_ValueForSourceUnionMustBeAssociatedWithSameSource() => nameof(DevExpress_FenvoLin_Data_ValueForSourceUnionMustBeAssociatedWithSameSource);

        public override string ToString()
        {
            return Value;
        }
    }

    /// <summary>
    ///     Helper for formatting text with LangId
    /// </summary>
    [Obsolete("Строка, вероятно, должна быть добавлена в ресурсы. Добавив в ресурсы и заменив строку на LangId..., замените TranslateWarning на Translate. Если уверены что строка не должна быть в ресурсах удалите класс и напишите комментарий")]
    public sealed class TranslateWarning
    {
        private readonly string _id;

        /// <summary>
        /// Parameterless construction leaves _id null, so conversion and ToString return null.
        /// </summary>
        public TranslateWarning()
        {
        }

        /// <summary>
        ///     Initializes Translate helper.
        /// </summary>
        /// <param name="id">LangId identifier</param>
        public TranslateWarning(string id)
        {
            _id = id;
        }

        public static explicit operator TranslateWarning(string id)
        {
            return new TranslateWarning(id);
        }

        /// <summary>
        /// TranslateWarning is marked Obsolete, so each use raises a compiler warning; this
        /// conversion returns the stored text as is, with no call to LanguageSupport.
        /// </summary>
        public static implicit operator string(TranslateWarning helper)
        {
            return helper._id;
        }

        public override string ToString()
        {
            return _id;
        }
    }
}
