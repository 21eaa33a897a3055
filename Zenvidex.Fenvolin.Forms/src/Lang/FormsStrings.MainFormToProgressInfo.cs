/*
 * Supplies the framework's localized interface texts as read-only static string properties, one
 * per resource entry. Every getter takes the same two steps. It computes a resource key by passing
 * a fixed integer to j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb, then asks the class's
 * static ResourceManager for that key under the static resourceCulture. Nothing is cached, so each
 * read repeats both steps and follows the current value of resourceCulture. All properties share
 * those two static members and need no call order among themselves.
 */
namespace Zenvidex.Fenvolin.Forms.Lang {
    internal partial class FormsStrings {
        
        /// <summary>
        /// Each text is fetched again on every get instead of being kept in a field. A caller that
        /// stores the returned string keeps the text of the culture that was active when it read
        /// it, even after resourceCulture changes.
        /// </summary>
        internal static string Fenvolin_Forms_MainForm_Window {
            // NoInlining keeps each getter a real call that the JIT never folds into its caller,
            // so the property appears as its own frame in stack traces. Every getter in the class
            // carries the same attribute.
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                // The integer argument is the only thing that differs between getters, and it must
                // stay unique per property. Two properties passing the same number would get the
                // same key and therefore the same text. Whatever GetString yields, null included,
                // is returned unchanged, so callers get no fallback string.
                return ResourceManager.GetString(j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(89228), resourceCulture);
            }
        }
        
