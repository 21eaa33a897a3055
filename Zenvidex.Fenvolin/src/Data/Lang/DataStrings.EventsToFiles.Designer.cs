namespace Zenvidex.Fenvolin.Data.Lang {
    using System;
    
    
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    internal partial class DataStrings {
        
        /// <summary>
        ///   Looks up a localized string similar to Identifier.
        /// </summary>
        internal static string Fenvolin_Events_ObjectIdentifierDescription {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("DataStrings_CsqY2gBb70-yzX6ALvXYoQ", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Object Name.
        /// </summary>
        internal static string Fenvolin_Events_ObjectName {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("DataStrings_LQb5LHBw4U69p3cKNAGTBQ", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Object name.
        /// </summary>
        internal static string Fenvolin_Events_ObjectNameDescription {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("DataStrings_eNlhNUM8_EqLVfJWFFlWkw", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Object Notation.
        /// </summary>
        internal static string Fenvolin_Events_ObjectNotation {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("DataStrings_tA_lMbKCQ0upwt0WCZkUOg", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Notation of this object.
        /// </summary>
        internal static string Fenvolin_Events_ObjectNotationDescription {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("DataStrings_dUymd2grtkm1faYg1rYDRg", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Object Type.
        /// </summary>
        internal static string Fenvolin_Events_ObjectType {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("DataStrings_zSAmZfPhn0qOHqwTSq3krw", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Object Type Name.
        /// </summary>
        internal static string Fenvolin_Events_ObjectTypeNameDescription {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("DataStrings_x_nk8h7gy0qWRbSDLWkLrw", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Priority.
        /// </summary>
        internal static string Fenvolin_Events_Priority {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("DataStrings_dJtDOzmo6UikweRT_JtYNQ", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Priority of this entry.
        /// </summary>
        internal static string Fenvolin_Events_PriorityDescription {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("DataStrings_SmIhYFK1-0u7MrT4GNTYzg", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Schema Name.
        /// </summary>
        internal static string Fenvolin_Events_SchemaName {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("DataStrings_36hKqlyyrU-nIKh6896dBA", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Name of the database schema that contains the table that was the target of the action.
        /// </summary>
        internal static string Fenvolin_Events_SchemaNameDescription {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("DataStrings_t71qLdSOY0msHTmfVORQNQ", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Session ID.
        /// </summary>
        internal static string Fenvolin_Events_SessionID {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("DataStrings_dRmOaVJpCU6xz5hZ9ld_zg", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Identifier of the session in which the change was applied.
        /// </summary>
        internal static string Fenvolin_Events_SessionIdentifierDescription {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("DataStrings_ocsqepD-oUKeZZye3Fq6Xg", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Table Name.
        /// </summary>
        internal static string Fenvolin_Events_TableName {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("DataStrings_JKticFj9_0GXcm1XWZSldQ", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Name of the database table that was the target of the action.
        /// </summary>
        internal static string Fenvolin_Events_TableNameDescription {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("DataStrings_1nb5H2iid0aBCEBmyolyEA", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to XML Data.
        /// </summary>
        internal static string Fenvolin_Events_XmlData {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("DataStrings_I21jHciC8k-2l42KVEX4Lg", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Add Viewer Source.
        /// </summary>
        internal static string Fenvolin_EventType_AddViewerSource {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("DataStrings_p-PIRQ405ESKJgAC78MyaQ", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Closed.
        /// </summary>
        internal static string Fenvolin_EventType_Closed {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("DataStrings_W3yVzv0CmUSBb7K_Gx5HVw", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Closing.
        /// </summary>
        internal static string Fenvolin_EventType_Closing {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("DataStrings_2EwoUgz09UqdA99En1-nzw", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Deleted.
        /// </summary>
        internal static string Fenvolin_EventType_Deleted {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("DataStrings_S3vcgd5NFkSAn9_nI3hGUA", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Deleting.
        /// </summary>
        internal static string Fenvolin_EventType_Deleting {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("DataStrings_urCH1_koH0WvJ5lRxwflxg", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Open.
        /// </summary>
        internal static string Fenvolin_EventType_Open {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("DataStrings_ss6FY9YoMEac5RfcCMun7g", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Opening.
        /// </summary>
        internal static string Fenvolin_EventType_Opening {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("DataStrings_zJyuLsh85kORFOFvhtDrqw", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Preparing.
        /// </summary>
        internal static string Fenvolin_EventType_Preparing {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("DataStrings_XY8iG97H9kq-zehMkOsNLQ", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Saved.
        /// </summary>
        internal static string Fenvolin_EventType_Saved {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("DataStrings_Hz26C7AVyk-TwKd8_5l_8w", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Saving.
        /// </summary>
        internal static string Fenvolin_EventType_Saving {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("DataStrings_TO3UA81T1kS-cBxm-s7i5w", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Prepared.
        /// </summary>
        internal static string Fenvolin_EventTypel_Prepared {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("DataStrings_p-SIV_a4sUe_hTFYP3mXkw", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Event Type.
        /// </summary>
        internal static string Fenvolin_EventTypes_EventType {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("DataStrings_6XEMGIbHJU-tg81zRfqAVA", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Event Types.
        /// </summary>
        internal static string Fenvolin_EventTypes_EventTypes {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("DataStrings_IhpP8D8obkGxtvoEasg8fg", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Icon.
        /// </summary>
        internal static string Fenvolin_EventTypes_Icon {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("DataStrings_YEUp_wEk0E--b1xXtuiG0g", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Icon of this event type.
        /// </summary>
        internal static string Fenvolin_EventTypes_IconDescription {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("DataStrings_9FDQyiszCUGiKtLL1decxQ", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The identifier of an icon of this event type.
        /// </summary>
        internal static string Fenvolin_EventTypes_IconIdDescription {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("DataStrings_XvyjX9C4OEe_NAHqNVqzcg", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Specifies whether this is system event type or not.
        /// </summary>
        internal static string Fenvolin_EventTypes_IsSystemEventTypeDescription {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("DataStrings_3Y1-Zo8QWUKWWiJipqIbrw", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The notation of the object to which the mapping is related.
        /// </summary>
        internal static string Fenvolin_EventTypes_ObjectNotationDescription {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("DataStrings_UyDRMjHnqU-CyOz_1m-FKA", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to System.
        /// </summary>
        internal static string Fenvolin_EventTypes_System {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("DataStrings_2kuSI4KsXEG3OA_C9ra0_Q", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Event XML Data.
        /// </summary>
        internal static string Fenvolin_EventXmlData_EventXMLData {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("DataStrings_gPrRONtRhU-zWuuUXucUgQ", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to New Value.
        /// </summary>
        internal static string Fenvolin_EventXmlData_NewValue {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("DataStrings_6x9WhGW_6UGCwcPE0KPFkQ", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Old Value.
        /// </summary>
        internal static string Fenvolin_EventXmlData_OldValue {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("DataStrings_1l4oOyLn00OaYaBEkZQFvQ", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Property.
        /// </summary>
        internal static string Fenvolin_EventXmlData_Property {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("DataStrings_v1ZcJavlY0O4FJDH1cbTUA", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Property of object.
        /// </summary>
        internal static string Fenvolin_EventXmlData_PropertyDescription {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("DataStrings_mbUBKvH9z0KpAfiRwuaTvA", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The value of the field/property in XML format.
        /// </summary>
        internal static string Fenvolin_EventXmlData_ValueDescription {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("DataStrings_vYQDXfDiJUyUpjA7w2wcTw", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Blank identifier value is not valid..
        /// </summary>
        internal static string Fenvolin_ExecExcelReport_BlankIdentifierValueNotValid {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("DataStrings_SfqMykQ-6Eyclq3v7-DK3Q", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The Document Set Identifier value is not valid..
        /// </summary>
        internal static string Fenvolin_ExecExcelReport_DocumentSetIdentifierValueNotValid {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("DataStrings_HKBSGBlB3UC0H6yuRAkvlQ", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to File.
        /// </summary>
        internal static string Fenvolin_ExecExcelReport_file {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("DataStrings_9XIy7gDFrUeyUNX98zWYXg", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to File {0} does not exist..
        /// </summary>
        internal static string Fenvolin_ExecExcelReport_FileNotExists {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("DataStrings_zUOjDChZj0O7nD6f2DlawQ", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Report file {0} not found..
        /// </summary>
        internal static string Fenvolin_ExecExcelReport_ReportFileNotFound {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("DataStrings_VKnc_wT7s0qdj-gbzZdW7A", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Report Identifier value is not valid..
        /// </summary>
        internal static string Fenvolin_ExecExcelReport_ReportIdentifierValueNotValid {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("DataStrings_VvEqMw83Vkql2ySSc0pzUA", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The identifier for the template to use is not valid..
        /// </summary>
        internal static string Fenvolin_ExecExcelReport_TemplateIdentifierValueNotValid {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("DataStrings_bKjeluB6Ck6ZtTbW_F6vsg", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Aggregate expressions are not allowed in this function.
        /// </summary>
        internal static string Fenvolin_Expression_AggregateExpressionsAreNotAllowedInThisFunction {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("DataStrings_5a3Ye9tX5kCXJ1cvGDiVXg", resourceCulture);
            }
        }
        
        internal static string Fenvolin_Expression_CannotCastAnOfjectOfTypeToExpression {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("DataStrings_rGqS_89_n0uACe7Oh__3QQ", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sub-query is not in a union.
        /// </summary>
        internal static string Fenvolin_Expression_subQueryIsNotInAUnion {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("DataStrings_JAEZy-AlUU6nnJ79Pb1zzo9XRIZLZH4EmT90dq7s_NA", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sub-query must be a single item in an ExpressionQueryUnion.
        /// </summary>
        internal static string Fenvolin_Expression_subQueryMustBeASingleItemInAnExpressionQueryUnion {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("DataStrings_7TQQBgrS6k2HEqhZTEI6_g", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sub-query must have at least one column..
        /// </summary>
        internal static string Fenvolin_Expression_subQueryUnionMustHaveAColumn {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("DataStrings_BDe6F-IHHE2d3D0svm7sKQ", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Conversion is not supported for this type.
        /// </summary>
        internal static string Fenvolin_ExpressionConverterBase_ConversionIsNotSupportedForThisType {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("DataStrings_0qCxh7YZl0i4Wr6R5jqHkQ", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Error occurred in the converter.
        /// </summary>
        internal static string Fenvolin_ExpressionConverterBase_ErrorInConverter {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("DataStrings_Uax_Jk136E6ShYdzLyz5Cw", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Type is not supported.
        /// </summary>
        internal static string Fenvolin_ExpressionHelper_TypeNotSupported {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("DataStrings_9Pntbe9KfUi1GvOT_8wEgQ", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Cannot add an Expression. Some of its columns do not belong to any of the sources..
        /// </summary>
        internal static string Fenvolin_ExpressionQuery_CannotAddExpressionSomeColumnsDoNotBelongToAnySource {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("DataStrings_tzHEmSYBfU6Rh5OL3mUbVw", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Cannot add the specified expression query union to this expression query union. The specified expression query union belongs to another parent query..
        /// </summary>
        internal static string Fenvolin_ExpressionQueryUnion_CannotAddTheSpecifiedUnionToThisUnionTheSpecifiedUnionBelongsToAnotherParentQuery {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("DataStrings_ofUGnxOKiUG1rh5J6dYVKA", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Expression query belongs to another parent query..
        /// </summary>
        internal static string Fenvolin_ExpressionQueryUnion_ExpressionQueryBelongsToAnotherParentQuery {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("DataStrings_8KGm_OjXJkCQ6Q7E8wNejA", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Could not convert the type {0} to string.
        /// </summary>
        internal static string Fenvolin_ExpressionToStringConverter_CouldNotConvertTheTypeToString {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("DataStrings_sB36jG_ItkWaO1Wb5gJ1Pg", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Extension Files.
        /// </summary>
        internal static string Fenvolin_ExtensionFiles {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("DataStrings_V5x6yRHeI06Ae5jw_45L4g", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Extension viewer.
        /// </summary>
        internal static string Fenvolin_ExtViewers_Description {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("DataStrings_TK2A20gIBkO0Q6A9dX-_Xg", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Extension Identifier.
        /// </summary>
        internal static string Fenvolin_ExtViewers_ExtensionID {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("DataStrings_4X23IMdqGk-ypxuTVZJXJw", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Number.
        /// </summary>
        internal static string Fenvolin_ExtViewers_Number {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("DataStrings_CTQ_t6K1ukC9Ikm_fFrHTA", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Viewer by extension.
        /// </summary>
        internal static string Fenvolin_ExtViewers_ViewerByExtension {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("DataStrings_lYwGYP27C0CsNBGhh-ECJw", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Viewer by extensions.
        /// </summary>
        internal static string Fenvolin_ExtViewers_ViewerByExtensions {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("DataStrings_2UIMWYIXX0K5aOoyKGEwCA", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Viewer ID.
        /// </summary>
        internal static string Fenvolin_ExtViewers_ViewerId {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("DataStrings_UkESbEnCRUCK0vMGQdEtkQ", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Viewer Identifier.
        /// </summary>
        internal static string Fenvolin_ExtViewers_ViewerIdDescription {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("DataStrings_MG3CncTfgEqM_rWQLuQCzw", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed to create merged query. Invalid master-detail field mapping encountered.
        /// </summary>
        internal static string Fenvolin_FailedToCreateMergedQueryInvalidMasterDetailFieldMappingEncountered {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("DataStrings_DWg6DtHCe0asxs8kIx1Lkg", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Never.
        /// </summary>
        internal static string Fenvolin_Feature_Never {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("DataStrings_fvyzeqzGJ0K3Y53oeh21Yg", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Argument should be of FieldCollection type..
        /// </summary>
        internal static string Fenvolin_FieldCollection_InvalidArgumentType {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("DataStrings_Zja4DdjbZkmgDMz09ltqPg", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Field &apos;{0}&apos; was not found in query &apos;{1}&apos;..
        /// </summary>
        internal static string Fenvolin_FieldPropertyDefCollection_FieldNotFound {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("DataStrings_rrSZQgSoEUaUT-JpQVZoKQ", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Field value not found.
        /// </summary>
        internal static string Fenvolin_FieldValueNotFound {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("DataStrings_8ehcSALHQ0Kyde_NZfw8gA", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to edit.
        /// </summary>
        internal static string Fenvolin_FileExtension_VerbEdit {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("DataStrings_-caxF9R-fUyc_4CRpoqsGQ", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to open.
        /// </summary>
        internal static string Fenvolin_FileExtension_VerbOpen {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("DataStrings_dwvrVz0zCkePg2vgB_B5xQ", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to print.
        /// </summary>
        internal static string Fenvolin_FileExtension_VerbPrint {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("DataStrings_9No2Hg5z60mfjteQ-pCBmQ", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to printto.
        /// </summary>
        internal static string Fenvolin_FileExtension_VerbPrintTo {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("DataStrings_8ha2mkmw9E6hDXmI8rAA4Q", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Actuality.
        /// </summary>
        internal static string Fenvolin_Files_Actuality {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("DataStrings_2eBbTogmukCpP0VIGMm_Ug", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Attributes.
        /// </summary>
        internal static string Fenvolin_Files_Attributes {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("DataStrings_3YCcJwikeEmlr0TNnDWElg", resourceCulture);
            }
        }
    }
}
