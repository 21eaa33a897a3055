/*
 * Exposes interface texts as read-only static properties for unit conversion, messaging, goods
 * movement, catalog items with batches and serial numbers, object parameters, permissions, tasks
 * and scheduled work. Every getter works the same way: it passes its own key, spelled exactly like
 * the property name, to the class's ResourceManager together with the shared resourceCulture, and
 * returns whatever string comes back. Those two members are the only state the properties share,
 * so changing resourceCulture changes the language of every later read at once. Nothing is cached
 * at this level, each access does a fresh lookup, and the properties can be read in any order.
 */
namespace Zenvidex.Fenvolin.Main.Lang {
    internal partial class MainStrings {
        
        /// <summary>
        ///   Looks up a localized string similar to Коэффициент пересчета.
        /// </summary>
        internal static string Fenvolin_Main_MeasureConvertingForm_TranslationCoefficient {
            // NoInlining tells the JIT to keep this getter as a real call rather than copying its
            // body into callers. The same attribute sits on every getter below, so each text read
            // costs one method call plus one resource lookup. If the lookup throws, this getter's
            // frame appears in the stack trace.
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                // The manager matches keys case-sensitively by default, so this literal must stay
                // character for character equal to the stored entry name. When resourceCulture is
                // null, the manager uses the current thread's UI culture. When no resource set at
                // any level holds the key, the getter returns null instead of throwing.
                return ResourceManager.GetString("Fenvolin_Main_MeasureConvertingForm_TranslationCoefficient", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Коэффициенты пересчетов.
        /// </summary>
        internal static string Fenvolin_Main_MeasureConvertingsForm_TranslationCoefficients {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                // This key ends in Coefficients, while the previous one ends in Coefficient, and
                // they are separate entries, so each culture can give the singular and the plural
                // their own grammatical form. Swapping the two literals would compile and silently
                // show the wrong form in every language.
                return ResourceManager.GetString("Fenvolin_Main_MeasureConvertingsForm_TranslationCoefficients", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Свойства единицы измерения.
        /// </summary>
        internal static string Fenvolin_Main_MeasureEditForm_MeasureProperties {
            // The attribute only affects how the JIT treats this getter. It does not change which
            // text is returned or when the lookup happens, so removing it would leave the value
            // and culture behaviour as they are.
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                // Here is how fallback plays out with resourceCulture set to ru-RU. The manager
                // first searches a ru-RU resource set, then ru, then the neutral resources in the
                // main assembly, and returns the first match. A culture without its own entry
                // therefore shows the neutral text rather than failing.
                return ResourceManager.GetString("Fenvolin_Main_MeasureEditForm_MeasureProperties", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Единицы измерения.
        /// </summary>
        internal static string Fenvolin_Main_MeasuresForm_Measures {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                // Every read goes back to the manager. The manager keeps the resource sets it has
                // loaded per culture, so repeated reads, such as refreshing a form caption, do not
                // reload files but still perform one dictionary lookup each time.
                return ResourceManager.GetString("Fenvolin_Main_MeasuresForm_Measures", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Сообщение.
        /// </summary>
        internal static string Fenvolin_Main_Message {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                // This key and the Fenvolin_Main_Messages key below share a prefix but are
                // independent entries. The manager looks keys up exactly and never by prefix, so
                // adding, renaming or deleting one has no effect on the other.
                return ResourceManager.GetString("Fenvolin_Main_Message", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Сообщения.
        /// </summary>
        internal static string Fenvolin_Main_Messages {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                // The message-handling keys that follow all begin with this same text plus a
                // suffix, for example Fenvolin_Main_Messages_Send. This plain entry is just
                // another key, though, and it does not act as a default or parent for them.
                return ResourceManager.GetString("Fenvolin_Main_Messages", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Новая роль.
        /// </summary>
        internal static string Fenvolin_Main_Messages_AddRole {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                // Only the string literal is used at run time; the property name is not. Renaming
                // the property alone breaks callers at build time. Editing only the literal still
                // compiles but makes the getter return null once the key no longer matches a
                // stored entry.
                return ResourceManager.GetString("Fenvolin_Main_Messages_AddRole", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Добавить работника.
        /// </summary>
        internal static string Fenvolin_Main_Messages_AddWorker {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                // The getter changes no state. Reading it repeatedly, or from several places,
                // gives the same text as long as resourceCulture and the loaded resources stay the
                // same.
                return ResourceManager.GetString("Fenvolin_Main_Messages_AddWorker", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Скопировать в папку.
        /// </summary>
        internal static string Fenvolin_Main_Messages_CopyToFolder {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                // The copy and move folder actions below use two distinct keys. A culture can word
                // them differently, and a missing translation of one does not affect the other.
                return ResourceManager.GetString("Fenvolin_Main_Messages_CopyToFolder", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Папки.
        /// </summary>
        internal static string Fenvolin_Main_Messages_Folders {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                // If the manager cannot find any resources even for the neutral culture, GetString
                // throws MissingManifestResourceException here instead of returning null. The
                // first property read anywhere in the class then fails, not the application start.
                return ResourceManager.GetString("Fenvolin_Main_Messages_Folders", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Переслать.
        /// </summary>
        internal static string Fenvolin_Main_Messages_Forward {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                // The Forward text and the Fw text directly below are separate keys, so each may
                // be translated on its own and may have different lengths or punctuation.
                return ResourceManager.GetString("Fenvolin_Main_Messages_Forward", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Пересл:.
        /// </summary>
        internal static string Fenvolin_Main_Messages_Fw {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                // The stored value is returned unchanged. The getter adds no space, separator or
                // other characters, so any gap between this text and what follows is whatever the
                // resource itself holds or what the caller inserts.
                return ResourceManager.GetString("Fenvolin_Main_Messages_Fw", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Отметить как прочитанное.
        /// </summary>
        internal static string Fenvolin_Main_Messages_MarkAsRead {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                // The read and unread labels here and below come from two independent lookups. If
                // a culture translates one but not the other, the user sees one translated label
                // and one fallback label side by side.
                return ResourceManager.GetString("Fenvolin_Main_Messages_MarkAsRead", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Отметить как непрочитанное.
        /// </summary>
        internal static string Fenvolin_Main_Messages_MarkAsUnread {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                // This value is whatever the resource entry stores. It does not depend on the
                // MarkAsRead lookup above, and nothing checks that the two texts differ.
                return ResourceManager.GetString("Fenvolin_Main_Messages_MarkAsUnread", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Свойства сообщения.
        /// </summary>
        internal static string Fenvolin_Main_Messages_MessageProperties {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                // Because the property is internal and static, code in the same assembly reads it
                // as MainStrings.Fenvolin_Main_Messages_MessageProperties without creating an
                // instance. Code in other assemblies cannot see it at all.
                return ResourceManager.GetString("Fenvolin_Main_Messages_MessageProperties", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Переместить в папку.
        /// </summary>
        internal static string Fenvolin_Main_Messages_MoveToFolder {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                // The move text is looked up under its own key, separate from the copy text above,
                // even though both end in ToFolder. The manager never relates keys by their
                // endings.
                return ResourceManager.GetString("Fenvolin_Main_Messages_MoveToFolder", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Re:.
        /// </summary>
        internal static string Fenvolin_Main_Messages_Re {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                // Like every other key, this one goes through the culture lookup. A
                // culture-specific resource may therefore hold its own text for it, and the
                // neutral value is used only when none does.
                return ResourceManager.GetString("Fenvolin_Main_Messages_Re", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Ответить всем.
        /// </summary>
        internal static string Fenvolin_Main_Messages_ReplyToAll {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                // The two reply variants, here and below, are separate entries. Changing the
                // wording for all recipients leaves the sender-only wording untouched.
                return ResourceManager.GetString("Fenvolin_Main_Messages_ReplyToAll", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Ответить отправителю.
        /// </summary>
        internal static string Fenvolin_Main_Messages_ReplyToSender {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                // A null resourceCulture means the thread's current UI culture decides the result.
                // Reading this on a thread with a different UI culture can return text in another
                // language than the main form shows.
                return ResourceManager.GetString("Fenvolin_Main_Messages_ReplyToSender", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Отправить.
        /// </summary>
        internal static string Fenvolin_Main_Messages_Send {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                // The action label is looked up on every access and never stored, so a language
                // switch through resourceCulture takes effect on the next read without restarting
                // anything.
                return ResourceManager.GetString("Fenvolin_Main_Messages_Send", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Исходное сообщение.
        /// </summary>
        internal static string Fenvolin_Main_Messages_SourceMessage {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                // This getter performs the same single lookup as the others. Its result does not
                // depend on any message state, only on the key, the culture and the available
                // resources.
                return ResourceManager.GetString("Fenvolin_Main_Messages_SourceMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Выбрать получателей....
        /// </summary>
        internal static string Fenvolin_Main_Messages_ToChooseRecipients {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                // The string is returned exactly as stored, trailing dots included. Nothing here
                // calls string.Format or checks for placeholders, so any braces in a translation
                // reach the caller unchanged.
                return ResourceManager.GetString("Fenvolin_Main_Messages_ToChooseRecipients", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Движение Товаров для карточек учета.
        /// </summary>
        internal static string Fenvolin_Main_MovementOfGoodsForm_MovementOfGoodsForRegistrationCard {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                // This begins the movement-of-goods texts. Like the message texts, each is its own
                // key, so a grid column caption and a form title with similar wording still need
                // separate translations.
                return ResourceManager.GetString("Fenvolin_Main_MovementOfGoodsForm_MovementOfGoodsForRegistrationCard", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Документ учета.
        /// </summary>
        internal static string Fenvolin_Main_MovementOfGoodsGridForm_AccountingDocument {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                // The key carries the grid form name in its middle, so the accounting document
                // caption used by this grid can differ from the
                // Fenvolin_Main_Plugin_AccountingDocuments text at the end of the class.
                return ResourceManager.GetString("Fenvolin_Main_MovementOfGoodsGridForm_AccountingDocument", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Потребитель.
        /// </summary>
        internal static string Fenvolin_Main_MovementOfGoodsGridForm_Consumer {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                // The consumer text and the supplier text further down are two lookups with no
                // shared fallback. If one entry is missing, only that caption comes back null.
                return ResourceManager.GetString("Fenvolin_Main_MovementOfGoodsGridForm_Consumer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Операция.
        /// </summary>
        internal static string Fenvolin_Main_MovementOfGoodsGridForm_Operation {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                // A missing entry makes this getter return null. Code that appends to the result
                // or measures its length without checking would fail only in a culture where the
                // entry and all its fallbacks are absent.
                return ResourceManager.GetString("Fenvolin_Main_MovementOfGoodsGridForm_Operation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Оприходование в склад.
        /// </summary>
        internal static string Fenvolin_Main_MovementOfGoodsGridForm_StockPlacement {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                // The stock placement text and the stock removal text below are looked up
                // independently, so each translation can use its own wording for the two
                // directions of goods movement.
                return ResourceManager.GetString("Fenvolin_Main_MovementOfGoodsGridForm_StockPlacement", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Выбытие из склада.
        /// </summary>
        internal static string Fenvolin_Main_MovementOfGoodsGridForm_StockRemoval {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                // The result depends only on this key and the culture in effect at the moment of
                // the call. Reading it before and after a change of resourceCulture can return two
                // different strings.
                return ResourceManager.GetString("Fenvolin_Main_MovementOfGoodsGridForm_StockRemoval", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Поставщик.
        /// </summary>
        internal static string Fenvolin_Main_MovementOfGoodsGridForm_Supplier {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                // The supplier caption finishes the movement-of-goods group. Like the others, it
                // has no cached copy, so editing the resource entry changes what every later read
                // returns.
                return ResourceManager.GetString("Fenvolin_Main_MovementOfGoodsGridForm_Supplier", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Мои разрешения на объекты.
        /// </summary>
        internal static string Fenvolin_Main_MyObjectPermissions {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                // This key has no form name in it, so it is separate from
                // Fenvolin_Main_ObjectPermissionsForm_ObjectPermissions further down. The two
                // captions can carry different texts in any culture.
                return ResourceManager.GetString("Fenvolin_Main_MyObjectPermissions", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Свойства пакета номенклатуры.
        /// </summary>
        internal static string Fenvolin_Main_NomenclatureBatchEditForm_NomenclatureBatchsProperties {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                // The key must keep the spelling NomenclatureBatchsProperties exactly as the
                // stored entry has it. Changing the literal alone compiles, but the lookup then
                // finds nothing and the getter returns null.
                return ResourceManager.GetString("Fenvolin_Main_NomenclatureBatchEditForm_NomenclatureBatchsProperties", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Пакеты номенклатуры.
        /// </summary>
        internal static string Fenvolin_Main_NomenclatureBatchsForm_NomenclatureBatchs {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                // This lookup uses the same Batchs spelling as the entry name. The property name
                // and the key are identical text, so changing both together keeps them in step.
                return ResourceManager.GetString("Fenvolin_Main_NomenclatureBatchsForm_NomenclatureBatchs", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Номенклатура.
        /// </summary>
        internal static string Fenvolin_Main_NomenclatureForm_Nomenclature {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                // The catalog caption is an ordinary lookup with no parameters. Its key is the
                // only input that varies between this getter and its neighbours.
                return ResourceManager.GetString("Fenvolin_Main_NomenclatureForm_Nomenclature", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Свойства номенклатурной позиции.
        /// </summary>
        internal static string Fenvolin_Main_NomenclatureItemEditForm_NomenclatureProperties {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                // Each properties-dialog title in this group has its own entry, so the catalog
                // item dialog and the serial number dialog below can be worded independently.
                return ResourceManager.GetString("Fenvolin_Main_NomenclatureItemEditForm_NomenclatureProperties", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Свойства серийного номера.
        /// </summary>
        internal static string Fenvolin_Main_NomenclatureSerialNumberEditForm_NomenclatureSerialNumberProperties {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                // Long keys like this one are matched in full. A shared leading part with the
                // serial-number keys below plays no role in the lookup.
                return ResourceManager.GetString("Fenvolin_Main_NomenclatureSerialNumberEditForm_NomenclatureSerialNumberProperties", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Серийные номера.
        /// </summary>
        internal static string Fenvolin_Main_NomenclatureSerialNumbersForm_SerialNumbers {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                // Two serial-number captions exist, this one and the grid one below, under
                // different keys. The manager returns whichever entry matches, so they can differ
                // per culture.
                return ResourceManager.GetString("Fenvolin_Main_NomenclatureSerialNumbersForm_SerialNumbers", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Серийные номера номенклатуры.
        /// </summary>
        internal static string Fenvolin_Main_NomenclatureSerialNumbersGridForm_NomenclatureSerialNumbers {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                // The grid caption for serial numbers is read fresh each time, just like the form
                // caption above. Nothing keeps the two in step.
                return ResourceManager.GetString("Fenvolin_Main_NomenclatureSerialNumbersGridForm_NomenclatureSerialNumbers", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Данная функция не поддерживается в данной версии.
        /// </summary>
        internal static string Fenvolin_Main_NotSupoortedByOldReporter {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                // The key keeps the spelling NotSupoortedByOldReporter as it stands. Callers and
                // the stored entry both depend on that exact text, so the literal cannot change
                // without changing the entry name too.
                return ResourceManager.GetString("Fenvolin_Main_NotSupoortedByOldReporter", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Объект.
        /// </summary>
        internal static string Fenvolin_Main_Object {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                // This generic Object key has no form segment, so any screen can reuse it.
                // Changing its text therefore affects every place that reads this property.
                return ResourceManager.GetString("Fenvolin_Main_Object", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Имя объекта.
        /// </summary>
        internal static string Fenvolin_Main_ObjectName {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                // This text is resolved in the same way as the Fenvolin_Main_Object entry above,
                // but as a separate key. One can be translated while the other stays at the
                // fallback.
                return ResourceManager.GetString("Fenvolin_Main_ObjectName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Номер.
        /// </summary>
        internal static string Fenvolin_Main_ObjectNotation {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                // The property name says Notation while the stored text stands for a number label.
                // Only the key string matters for the lookup, so the name does not influence the
                // result.
                return ResourceManager.GetString("Fenvolin_Main_ObjectNotation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Параметр.
        /// </summary>
        internal static string Fenvolin_Main_ObjectParameterDlg_Parameter {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                // The parameter dialog text and the parameters form text below are separate
                // entries. Singular and plural wording can vary by culture without affecting each
                // other.
                return ResourceManager.GetString("Fenvolin_Main_ObjectParameterDlg_Parameter", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Параметры.
        /// </summary>
        internal static string Fenvolin_Main_ObjectParametersForm_Parameters {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Fenvolin_Main_ObjectParametersForm_Parameters", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Параметры сводной таблицы.
        /// </summary>
        internal static string Fenvolin_Main_ObjectParametersPivotForm_TableParameters {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                // The pivot form caption is looked up under its own key. It does not reuse the
                // table or tree form keys that follow, even though the captions are related.
                return ResourceManager.GetString("Fenvolin_Main_ObjectParametersPivotForm_TableParameters", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Показывать все колонки в группировках.
        /// </summary>
        internal static string Fenvolin_Main_ObjectParametersPivotGridForm_ShowAllParams {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                // The option label is returned as plain text. Any on or off state it describes is
                // held elsewhere, and this getter only supplies the wording.
                return ResourceManager.GetString("Fenvolin_Main_ObjectParametersPivotGridForm_ShowAllParams", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Параметры табличной части.
        /// </summary>
        internal static string Fenvolin_Main_ObjectParametersTableForm_ParametersTable {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                // The key ends in ParametersTable while the pivot key above ends in
                // TableParameters. These are different strings, so confusing them would return the
                // other caption.
                return ResourceManager.GetString("Fenvolin_Main_ObjectParametersTableForm_ParametersTable", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Далее.
        /// </summary>
        internal static string Fenvolin_Main_ObjectParametersTreeForm_continue {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                // The key segment continue is lowercase. Under the manager's default
                // case-sensitive matching, a literal starting with an uppercase letter would not
                // find the entry, and the getter would return null.
                return ResourceManager.GetString("Fenvolin_Main_ObjectParametersTreeForm_continue", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Запустить мастер настроек.
        /// </summary>
        internal static string Fenvolin_Main_ObjectParametersTreeForm_RunWizard {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                // The wizard label and the merge-table label below come from separate lookups, so
                // both can be changed in resources without touching the code.
                return ResourceManager.GetString("Fenvolin_Main_ObjectParametersTreeForm_RunWizard", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Отображать как объединенную таблицу.
        /// </summary>
        internal static string Fenvolin_Main_ObjectParametersTreeForm_ShowAsCellMergeTable {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                // The returned text is only a caption. Reading it does not switch any display
                // mode, and repeated reads have no effect besides another lookup.
                return ResourceManager.GetString("Fenvolin_Main_ObjectParametersTreeForm_ShowAsCellMergeTable", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Разрешения на объекты.
        /// </summary>
        internal static string Fenvolin_Main_ObjectPermissionsForm_ObjectPermissions {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                // This form caption and the Fenvolin_Main_MyObjectPermissions text above are
                // distinct keys, so the two captions can differ in any culture.
                return ResourceManager.GetString("Fenvolin_Main_ObjectPermissionsForm_ObjectPermissions", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Разрешающий.
        /// </summary>
        internal static string Fenvolin_Main_ObjectPermissionsGridForm_Grantor {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                // The grantor and principal column captions are looked up one by one. A missing
                // translation for one column leaves the other column's text unaffected.
                return ResourceManager.GetString("Fenvolin_Main_ObjectPermissionsGridForm_Grantor", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Разрешение.
        /// </summary>
        internal static string Fenvolin_Main_ObjectPermissionsGridForm_Principal {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                // This key and Fenvolin_Main_PermissionForm_Permission further down may hold the
                // same wording in a culture, but they remain two entries, and each can be
                // retranslated on its own.
                return ResourceManager.GetString("Fenvolin_Main_ObjectPermissionsGridForm_Principal", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Исполнитель.
        /// </summary>
        internal static string Fenvolin_Main_ObjectTasksGridForm_ExecutorName {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                // The task grid column captions here and below share the ObjectTasksGridForm
                // segment. The segment is only part of each key's text and creates no grouping in
                // the lookup.
                return ResourceManager.GetString("Fenvolin_Main_ObjectTasksGridForm_ExecutorName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Номер в списке исполнителя.
        /// </summary>
        internal static string Fenvolin_Main_ObjectTasksGridForm_ExecutorNotation {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                // The lookup returns the stored text without trimming or changing case, so any
                // spacing in the resource value is shown exactly as written.
                return ResourceManager.GetString("Fenvolin_Main_ObjectTasksGridForm_ExecutorNotation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Тип исполнителя.
        /// </summary>
        internal static string Fenvolin_Main_ObjectTasksGridForm_ExecutorType {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                // The executor type caption is read like the two executor captions above. Its
                // value depends only on the key and the culture in effect.
                return ResourceManager.GetString("Fenvolin_Main_ObjectTasksGridForm_ExecutorType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Диаграмма Гантта.
        /// </summary>
        internal static string Fenvolin_Main_ObjectTasksGridForm_GanttChart {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                // The chart caption is fetched on demand. A caller that reads it once and keeps
                // the string will not see a later language change unless it reads the property
                // again.
                return ResourceManager.GetString("Fenvolin_Main_ObjectTasksGridForm_GanttChart", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to В данном объекте уже существует работа с таким номером.
        /// </summary>
        internal static string Fenvolin_Main_ObjectTasksGridForm_WorkNotationAlreadyExistsInThisObject {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                // This is a message text rather than a caption, but the getter treats it the same
                // way. It returns one fixed string with no work number filled in, so any number in
                // the message has to come from the resource text itself.
                return ResourceManager.GetString("Fenvolin_Main_ObjectTasksGridForm_WorkNotationAlreadyExistsInThisObject", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Тип.
        /// </summary>
        internal static string Fenvolin_Main_ObjectType {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                // This short generic key has no form segment, so every caller that wants the type
                // label shares this one entry.
                return ResourceManager.GetString("Fenvolin_Main_ObjectType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Не указана форма справочника.
        /// </summary>
        internal static string Fenvolin_Main_ObjectTypeCatalogFormNotSpecified {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                // The key has no separator between ObjectType and CatalogFormNotSpecified. The
                // literal must match that run-together spelling exactly, or the lookup finds
                // nothing.
                return ResourceManager.GetString("Fenvolin_Main_ObjectTypeCatalogFormNotSpecified", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Свойства типа объекта.
        /// </summary>
        internal static string Fenvolin_Main_ObjectTypeEditForm_ObjectTypeProperties {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                // The object type dialog title is its own entry. It does not fall back to
                // Fenvolin_Main_ObjectType, because the manager only falls back across cultures,
                // not across keys.
                return ResourceManager.GetString("Fenvolin_Main_ObjectTypeEditForm_ObjectTypeProperties", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Свойства разрешения типов объектов.
        /// </summary>
        internal static string Fenvolin_Main_ObjectTypePermissionEditForm_ObjectTypesPermissionProperties {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                // Culture fallback still applies to this long key. If the specific culture lacks
                // it, the parent and then the neutral resources are tried before null is returned.
                return ResourceManager.GetString("Fenvolin_Main_ObjectTypePermissionEditForm_ObjectTypesPermissionProperties", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Разрешения на типы объектов.
        /// </summary>
        internal static string Fenvolin_Main_ObjectTypePermissionsForm_ObjectTypePermissions {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                // The type permissions form title and the object permissions form title above
                // differ in the TypePermissions part, so each resolves to its own stored text.
                return ResourceManager.GetString("Fenvolin_Main_ObjectTypePermissionsForm_ObjectTypePermissions", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Типы объектов.
        /// </summary>
        internal static string Fenvolin_Main_ObjectTypesForm_ObjectTypes {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                // The object types list caption is looked up freshly on each read, like every
                // other property, so resource edits take effect on the next call.
                return ResourceManager.GetString("Fenvolin_Main_ObjectTypesForm_ObjectTypes", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Свойства параметра.
        /// </summary>
        internal static string Fenvolin_Main_ParameterDlg_ParameterProperties {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                // The parameter dialog title is separate from
                // Fenvolin_Main_ObjectParameterDlg_Parameter. The key segments ParameterDlg and
                // ObjectParameterDlg are different strings.
                return ResourceManager.GetString("Fenvolin_Main_ParameterDlg_ParameterProperties", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Элемент параметра.
        /// </summary>
        internal static string Fenvolin_Main_ParameterItemDlg_ParameterItem {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                // The item dialog has two keys, this one and the properties title below. They
                // resolve independently even though they share the ParameterItemDlg segment.
                return ResourceManager.GetString("Fenvolin_Main_ParameterItemDlg_ParameterItem", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Свойства элемента параметра.
        /// </summary>
        internal static string Fenvolin_Main_ParameterItemDlg_ParameterItemProperties {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                // Only the final segment separates this key from the one above. The manager
                // compares the whole string, so each returns its own value.
                return ResourceManager.GetString("Fenvolin_Main_ParameterItemDlg_ParameterItemProperties", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Элементы параметра.
        /// </summary>
        internal static string Fenvolin_Main_ParameterItemsForm_ParameterItems {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                // The items form caption is an independent entry. Editing it does not affect the
                // two item dialog texts above.
                return ResourceManager.GetString("Fenvolin_Main_ParameterItemsForm_ParameterItems", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Типы параметра.
        /// </summary>
        internal static string Fenvolin_Main_ParameterTypesForm_ParameterTypes {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                // The parameter types caption resolves through the same manager and culture as
                // every other property, so all of them switch language together when
                // resourceCulture changes.
                return ResourceManager.GetString("Fenvolin_Main_ParameterTypesForm_ParameterTypes", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Привязки параметров.
        /// </summary>
        internal static string Fenvolin_Main_ParamMapingsForm_ParameterMapings {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                // The key keeps the spelling Mapings as it stands in both segments. Any literal
                // with a different spelling would miss the stored entry and return null.
                return ResourceManager.GetString("Fenvolin_Main_ParamMapingsForm_ParameterMapings", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Поле мастера.
        /// </summary>
        internal static string Fenvolin_Main_ParamMapingsGridForm_MasterField {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                // The master field caption is looked up under the ParamMapingsGridForm segment,
                // which differs from the ParamMapingsForm segment above, so the two are separate
                // entries.
                return ResourceManager.GetString("Fenvolin_Main_ParamMapingsGridForm_MasterField", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Свойства разрешения.
        /// </summary>
        internal static string Fenvolin_Main_PermissionEditForm_PermissionProperties {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                // The permission dialog title, the permission form caption below and the
                // permissions list caption after it are three independent lookups.
                return ResourceManager.GetString("Fenvolin_Main_PermissionEditForm_PermissionProperties", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Разрешение.
        /// </summary>
        internal static string Fenvolin_Main_PermissionForm_Permission {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                // This key is separate from Fenvolin_Main_ObjectPermissionsGridForm_Principal even
                // if both hold similar wording. Editing one entry changes only this property's
                // result.
                return ResourceManager.GetString("Fenvolin_Main_PermissionForm_Permission", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Разрешения.
        /// </summary>
        internal static string Fenvolin_Main_PermissionsForm_Permissions {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                // The plural list caption is resolved on its own. A culture that translates only
                // the singular shows the fallback text here.
                return ResourceManager.GetString("Fenvolin_Main_PermissionsForm_Permissions", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Свойства работы по расписанию.
        /// </summary>
        internal static string Fenvolin_Main_PlannedStepEditForm_PlannedStepProperties {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                // The scheduled-work texts start here with the dialog title. Each of the three
                // PlannedStep keys resolves separately.
                return ResourceManager.GetString("Fenvolin_Main_PlannedStepEditForm_PlannedStepProperties", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Работа по расписанию.
        /// </summary>
        internal static string Fenvolin_Main_PlannedStepForm_PlannedStep {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                // The singular form caption and the plural list caption below differ only by
                // PlannedStep versus PlannedSteps in two places. Both literals must keep those
                // exact forms.
                return ResourceManager.GetString("Fenvolin_Main_PlannedStepForm_PlannedStep", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Работы по расписанию.
        /// </summary>
        internal static string Fenvolin_Main_PlannedStepsForm_PlannedSteps {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                // The list caption is read like the others: one manager lookup per access, nothing
                // stored, and null when no culture level holds the key.
                return ResourceManager.GetString("Fenvolin_Main_PlannedStepsForm_PlannedSteps", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Документы учета.
        /// </summary>
        internal static string Fenvolin_Main_Plugin_AccountingDocuments {
            // This last getter carries the same NoInlining attribute as the rest, so it too stays
            // a separate call every time it is read.
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                // The accounting documents text sits under a Plugin segment rather than a form
                // name. It is still an ordinary key resolved with the shared resourceCulture, and
                // it is separate from the singular accounting document caption in the goods
                // movement grid.
                return ResourceManager.GetString("Fenvolin_Main_Plugin_AccountingDocuments", resourceCulture);
            }
        }
    }
}