        /// <summary>
        /// This is a separate entry from Fenvolin_Forms_MainForm_Window. The two read keys built
        /// from 89228 and 22194, so changing the translation of one leaves the other as it was.
        /// </summary>
        internal static string Fenvolin_Forms_MainForm_WindowMenu {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(22194), resourceCulture);
            }
        }
        
        /// <summary>
        /// The long property name matches the entry's meaning only by convention. The key sent to
        /// GetString comes from the integer 28614, so renaming the property changes the C#
        /// identifier but not the lookup.
        /// </summary>
        internal static string Fenvolin_Forms_MainForm_YourConnectionToDatabaseServerIsLostDoYouWantTryToReconnectToTheDatabaseServer {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(28614), resourceCulture);
            }
        }
        
        /// <summary>
        /// Like every property here, this getter has no argument or state check. Any exception
        /// raised while computing the key or inside GetString propagates straight to the caller.
        /// </summary>
        internal static string Fenvolin_Forms_MasterFieldEmpty {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(69334), resourceCulture);
            }
        }
        
        /// <summary>
        /// The value is read at call time. A message built after a culture switch uses the new
        /// culture's text, even if earlier messages in the same session used the old one.
        /// </summary>
        internal static string Fenvolin_Forms_MaximumAllowedClientConnectionsExceeded {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(89288), resourceCulture);
            }
        }
        
        /// <summary>
        /// The four MessageBox caption properties (Error, Information, Question and Warning) are
        /// independent lookups with keys from 28818, 33782, 33856 and 33924. Nothing here links a
        /// message kind to its caption, so that mapping rests with the caller.
        /// </summary>
        internal static string Fenvolin_Forms_MessageBox_Error {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(28818), resourceCulture);
            }
        }
        
        /// <summary>
        /// This is read on its own and has no relation to the Error caption beyond naming, so
        /// either entry can be retranslated without touching the other.
        /// </summary>
        internal static string Fenvolin_Forms_MessageBox_Information {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(33782), resourceCulture);
            }
        }
        
        /// <summary>
        /// The key integer 33856 sits between the Information (33782) and Warning (33924) values,
        /// but lookups do not depend on that ordering in any way.
        /// </summary>
        internal static string Fenvolin_Forms_MessageBox_Question {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(33856), resourceCulture);
            }
        }
        
        /// <summary>
        /// This is the last of the four caption texts. A missing entry for it yields whatever
        /// GetString returns, with no substitution by another caption.
        /// </summary>
        internal static string Fenvolin_Forms_MessageBox_Warning {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(33924), resourceCulture);
            }
        }
        
        /// <summary>
        /// MoveDown, MoveLeft, MoveRight and MoveUp form a set of four direction texts with keys
        /// from 53010, 52856, 52700 and 53152. Nothing in this class orders or groups them, so any
        /// direction-to-text mapping is up to the caller.
        /// </summary>
        internal static string Fenvolin_Forms_MoveDown {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(53010), resourceCulture);
            }
        }
        
        internal static string Fenvolin_Forms_MoveLeft {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(52856), resourceCulture);
            }
        }
        
        internal static string Fenvolin_Forms_MoveRight {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(52700), resourceCulture);
            }
        }
        
        internal static string Fenvolin_Forms_MoveUp {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(53152), resourceCulture);
            }
        }
        
        /// <summary>
        /// DetailForms and DetailFormsMenu use separate keys (31520 and 65432), so a caption and
        /// its menu entry can carry different wording in a given culture.
        /// </summary>
        internal static string Fenvolin_Forms_MultiForm_DetailForms {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(31520), resourceCulture);
            }
        }
        
        internal static string Fenvolin_Forms_MultiForm_DetailFormsMenu {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(65432), resourceCulture);
            }
        }
        
        /// <summary>
        /// Each get repeats the key computation and the GetString call. Code that refreshes a
        /// loading message in a loop pays that cost on every pass unless it reads the property once
        /// beforehand. Reading it once also fixes the text to the culture of that moment.
        /// </summary>
        internal static string Fenvolin_Forms_MultiForm_Loading {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(66024), resourceCulture);
            }
        }
        
        /// <summary>
        /// Callers must use this identifier exactly as spelled. Only the integer 65314 decides
        /// which entry is returned, not the property name.
        /// </summary>
        internal static string Fenvolin_Forms_MultiForm_ShowCategotyPanel {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(65314), resourceCulture);
            }
        }
        
        /// <summary>
        /// This is unrelated to the MainForm window texts despite the similar subject. It reads its
        /// own entry through 89396.
        /// </summary>
        internal static string Fenvolin_Forms_MultipleDocumentsMDI {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(89396), resourceCulture);
            }
        }
        
        /// <summary>
        /// The getter supplies only the message text. Deciding when no data is available, and
        /// showing the message, happens wherever the property is read.
        /// </summary>
        internal static string Fenvolin_Forms_NoDataAvailableMessage {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(59698), resourceCulture);
            }
        }
        
        /// <summary>
        /// This is one of several folder-related texts, read independently of the ObjectGridForm
        /// folder commands that follow. It uses key integer 72272.
        /// </summary>
        internal static string Fenvolin_Forms_ObjectAlreadyExistsInThisFolder {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(72272), resourceCulture);
            }
        }
        
        /// <summary>
        /// The ObjectGridForm group uses integers from 70530 up to 72050, while other groups draw
        /// from other ranges. A new property needs a number that no other getter of this class
        /// passes, or it will silently share an existing entry.
        /// </summary>
        internal static string Fenvolin_Forms_ObjectGridForm_AddFromCatalog {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(70774), resourceCulture);
            }
        }
        
        /// <summary>
        /// AddFromCatalog (70774) and AddFromCategory (70650) differ by one word in their names.
        /// Mixing them up returns the other entry rather than failing, so the mistake only shows in
        /// the displayed text.
        /// </summary>
        internal static string Fenvolin_Forms_ObjectGridForm_AddFromCategory {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(70650), resourceCulture);
            }
        }
        
        /// <summary>
        /// ChangeFolder, SetFolder and RemoveFromFolder are three separate entries (70894, 71652
        /// and 71006). No shared text is reused among them.
        /// </summary>
        internal static string Fenvolin_Forms_ObjectGridForm_ChangeFolder {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(70894), resourceCulture);
            }
        }
        
        /// <summary>
        /// ChooseCategory and HideCategory read keys from 70530 and 71454. Nothing here ties them
        /// to the ObjectPlugInForm_Categories entry further down.
        /// </summary>
        internal static string Fenvolin_Forms_ObjectGridForm_ChooseCategory {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(70530), resourceCulture);
            }
        }
        
        internal static string Fenvolin_Forms_ObjectGridForm_HideCategory {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(71454), resourceCulture);
            }
        }
        
        /// <summary>
        /// The getter returns only the command text. It performs no folder operation and reads no
        /// folder state.
        /// </summary>
        internal static string Fenvolin_Forms_ObjectGridForm_RemoveFromFolder {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(71006), resourceCulture);
            }
        }
        
        internal static string Fenvolin_Forms_ObjectGridForm_SetFolder {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(71652), resourceCulture);
            }
        }
        
        /// <summary>
        /// Like every entry, this is resolved per culture at call time. A caption set once on a
        /// control keeps its old text after resourceCulture changes, unless the caption is set
        /// again.
        /// </summary>
        internal static string Fenvolin_Forms_ObjectGridForm_ShowElementsOfCurrentNodeAndAllSubnodes {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(72050), resourceCulture);
            }
        }
        
        /// <summary>
        /// This reads key integer 71838. The text is independent of
        /// ShowElementsOfCurrentNodeAndAllSubnodes, even though both relate to the same grid form.
        /// </summary>
        internal static string Fenvolin_Forms_ObjectGridForm_ShowFullFolderFields {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(71838), resourceCulture);
            }
        }
        
        /// <summary>
        /// This supplies the message for an object without a single-item form. The property itself
        /// checks nothing and raises nothing; any exception carrying this text is created
        /// elsewhere.
        /// </summary>
        internal static string Fenvolin_Forms_ObjectItemSingleForm_SingleItemFormForThisObjectWasNotSet {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(47948), resourceCulture);
            }
        }
        
        /// <summary>
        /// This is one of the plug-in form error texts, read from key integer 70286. It takes no
        /// arguments, so any detail such as a type name has to be added by the caller around the
        /// returned string.
        /// </summary>
        internal static string Fenvolin_Forms_ObjectPlugInForm_AttributeObjectTypeNotSet {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(70286), resourceCulture);
            }
        }
        
        /// <summary>
        /// The Categories and FolderCommands entries (70446 and 71210) are separate lookups. Group
        /// labels and command texts can be translated independently.
        /// </summary>
        internal static string Fenvolin_Forms_ObjectPlugInForm_Categories {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(70446), resourceCulture);
            }
        }
        
        internal static string Fenvolin_Forms_ObjectPlugInForm_FolderCommands {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(71210), resourceCulture);
            }
        }
        
        /// <summary>
        /// Fenvolin_Forms_ObjectTreeFolder_Folder and Fenvolin_Forms_ObjectTreeFolders_Folderd are
        /// distinct properties with distinct keys (56808 and 89466). Picking the wrong one yields a
        /// different entry, not an error.
        /// </summary>
        internal static string Fenvolin_Forms_ObjectTreeFolder_Folder {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(56808), resourceCulture);
            }
        }
        
        internal static string Fenvolin_Forms_ObjectTreeFolders_Folderd {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(89466), resourceCulture);
            }
        }
        
        /// <summary>
        /// The Office skin theme texts come in pairs: a short name property plus a matching
        /// property with a longer suffix. The 2007 and 2016 entries use a Theme suffix, while the
        /// 2019 entries further down use Description instead. Code that derives one name from the
        /// other must handle both suffixes.
        /// </summary>
        internal static string Fenvolin_Forms_OfficeSkinThemes_Office2007Black {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(89546), resourceCulture);
            }
        }
        
        /// <summary>
        /// The key integers for the 2007 pairs rise in step with the listing order. For example,
        /// Office2007Black uses 89546, Office2007BlackTheme uses 89640, and Office2007Blue
        /// continues at 89744.
        /// </summary>
        internal static string Fenvolin_Forms_OfficeSkinThemes_Office2007BlackTheme {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(89640), resourceCulture);
            }
        }
        
        /// <summary>
        /// The Blue pair reads 89744 and 89836. Each half of a pair is looked up on its own, so a
        /// missing Theme entry does not affect the short name.
        /// </summary>
        internal static string Fenvolin_Forms_OfficeSkinThemes_Office2007Blue {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(89744), resourceCulture);
            }
        }
        
        internal static string Fenvolin_Forms_OfficeSkinThemes_Office2007BlueTheme {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(89836), resourceCulture);
            }
        }
        
        /// <summary>
        /// The Green pair reads 89938 and 90032. As with the other pairs, nothing checks that both
        /// halves exist in the current culture.
        /// </summary>
        internal static string Fenvolin_Forms_OfficeSkinThemes_Office2007Green {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(89938), resourceCulture);
            }
        }
        
        internal static string Fenvolin_Forms_OfficeSkinThemes_Office2007GreenTheme {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(90032), resourceCulture);
            }
        }
        
        /// <summary>
        /// The Pink pair reads 90136 and 90228. Adding a colour means adding two properties, each
        /// with its own unused integer.
        /// </summary>
        internal static string Fenvolin_Forms_OfficeSkinThemes_Office2007Pink {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(90136), resourceCulture);
            }
        }
        
        internal static string Fenvolin_Forms_OfficeSkinThemes_Office2007PinkTheme {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(90228), resourceCulture);
            }
        }
        
        /// <summary>
        /// The Silver pair closes the 2007 group with 90330 and 90426.
        /// </summary>
        internal static string Fenvolin_Forms_OfficeSkinThemes_Office2007Silver {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(90330), resourceCulture);
            }
        }
        
        internal static string Fenvolin_Forms_OfficeSkinThemes_Office2007SilverTheme {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(90426), resourceCulture);
            }
        }
        
        /// <summary>
        /// The 2016 group holds three pairs, Black, Colorful and Dark, with keys from 90532 through
        /// 91032. Each pair again uses the Theme suffix for its longer text.
        /// </summary>
        internal static string Fenvolin_Forms_OfficeSkinThemes_Office2016Black {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(90532), resourceCulture);
            }
        }
        
        internal static string Fenvolin_Forms_OfficeSkinThemes_Office2016BlackTheme {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(90626), resourceCulture);
            }
        }
        
        /// <summary>
        /// The Colorful pair reads 90730 and 90830, following the same short name plus Theme layout
        /// as the rest of the 2016 group.
        /// </summary>
        internal static string Fenvolin_Forms_OfficeSkinThemes_Office2016Colorful {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(90730), resourceCulture);
            }
        }
        
        internal static string Fenvolin_Forms_OfficeSkinThemes_Office2016ColorfulTheme {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(90830), resourceCulture);
            }
        }
        
        /// <summary>
        /// The Dark pair reads 90940 and 91032, the last of the 2016 group.
        /// </summary>
        internal static string Fenvolin_Forms_OfficeSkinThemes_Office2016Dark {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(90940), resourceCulture);
            }
        }
        
        internal static string Fenvolin_Forms_OfficeSkinThemes_Office2016DarkTheme {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(91032), resourceCulture);
            }
        }
        
        /// <summary>
        /// The 2019 group switches to a Description suffix for the longer text. Office2019Black
        /// pairs with Office2019BlackDescription, read from 91134 and 91228.
        /// </summary>
        internal static string Fenvolin_Forms_OfficeSkinThemes_Office2019Black {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(91134), resourceCulture);
            }
        }
        
        internal static string Fenvolin_Forms_OfficeSkinThemes_Office2019BlackDescription {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(91228), resourceCulture);
            }
        }
        
        /// <summary>
        /// The Dark pair reads 91344 and 91436. Only the suffix differs from the older groups; the
        /// lookup is the same.
        /// </summary>
        internal static string Fenvolin_Forms_OfficeSkinThemes_Office2019Dark {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(91344), resourceCulture);
            }
        }
        
        internal static string Fenvolin_Forms_OfficeSkinThemes_Office2019DarkDescription {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(91436), resourceCulture);
            }
        }
        
        /// <summary>
        /// The Gray pair reads 91550 and 91642.
        /// </summary>
        internal static string Fenvolin_Forms_OfficeSkinThemes_Office2019Gray {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(91550), resourceCulture);
            }
        }
        
        internal static string Fenvolin_Forms_OfficeSkinThemes_Office2019GrayDescription {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(91642), resourceCulture);
            }
        }
        
        /// <summary>
        /// The Light pair ends the theme texts with 91756 and 91850.
        /// </summary>
        internal static string Fenvolin_Forms_OfficeSkinThemes_Office2019Light {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(91756), resourceCulture);
            }
        }
        
        internal static string Fenvolin_Forms_OfficeSkinThemes_Office2019LightDescription {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(91850), resourceCulture);
            }
        }
        
        /// <summary>
        /// Four pivot settings texts cover two independent choices: row versus column, and grand
        /// totals versus ordinary totals. For example, the column grand totals label comes from
        /// 47604 and the row totals label from 47148. Each of the four combinations has its own
        /// entry.
        /// </summary>
        internal static string Fenvolin_Forms_PivotGridControlSettings_ShowColumnGrandTotals {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(47604), resourceCulture);
            }
        }
        
        /// <summary>
        /// The column totals text (47446) is separate from the column grand totals text. Both
        /// options can appear side by side with distinct labels.
        /// </summary>
        internal static string Fenvolin_Forms_PivotGridControlSettings_ShowColumnTotals {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(47446), resourceCulture);
            }
        }
        
        /// <summary>
        /// This is the row counterpart of ShowColumnGrandTotals, read from 47294.
        /// </summary>
        internal static string Fenvolin_Forms_PivotGridControlSettings_ShowRowGrandTotals {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(47294), resourceCulture);
            }
        }
        
        internal static string Fenvolin_Forms_PivotGridControlSettings_ShowRowTotals {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(47148), resourceCulture);
            }
        }
        
        /// <summary>
        /// This supplies the text for an assembly that is not recognised as a plug-in. The getter
        /// does not inspect any assembly itself.
        /// </summary>
        internal static string Fenvolin_Forms_PlugInAdapter_AssemblyIsNotPlugIn {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(33990), resourceCulture);
            }
        }
        
        /// <summary>
        /// The opening-form message reads key integer 34126. Like all progress-style texts, it is
        /// resolved afresh each time it is shown.
        /// </summary>
        internal static string Fenvolin_Forms_PlugInAdapter_OpeningForm {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(34126), resourceCulture);
            }
        }
        
        internal static string Fenvolin_Forms_PlugInForm_AttachedForms {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(68684), resourceCulture);
            }
        }
        
        /// <summary>
        /// This is a long descriptive identifier whose text comes from 69160. Renaming the property
        /// would not change the entry it reads.
        /// </summary>
        internal static string Fenvolin_Forms_PlugInForm_AttachedPluginFormFormNotFoundInFormRepository {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(69160), resourceCulture);
            }
        }
        
        internal static string Fenvolin_Forms_PlugInForm_ThisFormDoesNotExist {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(68896), resourceCulture);
            }
        }
        
        /// <summary>
        /// This getter takes no parameters, so any name that should follow the returned text has to
        /// be appended or formatted by the caller.
        /// </summary>
        internal static string Fenvolin_Forms_PlugInFormList_ThereAreNoRightConstructorFor {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(34824), resourceCulture);
            }
        }
        
        internal static string Fenvolin_Forms_PlugInIDIsNotDefined {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(56650), resourceCulture);
            }
        }
        
        /// <summary>
        /// This is a general plug-in error heading, read from 31606. It is distinct from the more
        /// specific plug-in messages above.
        /// </summary>
        internal static string Fenvolin_Forms_PlugInsErrors {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(31606), resourceCulture);
            }
        }
        
        /// <summary>
        /// The access-denied text comes from 56556. The getter performs no permission check of its
        /// own.
        /// </summary>
        internal static string Fenvolin_Forms_PlugInStatusSection_AccessDenied {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(56556), resourceCulture);
            }
        }
        
        /// <summary>
        /// This reads key integer 73788 and is used as it stands.
        /// </summary>
        internal static string Fenvolin_Forms_PrismEmulation {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(73788), resourceCulture);
            }
        }
        
        /// <summary>
        /// The progress texts start here. The cancelling message (53944) is read independently of
        /// the two timeout messages that follow.
        /// </summary>
        internal static string Fenvolin_Forms_ProgressForm_CancellingOperation {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(53944), resourceCulture);
            }
        }
        
        /// <summary>
        /// The close-timeout (54368) and open-timeout (54616) messages are separate entries, so
        /// each failure direction can be worded on its own.
        /// </summary>
        internal static string Fenvolin_Forms_ProgressInfo_CannotCloseProgressFormTimeout {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(54368), resourceCulture);
            }
        }
        
        /// <summary>
        /// This is the last entry in the class. Like every getter, it returns the lookup result
        /// directly and does no formatting or timeout handling itself.
        /// </summary>
        internal static string Fenvolin_Forms_ProgressInfo_CannotOpenProgressFormTimeout {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(54616), resourceCulture);
            }
        }
    }
}
