/*
 * Holds the COM dispatch ids used by the dual interfaces, one block per interface. Each block's
 * base is a multiple of 256 plus one, and members count up from that base. Default (0) is the id
 * of a default member such as an indexer.
 */
using System.Runtime.InteropServices;
using System.Runtime.Versioning;

namespace Zenvidex.Fenvolin.Data
{
	[ComVisible(false)]
	public enum DispIdConst
	{
		Default,
		/// <summary>
		/// The block counts up from 257, giving IApplicationClose 258 and
		/// IApplicationDisplaySettings 260, the same numbers IApplication puts in its DispId
		/// attributes.
		/// </summary>
		IApplicationLogin = 257,
		IApplicationClose,
		IApplicationErrorHandling,
		IApplicationDisplaySettings,
		/// <summary>
		/// This block starts at 4097 (0x1001), so General is 4098, Scripts 4103 and Inventory 4105;
		/// IApplicationSystems uses these numbers.
		/// </summary>
		IApplicationSystemsArchive = 4097,
		IApplicationSystemsGeneral,
		IApplicationSystemsProjects,
		IApplicationSystemsSecurity,
		IApplicationSystemsSystem,
		IApplicationSystemsWorkflow,
		IApplicationSystemsScripts,
		IApplicationSystemsReports,
		IApplicationSystemsInventory,
		IDisplaySettingsIntegerFormat = 4353,
		IDisplaySettingsNumericFormat,
		IDisplaySettingsCurrencyFormat,
		IDisplaySettingsDateTimeFormat,
		IDisplaySettingsDateFormat,
		IDisplaySettingsTimeFormat,
		IPropertyDefName = 513,
		IPropertyDefCaption,
		IPropertyDefDescription,
		IPropertyDefPropType,
		IPropertyDefPropAccess,
		IPropertyDefIsRequired,
		IPropertyDefDefaultValue,
		IPropertyDefCalculated,
		IPropertyDefListCount = 769,
		IPropertyName = 1025,
		IPropertyCaption,
		IPropertyValue,
		IPropertyAsString,
		IPropertyAsInteger,
		IPropertyAsLongInt,
		IPropertyAsDouble,
		IPropertyAsBoolean,
		IPropertyAsDateTime,
		IPropertyAsGuid,
		IPropertyPropType,
		IPropertyPropAccess,
		IPropertyIsNull,
		IPropertySetNull,
		IPropertyReset,
		IPropertyOldValue,
		IPropertyDefaultValue,
		/// <summary>
		/// The values 1537 to 1544 match the DispIds declared on IBizObjectList.
		/// </summary>
		IBizObjectListCaption = 1537,
		IBizObjectListOpen,
		IBizObjectListClose,
		IBizObjectListRefresh,
		IBizObjectListIsActive,
		IBizObjectListCount,
		IBizObjectListPropertyDefs,
		IBizObjectListOwnerCaption,
		/// <summary>
		/// The values 1793 to 1797 match the DispIds declared on IBizObject.
		/// </summary>
		IBizObjectCount = 1793,
		IBizObjectSave,
		IBizObjectCancel,
		IBizObjectRefresh,
		IBizObjectDelete,
		/// <summary>
		/// Although declared later, the reporter block has the lower base 1281 (0x501).
		/// </summary>
		IReporterReport = 1281,
		IReporterSaveToXml,
		IReporterTest,
		IReporterCheckXmlData,
		IFieldsCount = 2561,
		IFieldsContains,
		IFieldsIndexOf,
		IFieldsIntIndexer,
		IFieldsStringIndexer
	}
}
