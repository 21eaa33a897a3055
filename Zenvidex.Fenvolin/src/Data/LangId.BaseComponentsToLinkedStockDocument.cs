/*
 * Holds fixed string keys that fetch translated captions, descriptions and error texts, grouped
 * into nested classes by business area. Every key is a C# const, so the compiler copies its
 * literal into each assembly that reads it. After a value changes, every dependent assembly must
 * be rebuilt, or it keeps asking for the old key. The groups never call one another and share no
 * state: each is an instantiable class with only constants and an empty constructor, marked
 * NoInlining (System.Runtime.CompilerServices) and hidden from COM by ComVisible(false)
 * (System.Runtime.InteropServices). Many values stray from the group-and-member pattern, so a
 * member's literal, not its name, decides which text is found.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Zenvidex.Fenvolin.Data
{
    /// <include file='..\..\Docs\Zenvidex.Fenvolin.Bo.xml' path='docs/members[@name="LangId"]/LangId/*'/>
    public partial class LangId
    {
        /// <include file='..\..\Docs\Zenvidex.Fenvolin.Bo.xml' path='docs/members[@name="LangId"]/BaseComponents/*'/>
        [ComVisible(false)]
        public class BaseComponents
        {
            /// <fortest id="Zenvidex.Fenvolin.Data.LangId.BaseComponents.ParametersDescription"/>
            public const string ParametersDescription = "Fenvolin_BaseComponents_ParametersDescription";

            /// <fortest id="Zenvidex.Fenvolin.Data.LangId.BaseComponents.MeasureNameDescription"/>
            public const string MeasureNameDescription = "Fenvolin_BaseComponents_MeasureNameDescription";

            /// <fortest id="Zenvidex.Fenvolin.Data.LangId.BaseComponents.MeasureNotationDescription"/>
            public const string MeasureNotationDescription = "Fenvolin_BaseComponents_MeasureNotationDescription";

            /// <fortest id="Zenvidex.Fenvolin.Data.LangId.BaseComponents.MeasureIdentifierDescription"/>
            public const string MeasureIdentifierDescription = "Fenvolin_BaseComponents_MeasureIdentifierDescription";

            /// <fortest id="Zenvidex.Fenvolin.Data.LangId.BaseComponents.QuantityDescription"/>
            public const string QuantityDescription = "Fenvolin_BaseComponents_QuantityDescription";

            /// <fortest id="Zenvidex.Fenvolin.Data.LangId.BaseComponents.CommentDescription"/>
            public const string CommentDescription = "Fenvolin_BaseComponents_CommentDescription";

            /// <fortest id="Zenvidex.Fenvolin.Data.LangId.BaseComponents.SortingOrderDescription"/>
            public const string SortingOrderDescription = "Fenvolin_BaseComponents_SortingOrderDescription";

            /// <fortest id="Zenvidex.Fenvolin.Data.LangId.BaseComponents.TreeLevelDescription"/>
            public const string TreeLevelDescription = "Fenvolin_BaseComponents_TreeLevelDescription";

            /// <fortest id="Zenvidex.Fenvolin.Data.LangId.BaseComponents.ParentObjectIdentifierDescription"/>
            public const string ParentObjectIdentifierDescription = "Fenvolin_BaseComponents_ParentObjectIdentifierDescription";

            /// <fortest id="Zenvidex.Fenvolin.Data.LangId.BaseComponents.LinkTypeNameDescription"/>
            public const string LinkTypeNameDescription = "Fenvolin_BaseComponents_LinkTypeNameDescription";

            /// <fortest id="Zenvidex.Fenvolin.Data.LangId.BaseComponents.LinkTypeIdentifierDescription"/>
            public const string LinkTypeIdentifierDescription = "Fenvolin_BaseComponents_LinkTypeIdentifierDescription";

            /// <fortest id="Zenvidex.Fenvolin.Data.LangId.BaseComponents.ImageIndexDescription"/>
            public const string ImageIndexDescription = "Fenvolin_BaseComponents_ImageIndexDescription";

            /// <fortest id="Zenvidex.Fenvolin.Data.LangId.BaseComponents.ObjectTypeNameDescription"/>
            public const string ObjectTypeNameDescription = "Fenvolin_BaseComponents_ObjectTypeNameDescription";

            /// <fortest id="Zenvidex.Fenvolin.Data.LangId.BaseComponents.ObjectTypeIdentifierDescription"/>
            public const string ObjectTypeIdentifierDescription = "Fenvolin_BaseComponents_ObjectTypeIdentifierDescription";

            /// <fortest id="Zenvidex.Fenvolin.Data.LangId.BaseComponents.LinkedObjectNameDescription"/>
            public const string LinkedObjectNameDescription = "Fenvolin_BaseComponents_LinkedObjectNameDescription";

            /// <fortest id="Zenvidex.Fenvolin.Data.LangId.BaseComponents.LinkedObjectNotationDescription"/>
            public const string LinkedObjectNotationDescription = "Fenvolin_BaseComponents_LinkedObjectNotationDescription";

            /// <fortest id="Zenvidex.Fenvolin.Data.LangId.BaseComponents.ObjectIdentifierDescription"/>
            public const string ObjectIdentifierDescription = "Fenvolin_BaseComponents_ObjectIdentifierDescription";

            /// <fortest id="Zenvidex.Fenvolin.Data.LangId.BaseComponents.NomeclatureIdentifierDescription"/>
            public const string NomeclatureIdentifierDescription = "Fenvolin_BaseComponents_NomeclatureIdentifierDescription";

            /// <fortest id="Zenvidex.Fenvolin.Data.LangId.BaseComponents.LinkIdentifierDescription"/>
            public const string LinkIdentifierDescription = "Fenvolin_BaseComponents_LinkIdentifierDescription";

            /// <summary>
            /// The empty public constructor lets code create a BaseComponents object, but C# gives
            /// no access to a const through an instance, so every key is read by type, as
            /// LangId.BaseComponents.QuantityDescription. NoInlining stops the JIT from folding
            /// this call into its caller, so the constructor always stays a separate frame. All
            /// values in this group are Fenvolin_BaseComponents_ plus the member name. That prefix
            /// keeps ImageIndexDescription and ObjectIdentifierDescription here apart from the
            /// same-named members of Files, whose values begin Fenvolin_Files_. The two pairs
            /// therefore resolve to different entries even though the names match.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public BaseComponents()
            {
            }
        }

        /// <include file='..\..\Docs\Zenvidex.Fenvolin.Bo.xml' path='docs/members[@name="LangId"]/Files/*'/>
        [ComVisible(false)]
        public class Files
        {
            /// <fortest id="Zenvidex.Fenvolin.Data.LangId.Files.LinkTypeComment"/>
            public const string LinkTypeComment = "Fenvolin_Files_LinkTypeComment";

            /// <fortest id="Zenvidex.Fenvolin.Data.LangId.Files.FileIsActiveDescription"/>
            public const string FileIsActiveDescription = "Fenvolin_Files_FileIsActiveDescription";

            /// <fortest id="Zenvidex.Fenvolin.Data.LangId.Files.FileDataDescription"/>
            public const string FileDataDescription = "Fenvolin_Files_FileDataDescription";

            /// <fortest id="Zenvidex.Fenvolin.Data.LangId.Files.FileAttributesDescription"/>
            public const string FileAttributesDescription = "Fenvolin_Files_FileAttributesDescription";

            /// <fortest id="Zenvidex.Fenvolin.Data.LangId.Files.FileSizeDescription"/>
            public const string FileSizeDescription = "Fenvolin_Files_FileSizeDescription";

            /// <fortest id="Zenvidex.Fenvolin.Data.LangId.Files.FileDateDescription"/>
            public const string FileDateDescription = "Fenvolin_Files_FileDateDescription";

            /// <fortest id="Zenvidex.Fenvolin.Data.LangId.Files.ImageIndexDescription"/>
            public const string ImageIndexDescription = "Fenvolin_Files_ImageIndexDescription";

            /// <fortest id="Zenvidex.Fenvolin.Data.LangId.Files.FileTypeNameDescription"/>
            public const string FileTypeNameDescription = "Fenvolin_Files_FileTypeNameDescription";

            /// <fortest id="Zenvidex.Fenvolin.Data.LangId.Files.ObjectIdentifierDescription"/>
            public const string ObjectIdentifierDescription = "Fenvolin_Files_ObjectIdentifierDescription";

            /// <fortest id="Zenvidex.Fenvolin.Data.LangId.Files.FileNameDescription"/>
            public const string FileNameDescription = "Fenvolin_Files_FileNameDescription";

            /// <fortest id="Zenvidex.Fenvolin.Data.LangId.Files.IDDescription"/>
            public const string IDDescription = "Fenvolin_Files_IDDescription";

            /// <fortest id="Zenvidex.Fenvolin.Data.LangId.Files.FileType"/>
            public const string FileType = "Fenvolin_Files_FileType";

            /// <fortest id="Zenvidex.Fenvolin.Data.LangId.Files.FileID"/>
            public const string FileID = "Fenvolin_Files_FileID";

            /// <fortest id="Zenvidex.Fenvolin.Data.LangId.Files.Size"/>
            public const string Size = "Fenvolin_Files_FileSize";

            /// <fortest id="Zenvidex.Fenvolin.Data.LangId.Files.Attributes"/>
            public const string Attributes = "Fenvolin_Files_Attributes";

            /// <fortest id="Zenvidex.Fenvolin.Data.LangId.Files.Active"/>
            public const string Active = "Fenvolin_Files_FileIsActive";

            /// <fortest id="Zenvidex.Fenvolin.Data.LangId.Files.LockerIdentifier"/>
            public const string LockerIdentifier = "Fenvolin_Files_LockerIdentifier";

            /// <fortest id="Zenvidex.Fenvolin.Data.LangId.Files.LockerIdentifierDescription"/>
            public const string LockerIdentifierDescription = "Fenvolin_LangId_LockerIdentifierDescription";

            /// <fortest id="Zenvidex.Fenvolin.Data.LangId.Files.LockerName"/>
            public const string LockerName = "Fenvolin_Files_Locker";

            /// <fortest id="Zenvidex.Fenvolin.Data.LangId.Files.LockerNameDescription"/>
            public const string LockerNameDescription = "Fenvolin_Files_LockerNameDescription";

            /// <fortest id="Zenvidex.Fenvolin.Data.LangId.Files.DateLocked"/>
            public const string DateLocked = "Fenvolin_LangId_Locked";

            /// <fortest id="Zenvidex.Fenvolin.Data.LangId.Files.DateLockedDescription"/>
            public const string DateLockedDescription = "Fenvolin_Files_LockedDescription";

            /// <fortest id="Zenvidex.Fenvolin.Data.LangId.Files.Actuality"/>
            public const string Actuality = "Fenvolin_Files_Actuality";

            /// <fortest id="Zenvidex.Fenvolin.Data.LangId.Files.ActualityDescription"/>
            public const string ActualityDescription = "Fenvolin_LangId_ActualityDescription";

            /// <fortest id="Zenvidex.Fenvolin.Data.LangId.Files.File"/>
            public const string File = "Fenvolin_Files_File";

            /// <fortest id="Zenvidex.Fenvolin.Data.LangId.Files.FileCollection"/>
            public const string FileCollection = "Fenvolin_Files_Files";

            /// <fortest id="Zenvidex.Fenvolin.Data.LangId.Files.FilesWereNotLocked"/>
            public const string FilesWereNotLocked = "Fenvolin_Files_FilesWereNotLocked";

            /// <fortest id="Zenvidex.Fenvolin.Data.LangId.Files.FilesLockedByAnotherEmployee"/>
            public const string FilesLockedByAnotherEmployee = "Fenvolin_Files_FilesLockedByAnotherEmployee";

            /// <fortest id="Zenvidex.Fenvolin.Data.LangId.Files.LinkedFiles"/>
            public const string LinkedFiles = "Fenvolin_Files_LinkedFiles";

            /// <fortest id="Zenvidex.Fenvolin.Data.LangId.Files.MD5Sum"/>
            public const string MD5Sum = "Fenvolin_ProgramFiles_Checksum";

            /// <fortest id="Zenvidex.Fenvolin.Data.LangId.Files.Storage"/>
            public const string Storage = "Fenvolin_Files_Storage";

            /// <fortest id="Zenvidex.Fenvolin.Data.LangId.Files.StorageDescription"/>
            public const string StorageDescription = "Fenvolin_Files_StorageDescription";

            /// <fortest id="Zenvidex.Fenvolin.Data.LangId.Files.FilePath"/>
            public const string FilePath = "Fenvolin_Files_FilePath";
            
            /// <fortest id="Zenvidex.Fenvolin.Data.LangId.Files.FilePathDescription"/>
            public const string FilePathDescription = "Fenvolin_Files_FilePathDescription";

            /// <fortest id="Zenvidex.Fenvolin.Data.LangId.Files.CannotLoadFile"/>
            public const string CannotLoadFile = "Fenvolin_LangId_CannotLoadFile";

            /// <summary>
            /// The constructor only allows an empty instance, and the keys are read by type name.
            /// In this group the literal often differs from the member name. Size reads
            /// Fenvolin_Files_FileSize, Active reads Fenvolin_Files_FileIsActive, LockerName reads
            /// Fenvolin_Files_Locker and FileCollection reads Fenvolin_Files_Files.
            /// LockerIdentifierDescription, DateLocked, ActualityDescription and CannotLoadFile use
            /// the Fenvolin_LangId_ prefix instead. MD5Sum reads a ProgramFiles-prefixed checksum
            /// key that no member of ProgramFiles repeats. To find a member's text, search for its
            /// literal, not its name. Renaming a member leaves its key unchanged, while editing a
            /// literal changes the text for every reader of that member.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public Files()
            {
            }
        }

        /// <include file='..\..\Docs\Zenvidex.Fenvolin.Bo.xml' path='docs/members[@name="LangId"]/Archive/*'/>
        [ComVisible(false)]
        public class Archive
        {
            /// <fortest id="Zenvidex.Fenvolin.Data.LangId.Archive.ThisVersionDoesNotAllowToAddFilesMoreThan100Mb" />
            public const string ThisVersionDoesNotAllowToAddFilesMoreThan100Mb = "Fenvolin_Arhcive_ThisVersionDoesNotAllowToAddFilesMoreThan100Mb";

            /// <summary>
            /// The constructor is empty and the single key is read as
            /// LangId.Archive.ThisVersionDoesNotAllowToAddFilesMoreThan100Mb. The size named in the
            /// member is not checked anywhere in this class: the class supplies only the key of the
            /// message text, and whatever compares file sizes lives with the caller. Because the
            /// value is a const, it can appear in a switch case label or an attribute argument,
            /// which a static readonly field could not. Changing the literal moves every caller to
            /// a different entry only after those callers are recompiled.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public Archive()
            {
            }
        }

        /// <include file='..\..\Docs\Zenvidex.Fenvolin.Bo.xml' path='docs/members[@name="LangId"]/FieldPropertyDefCollection/*'/>
        [ComVisible(false)]
        public class FieldPropertyDefCollection
        {
            /// <fortest id="Zenvidex.Fenvolin.Data.LangId.FieldPropertyDefCollection.FieldNotFound"/>
            public const string FieldNotFound = "Fenvolin_FieldPropertyDefCollection_FieldNotFound";

            /// <summary>
            /// The empty constructor exists only so the type can be created; the key is read
            /// through the type name. FieldNotFound is the group's only key, and its value follows
            /// the Fenvolin_FieldPropertyDefCollection_ plus member pattern. The similar texts
            /// elsewhere are separate entries with their own keys, so each can be translated on its
            /// own without touching this one: OrderByCollection.FieldNotFoundInFieldCollection and
            /// QueryFieldCollection.QueryFieldNotFound.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public FieldPropertyDefCollection()
            {
            }
        }

        /// <include file='..\..\Docs\Zenvidex.Fenvolin.Bo.xml' path='docs/members[@name="LangId"]/GroupByCollection/*'/>
        [ComVisible(false)]
        public class GroupByCollection
        {
            /// <fortest id="Zenvidex.Fenvolin.Data.LangId.GroupByCollection.AsteriskIsInvalidInGroupBy"/>
            public const string AsteriskIsInvalidInGroupBy = "Fenvolin_GroupByCollection_AsteriskIsInvalidInGroupBy";

            /// <fortest id="Zenvidex.Fenvolin.Data.LangId.GroupByCollection.FieldSourceMustBelongToSameQuery"/>
            public const string FieldSourceMustBelongToSameQuery = "Fenvolin_GroupByCollection_FieldSourceMustBelongToSameQuery";

            /// <summary>
            /// The empty constructor, kept out of line by NoInlining, is the group's only member
            /// besides its two constants. Both keys name rules on grouping: a star is rejected as a
            /// grouping item, and each field source must belong to the same query. The values
            /// follow the Fenvolin_GroupByCollection_ plus member pattern exactly. Because the keys
            /// are const, code can compare against them in switch case labels. Any change to a
            /// literal reaches other assemblies only when they are rebuilt, since the compiler
            /// copies the literal into them.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public GroupByCollection()
            {
            }
        }

        /// <include file='..\..\Docs\Zenvidex.Fenvolin.Bo.xml' path='docs/members[@name="LangId"]/JoinCollection/*'/>
        [ComVisible(false)]
        public class JoinCollection
        {
            /// <fortest id="Zenvidex.Fenvolin.Data.LangId.JoinCollection.JoinAlreadyExistsInCollection"/>
            public const string JoinAlreadyExistsInCollection = "Fenvolin_JoinCollection_JoinAlreadyExistsInCollection";

            /// <fortest id="Zenvidex.Fenvolin.Data.LangId.JoinCollection.AnotherJoinContainsTableOfJoinBeingAdded"/>
            public const string AnotherJoinContainsTableOfJoinBeingAdded = "Fenvolin_JoinCollection_AnotherJoinContainsTableOfJoinBeingAdded";

            /// <fortest id="Zenvidex.Fenvolin.Data.LangId.JoinCollection.JoinBelongsToDifferentQuery"/>
            public const string JoinBelongsToDifferentQuery = "Fenvolin_JoinCollection_JoinBelongsToDifferentQuery";

            /// <summary>
            /// The constructor creates an empty object, and the three keys are reached as
            /// LangId.JoinCollection.Name. They name three separate refusals when a join is added:
            /// the same join is already in the collection, another join already contains the new
            /// join's table, or the join belongs to a different query. Each has its own
            /// Fenvolin_JoinCollection_ key, so the three messages can be worded independently. The
            /// literals match the member names, so a search by either finds the same entry.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public JoinCollection()
            {
            }
        }

        /// <include file='..\..\Docs\Zenvidex.Fenvolin.Bo.xml' path='docs/members[@name="LangId"]/OrderByCollection/*'/>
        [ComVisible(false)]
        public class OrderByCollection
        {
            /// <fortest id="Zenvidex.Fenvolin.Data.LangId.OrderByCollection.ThereIsNoColumnWithTheSpecifiedIndex"/>
            public const string ThereIsNoColumnWithTheSpecifiedIndex = "Fenvolin_OrderByCollection_ThereIsNoColumnWithTheSpecifiedIndex";

            /// <fortest id="Zenvidex.Fenvolin.Data.LangId.OrderByCollection.exprMustNotBeNull"/>
            public const string exprMustNotBeNull = "Fenvolin_OrderByCollection_exprMustNotBeNull";

            /// <fortest id="Zenvidex.Fenvolin.Data.LangId.OrderByCollection.columnIsInvalidItWasNotFoundInTheOwnersColumnCollection"/>
            public const string columnIsInvalidItWasNotFoundInTheOwnersColumnCollection = "Fenvolin_OrderByCollection_columnIsInvalidItWasNotFoundInTheOwnersColumnCollection";

            /// <fortest id="Zenvidex.Fenvolin.Data.LangId.OrderByCollection.QueryColumnCanBeUsedIfQueryIsTheOnlyQueryInTheRootUnion"/>
            public const string QueryColumnCanBeUsedIfQueryIsTheOnlyQueryInTheRootUnion = "Fenvolin_OrderByCollection_columnIsInvalidAQueryColumnCanBeUsedIfQueryIsTheOnlyQueryInTheRootUnion";

            /// <fortest id="Zenvidex.Fenvolin.Data.LangId.OrderByCollection.columnMustNotBeNull"/>
            public const string columnMustNotBeNull = "Fenvolin_OrderByCollection_columnMustNotBeNull";

            /// <fortest id="Zenvidex.Fenvolin.Data.LangId.OrderByCollection.FieldNotFoundInFieldCollection"/>
            public const string FieldNotFoundInFieldCollection = "Fenvolin_OrderByCollection_FieldNotFoundInFieldCollection";

            /// <summary>
            /// As elsewhere, the constructor is empty and kept out of line. Three members here
            /// start with a lower-case letter, exprMustNotBeNull,
            /// columnIsInvalidItWasNotFoundInTheOwnersColumnCollection and columnMustNotBeNull, and
            /// their literals keep that casing.
            /// QueryColumnCanBeUsedIfQueryIsTheOnlyQueryInTheRootUnion is shorter than its value,
            /// which reads columnIsInvalidAQueryColumnCanBeUsedIfQueryIsTheOnlyQueryInTheRootUnion
            /// after the group prefix. A search for the member name inside translation data
            /// therefore will not find that entry; search for the full literal.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public OrderByCollection()
            {
            }
        }

        /// <include file='..\..\Docs\Zenvidex.Fenvolin.Bo.xml' path='docs/members[@name="LangId"]/QueryFieldCollection/*'/>
        [ComVisible(false)]
        public class QueryFieldCollection
        {
            /// <fortest id="Zenvidex.Fenvolin.Data.LangId.QueryFieldCollection.FieldCollectionEmpty"/>
            public const string FieldCollectionEmpty = "Fenvolin_QueryFieldCollection_FieldCollectionEmpty";

            /// <fortest id="Zenvidex.Fenvolin.Data.LangId.QueryFieldCollection.CannotGenerateValidAlias"/>
            public const string CannotGenerateValidAlias = "Fenvolin_QueryFieldCollection_CannotGenerateValidAlias";

            /// <fortest id="Zenvidex.Fenvolin.Data.LangId.QueryFieldCollection.QueryFieldNotFound"/>
            public const string QueryFieldNotFound = "Fenvolin_QueryFieldCollection_QueryFieldNotFound";

            /// <fortest id="Zenvidex.Fenvolin.Data.LangId.QueryFieldCollection.CannotGenerateAValidAliasForQueryField"/>
            public const string CannotGenerateAValidAliasForQueryField = "Fenvolin_QueryFieldCollection_CannotGenerateAValidAliasForQueryField";

            /// <fortest id="Zenvidex.Fenvolin.Data.LangId.QueryFieldCollection.InvalidCharactersWereDetectedInTheQueryFieldAlias"/>
            public const string InvalidCharactersWereDetectedInTheQueryFieldAlias = "Fenvolin_QueryFieldCollection_InvalidCharactersWereDetectedInTheQueryFieldAlias";

            /// <summary>
            /// The constructor is empty; the five keys are read through
            /// LangId.QueryFieldCollection. CannotGenerateValidAlias and
            /// CannotGenerateAValidAliasForQueryField have different literals, so they point at two
            /// independent entries even though the names are close, and changing one leaves the
            /// other alone. The other keys cover an empty field collection, a field that is not
            /// found and invalid characters in a field alias. All values follow the
            /// Fenvolin_QueryFieldCollection_ plus member pattern.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public QueryFieldCollection()
            {
            }
        }

        /// <include file='..\..\Docs\Zenvidex.Fenvolin.Bo.xml' path='docs/members[@name="LangId"]/SourceCollection/*'/>
        [ComVisible(false)]
        public class SourceCollection
        {
            /// <fortest id="Zenvidex.Fenvolin.Data.LangId.SourceCollection.TheSourceTypeMustBeASubclassOfTableBase"/>
            public const string TheSourceTypeMustBeASubclassOfTableBase = "Fenvolin_SourceCollection_TheSourceTypeMustBeASubclassOfTableBase";

            /// <fortest id="Zenvidex.Fenvolin.Data.LangId.SourceCollection.TypeNotFound"/>
            public const string TypeNotFound = "Fenvolin_SourceCollection_TypeNotFound";

            /// <summary>
            /// The MethodImpl attribute is separated from the constructor by a blank line, but C#
            /// binds an attribute to the next declaration whatever whitespace lies between, so the
            /// constructor is still NoInlining. The two keys cover a source type that is not
            /// derived from TableBase and a type that cannot be found. Both follow the
            /// Fenvolin_SourceCollection_ plus member pattern. TypeNotFound is distinct from
            /// ExpressionHelper.TypeNotSupported, which has its own key and text.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]

            public SourceCollection()
            {
            }
        }
        /// <include file='..\..\Docs\Zenvidex.Fenvolin.Bo.xml' path='docs/members[@name="LangId"]/SubQueryCollection/*'/>
        [ComVisible(false)]
        public class SubQueryCollection
        {
            /// <fortest id="Zenvidex.Fenvolin.Data.LangId.SubQueryCollection.QueryAlreadyExistsInSubqueryCollection"/>
            public const string QueryAlreadyExistsInSubqueryCollection = "Fenvolin_SubQueryCollection_QueryAlreadyExistsInSubqueryCollection";

            /// <fortest id="Zenvidex.Fenvolin.Data.LangId.SubQueryCollection.ParentQueryMustBeQueryOfSubQueryCollection"/>
            public const string ParentQueryMustBeQueryOfSubQueryCollection = "Fenvolin_SubQueryCollection_ParentQueryMustBeQueryOfSubQueryCollection";

            /// <summary>
            /// The constructor is empty. The next group follows the closing brace with no blank
            /// line, which changes nothing for the compiler. The two keys name refusals on
            /// subqueries: the same query already sits in the collection, or the parent query is
            /// not the query that owns the collection. Both literals follow the
            /// Fenvolin_SubQueryCollection_ plus member pattern, so member name and key agree.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public SubQueryCollection()
            {
            }
        }
        /// <include file='..\..\Docs\Zenvidex.Fenvolin.Bo.xml' path='docs/members[@name="LangId"]/ExpressionHelper/*'/>
        [ComVisible(false)]
        public class ExpressionHelper
        {
            /// <fortest id="Zenvidex.Fenvolin.Data.LangId.ExpressionHelper.TypeNotSupported"/>
            public const string TypeNotSupported = "Fenvolin_ExpressionHelper_TypeNotSupported";
            /// <summary>
            /// Although the attribute comes right after the constant and a blank line follows it,
            /// it applies to the constructor below, not to TypeNotSupported, because attributes
            /// attach to the next declaration. A const field cannot carry MethodImpl in any case.
            /// The group has a single key, Fenvolin_ExpressionHelper_TypeNotSupported. Whatever
            /// decides which types are unsupported lives outside this class; only the message key
            /// is kept here.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]

            public ExpressionHelper()
            {
            }
        }

        /// <include file='..\..\Docs\Zenvidex.Fenvolin.Bo.xml' path='docs/members[@name="LangId"]/ForXmlClause/*'/>
        [ComVisible(false)]
        public class ForXmlClause
        {
            /// <fortest id="Zenvidex.Fenvolin.Data.LangId.ForXmlClause.ASingleQuoteCharacterIsNotAllowedInAnyStringPropertyOfForXmlClause"/>
            public const string ASingleQuoteCharacterIsNotAllowedInAnyStringPropertyOfForXmlClause = "Fenvolin_ForXmlClause_ASingleQuoteCharacterIsNotAllowedInAnyStringPropertyOfForXmlClause";

            /// <fortest id="Zenvidex.Fenvolin.Data.LangId.ForXmlClause.PropertyIsInvalidForTheCurrentValueOfInlineSchemaProperty"/>
            public const string PropertyIsInvalidForTheCurrentValueOfInlineSchemaProperty = "Fenvolin_ForXmlClause_UnableToSetTargetNameSpaceUriPropertyBecauseThisPropertyIsInvalidForTheCurrentValueOfInlineSchemaProperty";

            /// <fortest id="Zenvidex.Fenvolin.Data.LangId.ForXmlClause.FORXMLDirectiveXMLDATAIsNotAllowedWithROOTDirectiveOrRowTagNameSpecified"/>
            public const string FORXMLDirectiveXMLDATAIsNotAllowedWithROOTDirectiveOrRowTagNameSpecified = "Fenvolin_ForXmlClause_SettingRootNamePropertyIsNotAllowedWhenInlineSchemaPropertyEqualsForXmlInlineSchemaXdrBecauseFORXMLDirectiveXMLDATAIsNotAllowedWithROOTDirectiveOrRowTagNameSpecified";

            /// <fortest id="Zenvidex.Fenvolin.Data.LangId.ForXmlClause.XsdInlineSchemaGenerationIsNotSupportedForEXPLICITModeOfFORXMLClause"/>
            public const string XsdInlineSchemaGenerationIsNotSupportedForEXPLICITModeOfFORXMLClause = "Fenvolin_ForXmlClause_XsdInlineSchemaGenerationIsNotSupportedForEXPLICITModeOfFORXMLClause";

            /// <fortest id="Zenvidex.Fenvolin.Data.LangId.ForXmlClause.PropertyOfForXmlClauseIsInvalidInCurrentMode"/>
            public const string PropertyOfForXmlClauseIsInvalidInCurrentMode = "Fenvolin_ForXmlClause_AnAttemptWasMadeToAccessAPropertyOfForXmlClauseThatIsInvalidInCurrentMode";

            /// <fortest id="Zenvidex.Fenvolin.Data.LangId.ForXmlClause.ForXmlModeIsNotSupported"/>
            public const string ForXmlModeIsNotSupported = "Fenvolin_ForXmlClause_ForXmlModeIsNotSupported";

            /// <fortest id="Zenvidex.Fenvolin.Data.LangId.ForXmlClause.ForXmlInlineSchemaNotSupported"/>
            public const string ForXmlInlineSchemaNotSupported = "Fenvolin_ForXmlClause_ForXmlInlineSchemaNotSupported";
            /// <fortest id="Zenvidex.Fenvolin.Data.LangId.ForXmlClause.ForXmlColumnReturnTypeNotSupported"/>
            public const string ForXmlColumnReturnTypeNotSupported = "Fenvolin_ForXmlClause_ForXmlColumnReturnTypeNotSupported";
            /// <summary>
            /// The constructor is empty. Several members here are short forms of longer literals.
            /// PropertyIsInvalidForTheCurrentValueOfInlineSchemaProperty reads a key beginning
            /// UnableToSetTargetNameSpaceUriProperty.
            /// FORXMLDirectiveXMLDATAIsNotAllowedWithROOTDirectiveOrRowTagNameSpecified reads one
            /// beginning SettingRootNamePropertyIsNotAllowed.
            /// PropertyOfForXmlClauseIsInvalidInCurrentMode reads one beginning
            /// AnAttemptWasMadeToAccessAProperty. So the entry holding each text is found only by
            /// the literal. The remaining five keys match their names after the
            /// Fenvolin_ForXmlClause_ prefix.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public ForXmlClause()
            {
            }
        }

        /// <include file='..\..\Docs\Zenvidex.Fenvolin.Bo.xml' path='docs/members[@name="LangId"]/QueryParameters/*'/>
        [ComVisible(false)]
        public class QueryParameters
        {
            /// <fortest id="Zenvidex.Fenvolin.Data.LangId.QueryParameters.QueryID"/>
            public const string QueryID = "Fenvolin_QueryParameters_QueryID";

            /// <fortest id="Zenvidex.Fenvolin.Data.LangId.QueryParameters.Type"/>
            public const string Type = "Fenvolin_QueryParameters_Type";

            /// <fortest id="Zenvidex.Fenvolin.Data.LangId.QueryParameters.Name"/>
            public const string Name = "Fenvolin_QueryParameters_Name";

            /// <fortest id="Zenvidex.Fenvolin.Data.LangId.QueryParameters.IntValue"/>
            public const string IntValue = "Fenvolin_QueryParameters_IntValue";

            /// <fortest id="Zenvidex.Fenvolin.Data.LangId.QueryParameters.FloatValue"/>
            public const string FloatValue = "Fenvolin_QueryParameters_FloatValue";

            /// <fortest id="Zenvidex.Fenvolin.Data.LangId.QueryParameters.DateTimeValue"/>
            public const string DateTimeValue = "Fenvolin_QueryParameters_DateTimeValue";

            /// <fortest id="Zenvidex.Fenvolin.Data.LangId.QueryParameters.StringValue"/>
            public const string StringValue = "Fenvolin_QueryParameters_StringValue";

            /// <fortest id="Zenvidex.Fenvolin.Data.LangId.QueryParameters.BoolValue"/>
            public const string BoolValue = "Fenvolin_QueryParameters_BoolValue";

            /// <summary>
            /// The constructor is empty. The eight keys label a parameter's query identifier, type
            /// and name, plus one value slot per kind: integer, floating, date-time, string and
            /// boolean. Inside this class the simple name Type binds to the const string rather
            /// than System.Type, and Name to the const as well. Any code added here that needs the
            /// framework type must therefore write System.Type. All literals follow
            /// Fenvolin_QueryParameters_ plus the member name.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public QueryParameters()
            {
            }
        }

        /// <include file='..\..\Docs\Zenvidex.Fenvolin.Bo.xml' path='docs/members[@name="LangId"]/GeneralExpressionConverter/*'/>
        [ComVisible(false)]
        public class GeneralExpressionConverter
        {
            /// <fortest id="Zenvidex.Fenvolin.Data.LangId.GeneralExpressionConverter.SubqueriesNotSupportedInBizObjectListFilter"/>
            public const string SubqueriesNotSupportedInBizObjectListFilter = "Fenvolin_GeneralExpressionConverter_SubqueriesNotSupportedInBizObjectListFilter";

            /// <fortest id="Zenvidex.Fenvolin.Data.LangId.GeneralExpressionConverter.ParametersNotSupportedInBizObjectListFilter"/>
            public const string ParametersNotSupportedInBizObjectListFilter = "Fenvolin_GeneralExpressionConverter_ParametersNotSupportedInBizObjectListFilter";

            /// <summary>
            /// The constructor is empty and kept out of line. The two keys name texts for a list
            /// filter that contains a subquery or a parameter, both of which the filter conversion
            /// refuses. Each has its own Fenvolin_GeneralExpressionConverter_ key, so the two
            /// messages are translated separately. This class holds only the texts' keys; the check
            /// that rejects subqueries or parameters is made by the code that reads these keys.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public GeneralExpressionConverter()
            {
            }
        }

        /// <include file='..\..\Docs\Zenvidex.Fenvolin.Bo.xml' path='docs/members[@name="LangId"]/QueryData/*'/>
        [ComVisible(false)]
        public class QueryData
        {
            /// <fortest id="Zenvidex.Fenvolin.Data.LangId.QueryData.InvalidParameterType"/>
            public const string InvalidParameterType = "Fenvolin_QueryData_InvalidParameterType";

            /// <fortest id="Zenvidex.Fenvolin.Data.LangId.QueryData.QueryFieldTypeNotSupported"/>
            public const string QueryFieldTypeNotSupported = "Fenvolin_QueryData_QueryFieldTypeNotSupported";

            /// <summary>
            /// The constructor creates an empty object; the keys are read by type name.
            /// InvalidParameterType and QueryFieldTypeNotSupported are separate entries under the
            /// Fenvolin_QueryData_ prefix. They differ from QueryParameters.Type, which is a
            /// caption key rather than an error text, and from ExpressionHelper.TypeNotSupported,
            /// which has another prefix. Choosing the right group decides which translated sentence
            /// the reader gets.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public QueryData()
            {
            }
        }

        /// <include file='..\..\Docs\Zenvidex.Fenvolin.Bo.xml' path='docs/members[@name="LangId"]/FileVerbs/*'/>
        [ComVisible(false)]
        public class FileVerbs
        {
            /// <fortest id="Zenvidex.Fenvolin.Data.LangId.FileVerbs.Open"/>
            public const string Open = "Fenvolin_FileExtension_VerbOpen";

            /// <fortest id="Zenvidex.Fenvolin.Data.LangId.FileVerbs.Print"/>
            public const string Print = "Fenvolin_FileExtension_VerbPrint";

            /// <fortest id="Zenvidex.Fenvolin.Data.LangId.FileVerbs.PrintTo"/>
            public const string PrintTo = "Fenvolin_FileExtension_VerbPrintTo";

            /// <fortest id="Zenvidex.Fenvolin.Data.LangId.FileVerbs.Edit"/>
            public const string Edit = "Fenvolin_FileExtension_VerbEdit";

            /// <summary>
            /// The constructor is empty. The group is named FileVerbs, but every literal uses the
            /// prefix Fenvolin_FileExtension_Verb followed by the verb, for example
            /// Fenvolin_FileExtension_VerbPrintTo for PrintTo. A search for FileVerbs in
            /// translation data finds nothing; search for the literal. Open, Print, PrintTo and
            /// Edit are four separate entries, so each verb caption can be worded on its own.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public FileVerbs()
            {
            }
        }

        /// <include file='..\..\Docs\Zenvidex.Fenvolin.Bo.xml' path='docs/members[@name="LangId"]/ProgramFiles/*'/>
        [ComVisible(false)]
        public class ProgramFiles
        {
            /// <fortest id="Zenvidex.Fenvolin.Data.LangId.ProgramFiles.FileCaption"/>
            public const string FileCaption = "Fenvolin_LangId_ProgramFile";

            /// <fortest id="Zenvidex.Fenvolin.Data.LangId.ProgramFiles.FilesCaption"/>
            public const string FilesCaption = "Fenvolin_LangId_ProgramFiles";

            /// <fortest id="Zenvidex.Fenvolin.Data.LangId.ProgramFiles.FileIdentifierDescription"/>
            public const string FileIdentifierDescription = "Fenvolin_ProgramFiles_ProgramFileIdentifier";

            /// <fortest id="Zenvidex.Fenvolin.Data.LangId.ProgramFiles.FileIFolderCaption"/>
            public const string FileIFolderCaption = "Fenvolin_LangId_ProgramFileIFolder";

            /// <fortest id="Zenvidex.Fenvolin.Data.LangId.ProgramFiles.FileName"/>
            public const string FileName = "Fenvolin_ProgramFiles_FileName";

            /// <fortest id="Zenvidex.Fenvolin.Data.LangId.ProgramFiles.FileDescription"/>
            public const string FileDescription = "Fenvolin_ProgramFiles_Description";

            /// <fortest id="Zenvidex.Fenvolin.Data.LangId.ProgramFiles.DataVersion"/>
            public const string DataVersion = "Fenvolin_ProgramFiles_Version";

            /// <fortest id="Zenvidex.Fenvolin.Data.LangId.ProgramFiles.FileData"/>
            public const string FileData = "Fenvolin_ProgramFiles_Data";

            /// <fortest id="Zenvidex.Fenvolin.Data.LangId.ProgramFiles.FileIsSystem"/>
            public const string FileIsSystem = "Fenvolin_ProgramFiles_IsSystem";

            /// <summary>
            /// The constructor is empty. The keys here use two prefixes. FileCaption, FilesCaption
            /// and FileIFolderCaption read Fenvolin_LangId_ entries, while the others read
            /// Fenvolin_ProgramFiles_ entries whose last part is shorter than the member name.
            /// FileIdentifierDescription ends in ProgramFileIdentifier, DataVersion in Version,
            /// FileData in Data, FileDescription in Description and FileIsSystem in IsSystem.
            /// Files.MD5Sum reads a key with this same ProgramFiles prefix although it belongs to
            /// Files.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public ProgramFiles()
            {
            }
        }

        /// <include file='..\..\Docs\Zenvidex.Fenvolin.Bo.xml' path='docs/members[@name="LangId"]/LinkedComponentCollections/*'/>
        [ComVisible(false)]
        public class LinkedComponentCollections
        {
            /// <fortest id="Zenvidex.Fenvolin.Data.LangId.LinkedComponentCollections.LinkedComponentCollectionCaption"/>
            public const string LinkedComponentCollectionCaption = "Fenvolin_LinkedComponentCollection";

            /// <fortest id="Zenvidex.Fenvolin.Data.LangId.LinkedComponentCollections.LinkedComponentCollectionsCaption"/>
            public const string LinkedComponentCollectionsCaption = "Fenvolin_LinkedComponentCollections_LinkedCollections";

            /// <summary>
            /// The constructor is empty. The two captions use different forms of literal. The
            /// singular, LinkedComponentCollectionCaption, is Fenvolin_LinkedComponentCollection,
            /// with no member part after the group. The plural ends in
            /// _LinkedComponentCollections_LinkedCollections. Because they are separate keys, the
            /// singular and plural captions come from separate entries and can be translated
            /// independently.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public LinkedComponentCollections()
            {
            }
        }

        /// <include file='..\..\Docs\Zenvidex.Fenvolin.Bo.xml' path='docs/members[@name="LangId"]/Exceptions/*'/>
        [ComVisible(false)]
        public class Exceptions
        {
            /// <fortest id="Zenvidex.Fenvolin.Data.LangId.Exceptions.IndexOutOfBounds"/>
            public const string IndexOutOfBounds = "Fenvolin_ArgumentOutOfRangeException_IndexOutOfBounds";

            /// <summary>
            /// The constructor is empty. The single key, IndexOutOfBounds, uses the prefix
            /// Fenvolin_ArgumentOutOfRangeException_ rather than the group name Exceptions. This
            /// class throws nothing: it supplies only the key of the message. The code that detects
            /// an index outside a collection's range and raises the exception reads this key to
            /// fetch its text.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public Exceptions()
            {
            }
        }

        /// <include file='..\..\Docs\Zenvidex.Fenvolin.Bo.xml' path='docs/members[@name="LangId"]/Tasks/*'/>
        [ComVisible(false)]
        public class Tasks
        {
            /// <fortest id="Zenvidex.Fenvolin.Data.LangId.Tasks.TaskIdentifier"/>
            public const string TaskIdentifier = "Fenvolin_Tasks_TaskIdentifier";

            /// <fortest id="Zenvidex.Fenvolin.Data.LangId.Tasks.StartDate"/>
            public const string StartDate = "Fenvolin_Task_StartDate";

            /// <fortest id="Zenvidex.Fenvolin.Data.LangId.Tasks.TaskStartDateDescription"/>
            public const string TaskStartDateDescription = "Fenvolin_MaterialResourcesGridForm_TaskStartDate";

            /// <fortest id="Zenvidex.Fenvolin.Data.LangId.Tasks.FinishDate"/>
            public const string FinishDate = "Fenvolin_Task_FinishDate";

            /// <fortest id="Zenvidex.Fenvolin.Data.LangId.Tasks.TaskFinishDateDeskription"/>
            public const string TaskFinishDateDeskription = "Fenvolin_Task_TaskFinishDateDeskription";

            /// <fortest id="Zenvidex.Fenvolin.Data.LangId.Tasks.ExecutorIdentifier"/>
            public const string ExecutorIdentifier = "Fenvolin_Task_ExecutorIdentifier";

            /// <fortest id="Zenvidex.Fenvolin.Data.LangId.Tasks.TaskExecutorIdentifierDiscription"/>
            public const string TaskExecutorIdentifierDiscription = "Fenvolin_Task_TaskExecutorIdentifier";

            /// <fortest id="Zenvidex.Fenvolin.Data.LangId.Tasks.ExecutorType"/>
            public const string ExecutorType = "Fenvolin_Task_ExecutorType";

            /// <fortest id="Zenvidex.Fenvolin.Data.LangId.Tasks.Task"/>
            public const string Task = "Fenvolin_Task_Task";

            /// <fortest id="Zenvidex.Fenvolin.Data.LangId.Tasks.BizObjectTasks"/>
            public const string BizObjectTasks = "Fenvolin_Task_Tasks";

            /// <fortest id="Zenvidex.Fenvolin.Data.LangId.Tasks.ExecutorNotation"/>
            public const string ExecutorNotation = "Fenvolin_Task_ExecutorNotation";

            /// <fortest id="Zenvidex.Fenvolin.Data.LangId.Tasks.ExecutorName"/>
            public const string ExecutorName = "Fenvolin_Task_ExecutorName";

            /// <summary>
            /// The constructor is empty. Prefixes vary across this group. TaskIdentifier reads
            /// Fenvolin_Tasks_, most others read Fenvolin_Task_, and TaskStartDateDescription reads
            /// a key under Fenvolin_MaterialResourcesGridForm_. Editing the entry behind
            /// TaskStartDateDescription therefore reaches a key whose prefix names a grid form.
            /// TaskExecutorIdentifierDiscription ends in TaskExecutorIdentifier, and BizObjectTasks
            /// ends in Tasks. Start, finish and executor each have a caption key and, for the first
            /// three, a separate description key.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public Tasks()
            {
            }
        }

        /// <include file='..\..\Docs\Zenvidex.Fenvolin.Bo.xml' path='docs/members[@name="LangId"]/ObjectTasks/*'/>
        [ComVisible(false)]
        public class ObjectTasks
        {
            /// <fortest id="Zenvidex.Fenvolin.Data.LangId.ObjectTasks.ObjectTasksCaption"/>
            public const string ObjectTasksCaption = "Fenvolin_ObjectTasks_ObjectTasks";

            /// <fortest id="Zenvidex.Fenvolin.Data.LangId.ObjectTasks.ObjectTaskItemCaption"/>
            public const string ObjectTaskItemCaption = "Fenvolin_ObjectTasks_ObjectTaskItem";

            /// <fortest id="Zenvidex.Fenvolin.Data.LangId.ObjectTasks.ObjectTaskOwnerIdentifierDescription"/>
            public const string ObjectTaskOwnerIdentifierDescription = "Fenvolin_ObjectTasks_ObjectTaskOwnerIdentifierDescription";

            /// <fortest id="Zenvidex.Fenvolin.Data.LangId.ObjectTasks.OwnerIdentifier"/>
            public const string OwnerIdentifier = "Fenvolin_ObjectTasks_OwnerIdentifier";

            /// <fortest id="Zenvidex.Fenvolin.Data.LangId.ObjectTasks.TaskIdentifier"/>
            public const string TaskIdentifier = "Fenvolin_ObjectTasks_WorkIdentifier";

            /// <fortest id="Zenvidex.Fenvolin.Data.LangId.ObjectTasks.ObjectTaskIdentifierDescription"/>
            public const string ObjectTaskIdentifierDescription = "Fenvolin_ObjectTasks_ObjectWorkIdentifier";

            /// <summary>
            /// The constructor is empty. Both this group and Tasks have a member named
            /// TaskIdentifier, but the literals differ: here it is
            /// Fenvolin_ObjectTasks_WorkIdentifier, so the two captions come from separate entries.
            /// A file that imports both classes with using static cannot use the bare name
            /// TaskIdentifier, because C# reports it as ambiguous. ObjectTaskIdentifierDescription
            /// likewise ends in ObjectWorkIdentifier rather than its member name.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public ObjectTasks()
            {
            }
        }

        /// <include file='..\..\Docs\Zenvidex.Fenvolin.Bo.xml' path='docs/members[@name="LangId"]/MaterialResources/*'/>
        [ComVisible(false)]
        public class MaterialResources
        {
            /// <fortest id="Zenvidex.Fenvolin.Data.LangId.MaterialResources.PlannedMaterialResourceIdentified"/>
            public const string PlannedMaterialResourceIdentified = "Fenvolin_MaterialResources_MaterialResourceIdentifiedDescription";

            /// <fortest id="Zenvidex.Fenvolin.Data.LangId.MaterialResources.Quantity"/>
            public const string Quantity = "Fenvolin_MaterialResources_Quantity";

            /// <fortest id="Zenvidex.Fenvolin.Data.LangId.MaterialResources.QuantityDescription"/>
            public const string QuantityDescription = "Fenvolin_LangId_MaterialResourceQuantityDescription";

            /// <fortest id="Zenvidex.Fenvolin.Data.LangId.MaterialResources.PlannedMaterialResourcesCaption"/>
            public const string PlannedMaterialResourcesCaption = "Fenvolin_MaterialResources_MaterialResources";

            /// <fortest id="Zenvidex.Fenvolin.Data.LangId.MaterialResources.PlannedMaterialResourceCaption"/>
            public const string PlannedMaterialResourceCaption = "Fenvolin_LangId_MateriaLResource";

            /// <fortest id="Zenvidex.Fenvolin.Data.LangId.MaterialResources.Planned"/>
            public const string Planned = "Fenvolin_MaterialResources_Planned";

            /// <fortest id="Zenvidex.Fenvolin.Data.LangId.MaterialResources.Complete"/>
            public const string Complete = "Fenvolin_MaterialResources_Complete";

            /// <fortest id="Zenvidex.Fenvolin.Data.LangId.MaterialResources.FinishedMaterialResourcesCaption"/>
            public const string FinishedMaterialResourcesCaption = "Fenvolin_MaterialResources_FinishedMaterialResourcesCaption";

            /// <fortest id="Zenvidex.Fenvolin.Data.LangId.MaterialResources.FinishedMaterialResourceIdentified"/>
            public const string FinishedMaterialResourceIdentified = "Fenvolin_MaterialResources_FinishedMaterialResourceIdentified";

            /// <fortest id="Zenvidex.Fenvolin.Data.LangId.MaterialResources.FinishedMaterialResourceCaption"/>
            public const string FinishedMaterialResourceCaption = "Fenvolin_MaterialResources_FinishedMaterialResourceCaption";

            /// <fortest id="Zenvidex.Fenvolin.Data.LangId.MaterialResources.BasePlannedMaterialResourceCaption"/>
            public const string BasePlannedMaterialResourceCaption = "Fenvolin_MaterialResources_BasePlannedMaterialResourceCaption";

            /// <fortest id="Zenvidex.Fenvolin.Data.LangId.MaterialResources.BasePlannedMaterialResourcesCaption"/>
            public const string BasePlannedMaterialResourcesCaption = "Fenvolin_MaterialResources_BasePlannedMaterialResourcesCaption";

            /// <fortest id="Zenvidex.Fenvolin.Data.LangId.MaterialResources.DependentFinishedMaterialResourceCaption"/>
            public const string DependentFinishedMaterialResourceCaption = "Fenvolin_MaterialResources_DependentFinishedMaterialResourceCaption";

            /// <fortest id="Zenvidex.Fenvolin.Data.LangId.MaterialResources.DependentFinishedMaterialResourcesCaption"/>
            public const string DependentFinishedMaterialResourcesCaption = "Fenvolin_MaterialResources_DependentFinishedMaterialResourcesCaption";

            /// <summary>
            /// The constructor is empty. Captions come in singular and plural pairs for planned,
            /// finished, base planned and dependent finished material resources, plus standalone
            /// Planned and Complete labels. QuantityDescription and PlannedMaterialResourceCaption
            /// read Fenvolin_LangId_ entries. PlannedMaterialResourceIdentified ends in
            /// MaterialResourceIdentifiedDescription. This QuantityDescription,
            /// BaseComponents.QuantityDescription and Steps.InitialComponent.Quantity are three
            /// distinct keys, so the three quantity texts can differ.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public MaterialResources()
            {
            }
        }

        /// <include file='..\..\Docs\Zenvidex.Fenvolin.Bo.xml' path='docs/members[@name="LangId"]/LabourResources/*'/>
        [ComVisible(false)]
        public class LabourResources
        {
            /// <fortest id="Zenvidex.Fenvolin.Data.LangId.LabourResources.PlannedLabourResourcesCaption"/>
            public const string PlannedLabourResourcesCaption = "Fenvolin_LabourResources_LabourResources";

            /// <fortest id="Zenvidex.Fenvolin.Data.LangId.LabourResources.PlannedLabourResourceCaption"/>
            public const string PlannedLabourResourceCaption = "Fenvolin_LabourResources_LabourResource";

            /// <fortest id="Zenvidex.Fenvolin.Data.LangId.LabourResources.PlannedLabourResourcesIdentifierDescription"/>
            public const string PlannedLabourResourcesIdentifierDescription = "Fenvolin_LabourResources_LabourResourcesIdentifier";

            /// <fortest id="Zenvidex.Fenvolin.Data.LangId.LabourResources.StandardHoursCaption"/>
            public const string StandardHoursCaption = "Fenvolin_LabourResources_StandardHours";

            /// <fortest id="Zenvidex.Fenvolin.Data.LangId.LabourResources.PlannedLabourResourcesIdentifier"/>
            public const string PlannedLabourResourcesIdentifier = "Fenvolin_LabourResources_LabourResourcesIdentifier";

            /// <fortest id="Zenvidex.Fenvolin.Data.LangId.LabourResources.StandardHoursDescription"/>
            public const string StandardHoursDescription = "Fenvolin_LabourResources_LabourResourcesStandardHours";

            /// <fortest id="Zenvidex.Fenvolin.Data.LangId.LabourResources.StartDateCaption"/>
            public const string StartDateCaption = "Fenvolin_LabourResources_StartDate";

            /// <fortest id="Zenvidex.Fenvolin.Data.LangId.LabourResources.StartDateDescription"/>
            public const string StartDateDescription = "Fenvolin_LangId_LabourRecourcesStartDate";

            /// <fortest id="Zenvidex.Fenvolin.Data.LangId.LabourResources.FinishDateCaption"/>
            public const string FinishDateCaption = "Fenvolin_LabourResources_FinishDate";

            /// <fortest id="Zenvidex.Fenvolin.Data.LangId.LabourResources.FinishDateDescription"/>
            public const string FinishDateDescription = "Fenvolin_LangId_LabourResourcesFinishDate";

            /// <fortest id="Zenvidex.Fenvolin.Data.LangId.LabourResources.Employee"/>
            public const string Employee = "Fenvolin_LabourResources_Employee";

            /// <fortest id="Zenvidex.Fenvolin.Data.LangId.LabourResources.EmployeeDescription"/>
            public const string EmployeeDescription = "Fenvolin_LabourResources_LabourLesourceEmployeeName";

            /// <fortest id="Zenvidex.Fenvolin.Data.LangId.LabourResources.FinishedLabourResourcesCaption"/>
            public const string FinishedLabourResourcesCaption = "Fenvolin_LabourResources_FinishedLabourResourcesCaption";

            /// <fortest id="Zenvidex.Fenvolin.Data.LangId.LabourResources.FinishedLabourResourceCaption"/>
            public const string FinishedLabourResourceCaption = "Fenvolin_LabourResources_FinishedLabourResourceCaption";

            /// <fortest id="Zenvidex.Fenvolin.Data.LangId.LabourResources.FinishedLabourResourceIdentified"/>
            public const string FinishedLabourResourceIdentified = "Fenvolin_LabourResources_FinishedLabourResourceIdentified";

            /// <fortest id="Zenvidex.Fenvolin.Data.LangId.LabourResources.FinishedLabourResourceIdentifier"/>
            public const string FinishedLabourResourceIdentifier = "Fenvolin_LabourResources_FinishedLabourResourceIdentified";

            /// <fortest id="Zenvidex.Fenvolin.Data.LangId.LabourResources.BasePlannedLabourResourceCaption"/>
            public const string BasePlannedLabourResourceCaption = "Fenvolin_LabourResources_BasePlannedLabourResourceCaption";

            /// <fortest id="Zenvidex.Fenvolin.Data.LangId.LabourResources.BasePlannedLabourResourcesCaption"/>
            public const string BasePlannedLabourResourcesCaption = "Fenvolin_LabourResources_BasePlannedLabourResourcesCaption";

            /// <fortest id="Zenvidex.Fenvolin.Data.LangId.LabourResources.DependentFinishedLabourResourceCaption"/>
            public const string DependentFinishedLabourResourceCaption = "Fenvolin_LabourResources_DependentFinishedLabourResourceCaption";

            /// <fortest id="Zenvidex.Fenvolin.Data.LangId.LabourResources.DependentFinishedLabourResourcesCaption"/>
            public const string DependentFinishedLabourResourcesCaption = "Fenvolin_LabourResources_DependentFinishedLabourResourcesCaption";

            /// <summary>
            /// The constructor is empty. The group mirrors MaterialResources with planned,
            /// finished, base planned and dependent finished caption pairs.
            /// PlannedLabourResourcesIdentifierDescription and PlannedLabourResourcesIdentifier
            /// hold the same literal, and so do FinishedLabourResourceIdentified and
            /// FinishedLabourResourceIdentifier. Each pair reaches one entry and yields the same
            /// text, and since identical literals are interned, each pair is even the same string
            /// object. StartDateDescription and FinishDateDescription read Fenvolin_LangId_ keys;
            /// the captions read Fenvolin_LabourResources_ keys.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public LabourResources()
            {
            }
        }

        /// <include file='..\..\Docs\Zenvidex.Fenvolin.Bo.xml' path='docs/members[@name="LangId"]/Steps/*'/>
        [ComVisible(false)]
        public class Steps
        {
            /// <fortest id="Zenvidex.Fenvolin.Data.LangId.Steps.PlannedStep"/>
            public const string PlannedStep = "Fenvolin_ObjectTypes_PlannedStep";

            /// <fortest id="Zenvidex.Fenvolin.Data.LangId.Steps.PlannedSteps"/>
            public const string PlannedSteps = "Fenvolin_PlannedSteps_PlannedSteps";

            /// <fortest id="Zenvidex.Fenvolin.Data.LangId.Steps.FinishedStep"/>
            public const string FinishedStep = "Fenvolin_FinishedSteps_FinishedStep";

            /// <fortest id="Zenvidex.Fenvolin.Data.LangId.Steps.FinishedSteps"/>
            public const string FinishedSteps = "Fenvolin_LangId_FinishedSteps";

            /// <fortest id="Zenvidex.Fenvolin.Data.LangId.Steps.StepType"/>
            public const string StepType = "Fenvolin_BaseSteps_StepType";

            /// <fortest id="Zenvidex.Fenvolin.Data.LangId.Steps.PlannedStepIdentifier"/>
            public const string PlannedStepIdentifier = "Fenvolin_DependendFinishedSteps_PlannedStepIdentifier";

            /// <fortest id="Zenvidex.Fenvolin.Data.LangId.Steps.FinishedStepIdentifier"/>
            public const string FinishedStepIdentifier = "Fenvolin_DependendFinishedSteps_FinishedStepIdentifier";

            /// <fortest id="Zenvidex.Fenvolin.Data.LangId.Steps.BasePlannedStep"/>
            public const string BasePlannedStep = "Fenvolin_PlannedSteps_BasePlannedStep";

            /// <fortest id="Zenvidex.Fenvolin.Data.LangId.Steps.BasePlannedSteps"/>
            public const string BasePlannedSteps = "Fenvolin_PlannedSteps_BasePlannedSteps";

            /// <summary>
            /// The constructor is empty and does not create InitialComponent. A nested class is
            /// only a scope for names, so its keys are read as
            /// LangId.Steps.InitialComponent.Quantity without any Steps object. The Steps keys draw
            /// on several prefixes: PlannedStep reads an ObjectTypes key, FinishedSteps a LangId
            /// key, StepType a BaseSteps key, and the two step identifiers share one further
            /// prefix. Only BasePlannedStep and BasePlannedSteps share the PlannedSteps prefix with
            /// PlannedSteps.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public Steps()
            {
            }

            /// <include file='..\..\Docs\Zenvidex.Fenvolin.Bo.xml' path='docs/members[@name="LangId"]/InitialComponent/*'/>
            [ComVisible(false)]
            public class InitialComponent
            {
                /// <fortest id="Zenvidex.Fenvolin.Data.LangId.Steps.InitialComponent.NomenclatureId"/>
                public const string NomenclatureId = "Fenvolin_Steps_InitialComponent_NomenclatureId";

                /// <fortest id="Zenvidex.Fenvolin.Data.LangId.Steps.InitialComponent.NomenclatureNotation"/>
                public const string NomenclatureNotation = "Fenvolin_Steps_InitialComponent_NomenclatureNotation";

                /// <fortest id="Zenvidex.Fenvolin.Data.LangId.Steps.InitialComponent.NomenclatureName"/>
                public const string NomenclatureName = "Fenvolin_Steps_InitialComponent_NomenclatureName";

                /// <fortest id="Zenvidex.Fenvolin.Data.LangId.Steps.InitialComponent.Quantity"/>
                public const string Quantity = "Fenvolin_Steps_InitialComponent_Quantity";

                /// <fortest id="Zenvidex.Fenvolin.Data.LangId.Steps.InitialComponent.MeasureId"/>
                public const string MeasureId = "Fenvolin_Steps_InitialComponent_MeasureId";

                /// <fortest id="Zenvidex.Fenvolin.Data.LangId.Steps.InitialComponent.MeasureNotation"/>
                public const string MeasureNotation = "Fenvolin_Steps_InitialComponent_MeasureNotation";

                /// <summary>
                /// The constructor is empty. This is the only nested group that carries its full
                /// path in its literals: each value is Fenvolin_Steps_InitialComponent_ plus the
                /// member name. That keeps these keys apart from the similar measure and quantity
                /// keys in BaseComponents and MaterialResources. Nomenclature has identifier,
                /// notation and name keys, measure has identifier and notation keys, and Quantity
                /// stands alone.
                /// </summary>
                [MethodImpl(MethodImplOptions.NoInlining)]
                public InitialComponent()
                {
                }
            }
        }

        /// <include file='..\..\Docs\Zenvidex.Fenvolin.Bo.xml' path='docs/members[@name="LangId"]/Messages/*'/>
        [ComVisible(false)]
        public class Messages
        {
            /// <fortest id="Zenvidex.Fenvolin.Data.LangId.Messages.Attachment"/>
            public const string Attachment = "Fenvolin_Messages_Attachment";

            /// <fortest id="Zenvidex.Fenvolin.Data.LangId.Messages.Attachments"/>
            public const string Attachments = "Fenvolin_Messages_Attachments";

            /// <fortest id="Zenvidex.Fenvolin.Data.LangId.Messages.MessageID"/>
            public const string MessageID = "Fenvolin_Messages_MessageID";

            /// <fortest id="Zenvidex.Fenvolin.Data.LangId.Messages.MessageIdDescription"/>
            public const string MessageIdDescription = "Fenvolin_Messages_MessageId_Description";

            /// <fortest id="Zenvidex.Fenvolin.Data.LangId.Messages.Folder"/>
            public const string Folder = "Fenvolin_Messages_Folder";

            /// <fortest id="Zenvidex.Fenvolin.Data.LangId.Messages.Folders"/>
            public const string Folders = "Fenvolin_Messages_Folders";

            /// <fortest id="Zenvidex.Fenvolin.Data.LangId.Messages.FolderType"/>
            public const string FolderType = "Fenvolin_Messages_FolderType";

            /// <fortest id="Zenvidex.Fenvolin.Data.LangId.Messages.Recipient"/>
            public const string Recipient = "Fenvolin_Messages_Recipient";

            /// <fortest id="Zenvidex.Fenvolin.Data.LangId.Messages.Recipients"/>
            public const string Recipients = "Fenvolin_Messages_Recipients";

            /// <fortest id="Zenvidex.Fenvolin.Data.LangId.Messages.RecipientName"/>
            public const string RecipientName = "Fenvolin_Messages_RecipientName";

            /// <fortest id="Zenvidex.Fenvolin.Data.LangId.Messages.HiddenCopy"/>
            public const string HiddenCopy = "Fenvolin_Messages_HiddenCopy";

            /// <fortest id="Zenvidex.Fenvolin.Data.LangId.Messages.MessageCaption"/>
            public const string MessageCaption = "Fenvolin_Messages_Message";

            /// <fortest id="Zenvidex.Fenvolin.Data.LangId.Messages.MessagesCaption"/>
            public const string MessagesCaption = "Fenvolin_Messages_Messages";

            /// <fortest id="Zenvidex.Fenvolin.Data.LangId.Messages.FolderID"/>
            public const string FolderID = "Fenvolin_Messages_FolderID";

            /// <fortest id="Zenvidex.Fenvolin.Data.LangId.Messages.SenderID"/>
            public const string SenderID = "Fenvolin_Messages_SenderID";

            /// <fortest id="Zenvidex.Fenvolin.Data.LangId.Messages.From"/>
            public const string From = "Fenvolin_Messages_From";

            /// <fortest id="Zenvidex.Fenvolin.Data.LangId.Messages.To"/>
            public const string To = "Fenvolin_Messages_To";

            /// <fortest id="Zenvidex.Fenvolin.Data.LangId.Messages.Subject"/>
            public const string Subject = "Fenvolin_Messages_Subject";

            /// <fortest id="Zenvidex.Fenvolin.Data.LangId.Messages.Created"/>
            public const string Created = "Fenvolin_Messages_DateCreated";

            /// <fortest id="Zenvidex.Fenvolin.Data.LangId.Messages.SentReceived"/>
            public const string SentReceived = "Fenvolin_Messages_SentReceived";

            /// <fortest id="Zenvidex.Fenvolin.Data.LangId.Messages.MessageBody"/>
            public const string MessageBody = "Fenvolin_Messages_MessageBody";

            /// <fortest id="Zenvidex.Fenvolin.Data.LangId.Messages.Priority"/>
            public const string Priority = "Fenvolin_Messages_Priority";

            /// <fortest id="Zenvidex.Fenvolin.Data.LangId.Messages.SourceMessageID"/>
            public const string SourceMessageID = "Fenvolin_Messages_SourceMessageID";

            /// <fortest id="Zenvidex.Fenvolin.Data.LangId.Messages.IsRead"/>
            public const string IsRead = "Fenvolin_Messages_IsRead";

            /// <fortest id="Zenvidex.Fenvolin.Data.LangId.Messages.Inbox"/>
            public const string Inbox = "Fenvolin_Messages_Inbox";

            /// <fortest id="Zenvidex.Fenvolin.Data.LangId.Messages.SentItems"/>
            public const string SentItems = "Fenvolin_Messages_SentItems";

            /// <fortest id="Zenvidex.Fenvolin.Data.LangId.Messages.DeletedItems"/>
            public const string DeletedItems = "Fenvolin_Messages_DeletedItems";

            /// <fortest id="Zenvidex.Fenvolin.Data.LangId.Messages.Drafts"/>
            public const string Drafts = "Fenvolin_Messages_Drafts";

            /// <fortest id="Zenvidex.Fenvolin.Data.LangId.Messages.UsersFolders"/>
            public const string UsersFolders = "Fenvolin_Messages_UsersFolders";

            /// <fortest id="Zenvidex.Fenvolin.Data.LangId.Messages.LowerPriority"/>
            public const string LowerPriority = "Fenvolin_Messages_LowerPriority";

            /// <fortest id="Zenvidex.Fenvolin.Data.LangId.Messages.NormalPriority"/>
            public const string NormalPriority = "Fenvolin_Messages_NormalPriority";

            /// <fortest id="Zenvidex.Fenvolin.Data.LangId.Messages.HighPriority"/>
            public const string HighPriority = "Fenvolin_Messages_HighPriority";

            /// <summary>
            /// The constructor is empty. This largest group uses Fenvolin_Messages_ throughout, but
            /// a few endings differ from their members. Created ends in DateCreated,
            /// MessageIdDescription ends in MessageId_Description with an extra underscore, and
            /// MessageCaption and MessagesCaption end in Message and Messages. The keys cover
            /// folders (Inbox, SentItems, DeletedItems, Drafts, UsersFolders), recipients with a
            /// hidden-copy flag, and three priority captions from LowerPriority to HighPriority.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public Messages()
            {
            }
        }

        /// <include file='..\..\Docs\Zenvidex.Fenvolin.Bo.xml' path='docs/members[@name="LangId"]/LinkedStockDocument/*'/>
        [ComVisible(false)]
        public class LinkedStockDocument
        {
            /// <fortest id="Zenvidex.Fenvolin.Data.LangId.LinkedStockDocument.BaseAccountingDocument"/>
            public const string BaseAccountingDocument = "Fenvolin_BaseAccountingDocuments_BaseAccountingDocument";

            /// <fortest id="Zenvidex.Fenvolin.Data.LangId.LinkedStockDocument.BaseAccountingDocuments"/>
            public const string BaseAccountingDocuments = "Fenvolin_BaseAccountingDocuments_BaseAccountingDocuments";

            /// <fortest id="Zenvidex.Fenvolin.Data.LangId.LinkedStockDocument.DependentAccountingDocument"/>
            public const string DependentAccountingDocument = "Fenvolin_DependentAccountingDocuments_DependentAccountingDocument";

            /// <fortest id="Zenvidex.Fenvolin.Data.LangId.LinkedStockDocument.DependentAccountingDocuments"/>
            public const string DependentAccountingDocuments = "Fenvolin_DependentAccountingDocuments_DependentAccountingDocuments";

            /// <summary>
            /// The constructor is empty and, like every other constructor here, kept out of line.
            /// None of the four literals contains the group name LinkedStockDocument. The base
            /// document captions use the Fenvolin_BaseAccountingDocuments_ prefix and the dependent
            /// ones use Fenvolin_DependentAccountingDocuments_, each in a singular and plural form.
            /// This matches the base and dependent pairs kept for material and labour resources.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public LinkedStockDocument()
            {
            }
        }
    }
}
