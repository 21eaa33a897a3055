/*
 * Declares internal contracts shared by bulk data generators and their builders: issuing new ids,
 * registering each built item and checking consistency. Sorted variants also register items under
 * an owner id and count an owner's children. Linked object, object parameter and task generators
 * add checks on link type, state, folder and parameter ids. Object parameter values pass through a
 * value helper that converts them by type and validates them, optionally against a minimum and
 * maximum.
 */
namespace Zenvidex.Fenvolin.Data.Generators.Core
{
	internal interface IBulkGeneratorInternals<TBuilder>
	{
		long GetNewId();
		TBuilder RegisterNew(TBuilder newItem);
		void CheckConsistency();
	}

	internal interface IBulkSortedGeneratorInternals<TBuilder> : IBulkGeneratorInternals<TBuilder>
	{
		int GetChildCount(long ownerId);
		/// <summary>
		/// This overload sits beside the inherited RegisterNew, so sorted generators offer
		/// registration both with and without an owner id.
		/// </summary>
		TBuilder RegisterNew(long ownerId, TBuilder newItem);
	}
}

namespace Zenvidex.Fenvolin.Data.Generators.General.LinkedObjects
{
	using Zenvidex.Fenvolin.Data.Generators.Core;

	/// <summary>
	/// Also lists IBulkGeneratorInternals, which the sorted interface already inherits; this adds
	/// no members.
	/// </summary>
	internal interface ILinkedObjectsGeneratorInternals : IBulkSortedGeneratorInternals<LinkedObjectBuilder>, IBulkGeneratorInternals<LinkedObjectBuilder>
	{
		void CheckLinkTypeId(long linkTypeId);
	}
}

namespace Zenvidex.Fenvolin.Data.Generators.General.ObjectParams
{
	using Zenvidex.Fenvolin.Data.Generators.Core;

	internal interface IObjectParameterGeneratorInternals : IBulkSortedGeneratorInternals<ObjectParameterBuilder>, IBulkGeneratorInternals<ObjectParameterBuilder>
	{
		IObjectParameterValueHelper GetValueValidator(long parameterId);
	}

	internal interface IObjectParameterValueHelper
	{
		object GetIntValue(object value);
		object GetFloatValue(object value);
		object GetDateValue(object value);
		object GetBoolValue(object value);
		object GetStringValue(object value);
		object GetRefIdValue(object value);
		void Validate(object value);
		void Validate(object value, object minValue, object maxValue);
	}
}

namespace Zenvidex.Fenvolin.Data.Generators.Workflow.Tasks
{
	internal interface ITaskGeneratorInternals
	{
		void CheckLinkTypeId(long linkTypeId);
		void CheckStateId(long stateId);
		void CheckFolderId(long folderId);
	}
}
