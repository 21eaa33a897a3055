/*
 * One row of the parameter form list: a single required, read-only text property that holds a form
 * type's full name.
 */
using Zenvidex.Fenvolin.Data;

namespace Zenvidex.Fenvolin.Main;

internal class ReportParametersFormItem : BizObject
{
	private readonly StringProperty _formName;

	/// <summary>
	/// Конструктор.
	/// </summary>
	public ReportParametersFormItem()
	{
		// The property is created with this item as its owner.
		_formName = new StringProperty(this);
	}

	/// <summary>
	/// Обозначение формы отчета.
	/// </summary>
	[FieldName("FormName")][PropertyAccess(PropertyAccess.Insert)][PropertyRole(PropertyRole.Notation)][IsRequired][Caption("Fenvolin_ReportTemplates_FormNotation")][Description("Fenvolin_ReportTemplates_FormNotation")]
	public StringProperty FormName
	{
		get
		{
			return _formName;
		}
	}
}
