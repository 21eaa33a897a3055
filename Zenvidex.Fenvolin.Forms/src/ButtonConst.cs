/*
 * Holds fixed, GUID-formatted string identifiers for toolbar and menu commands, each a
 * compile-time constant. Nothing here runs: the type has no state and no methods, there is no call
 * order, and every value is read straight through the class name.
 */
namespace Zenvidex.Fenvolin.Forms
{
    /// <summary>
    /// Sealed and made only of constants, the class holds no instance state. C# copies const values
    /// into every assembly that reads them at compile time, so a changed identifier only reaches
    /// other assemblies after they are rebuilt.
    /// </summary>
    public sealed class ButtonConst
    {
        /// <summary>
        /// Each value must stay unique across the class, because two constants sharing an
        /// identifier could not be told apart by any lookup keyed on that string.
        /// </summary>
        public const string AcceptBtnID = "2B1B42B0-71DE-4900-8FE3-E28F53FE3B96";
        public const string Apply = "1AE786F7-A28C-40f8-A6FB-4228C9F482B2";
        public const string AttachForms = "9D8FCB5C-D2D3-418b-BD63-EADFC6D6E97B";
        public const string Cancel = "FA2FDED4-361C-44b8-8A52-4DEC2ACBE687";
        public const string ClearFolderButton = "06C902D5-2186-440c-BE40-3429EC4EF0B5";
        /// <summary>
        /// The Collapse and Expand identifiers are distinct values for single nodes, subtrees and
        /// all nodes, so each variant is its own command.
        /// </summary>
        public const string CollapseAllNodesAndSubNodes = "58D35B69-5074-44dc-A45F-8080EC543562";
        public const string CollapseNode = "DB2B0126-F2E2-4ecb-81C0-30D063E96AFD";
        public const string CollapseNodeAndSubNodesAll = "6E02187E-A866-4b1a-B92B-740DD4999D94";
        public const string CopyButton = "B2778C59-BAFB-43b4-AF22-7CF63619F398";
        public const string CreateNew = "386500BF-985B-449a-BC41-71533293B22D";
        public const string CustomizeToolBar = "AC222AE5-8A7D-4fe0-9FA3-7F996D9C7FB2";
        public const string DeAcceptBtnID = "D3032A6B-296E-4c66-9CAD-B314755472A0";
        public const string Delete = "D6EE37BA-3E5B-4e88-9471-D0D76887198E";
        public const string DetailFormsMenuID = "3AEC9FCE-1289-49a2-9A16-F29956308A41";
        public const string Edit = "3DB33655-366D-45f7-8D8E-F4D9194C032C";
        public const string Execute = "56402167-D4AD-446c-BBCD-EE0737F225CA";
        public const string ExpandAllNodes = "165088EB-464D-4cd9-8042-4936BB24FC5D";
        public const string ExpandNode = "3B40DEF6-3BD9-4a89-B783-E29555BF5F81";
        public const string ExpandNodeAndSubNodesAll = "DBDDC690-612A-4ce8-AD02-343F7EF5D744";
        /// <summary>
        /// ExportMenuId and the four ExportTo identifiers that follow are unrelated GUIDs. Nothing
        /// in the values links the sub-items to the menu, so any grouping has to come from the code
        /// that uses them.
        /// </summary>
        public const string ExportMenuId = "00C25BD0-1708-4393-8DB6-EFE47B4A6C13";
        public const string ExportToHTMLId = "F8CA8BE7-2B9D-495d-A02D-66B70BB46B93";
        public const string ExportToTXTId = "4FCE9EF5-35BF-4fff-86A2-C4AA5E749E6F";
        public const string ExportToXLSId = "6FBC3648-F470-4047-9E03-104468647508";
        public const string ExportToXMLId = "4AC8793E-DDA0-44a2-AFBA-FEF87C1D815C";
        public const string Filter = "CC3655B2-4B43-4696-B0D3-0BF63CCEB877";
        public const string FilterInMenu = "FA7DB6A8-A1FE-4cbe-A264-C31470D95C56";
        /// <summary>
        /// This value, like SendToMessageRecipient, is written with surrounding braces, and the
        /// braces are part of the string. An exact text comparison therefore only matches an
        /// identifier written the same way.
        /// </summary>
        public const string FolderButtonsMenu = "{73146A96-B5F3-482a-90E9-1B471B9293BC}";
        public const string FolderOperations = "C9572989-C98F-4cbd-86D1-BBE0B5753B53";
        public const string GridViewerBtnID = "1508AF87-7286-49d4-9FE6-EBDD951279E1";
        public const string MakeWindowTop = "95E8488F-BC39-4c2d-A330-457D31351FEE";
        public const string Message = "8F0C31CE-EEAA-4c64-BC28-17E3D2DE1EB3";
        public const string MoveDown = "24559746-AE96-4b81-BDE1-CF5B5E6F432F";
        public const string MoveLeft = "87D2B077-E6D4-4ae4-A991-EA233123DB57";
        public const string MoveRight = "66792027-3AC0-407e-AC36-021B01D00BB5";
        public const string MoveUp = "EE9DCF77-446C-4b57-9846-BBACB0BE2AC9";
        public const string PasteButton = "878AA4C0-D134-49ab-A92C-FF523CA6E048";
        public const string Print = "7A17311E-6600-40de-A0D0-9ECC4DECB133";
        public const string PrintSelected = "C449C382-41BE-4A63-9FAF-BBDBAD4C4E86";
        public const string PrintSelectedInMenu = "AA8ABEB8-D6BD-4B86-A33F-A34915B91D8F";
        public const string PrintInMenu = "EE51442B-B0AC-41a1-8DDB-CB0DC7C40AF3";
        public const string Properties = "B5421769-0854-4894-9EAA-8A0713A33BCB";
        public const string Refresh = "27AE8E26-FA9A-4cf1-B4FC-77E261AA95FD";
        public const string Report = "8CCAC852-3A81-43bb-842D-FDF3011099B8";
        public const string CreateReport = "33DBDD27-7DEB-4E9A-9153-379167E162CE";
        public const string ResetLayout = "ED11D275-C59F-446c-B31C-45B6CC0DC966";
        public const string SaveDefaultSettings = "329D24E4-5BF9-42a8-B336-4DD3B01D0438";
        public const string SaveOpenFormsQuery = "B7A2AAC8-05D8-4b00-970E-30794F77CBD1";
        public const string SearchBtnID = "2EC70B0B-341F-403d-AFEB-60D99751D15A";
        public const string SelectCategoryButton = "069BB38B-D9C4-480e-A6C1-F9A9EF1A518E";
        public const string SelectFolder = "857BF30B-95F6-4809-97E3-EE8039A701D8";
        public const string SelectFolderMenu = "85D9E0F1-CC03-4aed-B332-6939C4E6DFCB";
        public const string SendToMessageRecipient = "{1B1AA0F4-B98F-4ab2-830A-53C9AD38A01A}";
        public const string SetFolder = "250DD25E-92BC-46fc-BD05-1BF9242772BA";
        public const string Settings = "29B01311-C288-48ad-83A6-EDB25A3DFA3F";
        public const string ShowAllFolderFieldsButton = "4F90B469-4D68-460c-B1C8-D4D43B0C0C7D";
        public const string ShowFolderRecursiveButton = "4DCD0F87-7C7F-4626-9863-5CA0098EDE8B";
        public const string ShowLeftPanel = "97AFE409-01C2-4f4b-A4ED-6D1C153DC5E5";
        public const string ShowObjectHierarchy = "4A574D73-F274-475f-A2CA-A5ED5B6CFECF";
        public const string ShowToolBar = "06484714-ECF5-4267-A6EB-BC6B1DD71B70";
        public const string StoredFilters = "AC5D904E-3CD8-4712-9B9D-5F35BE802152";
        /// <summary>
        /// Members are referenced by name, not by position, so new identifiers can be added
        /// anywhere in the list without affecting existing ones.
        /// </summary>
        public const string UnBindDetailForm = "571630F4-FB26-46bf-BE07-56ACBF5C7BD0";
    }
}
