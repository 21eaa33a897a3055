/*
 * Creates the macro object lists for the application: a macro catalog scoped to a folder, and
 * customize-form and event lists bound to a form instance. Each form-bound list gets its create
 * parameters, a LocalizeCaption parameter taken from the form, and the form itself as its
 * ComponentOwner parameter.
 */
using System;
using System.Reflection;
using System.Runtime.InteropServices;

namespace Zenvidex.Fenvolin.Data;

[ComVisible(false)]
public sealed class MacroSystem : Subsystem, IMacroSystem, ISubsystem
{
	private readonly IMacroManager _macrosManager;

	public IMacroManager MacrosManager => _macrosManager;

	public MacroSystem(Application app)
		: base(app)
	{
		_macrosManager = new MacroManager();
	}

	public Macros Macros(long folderId, CatalogOptions catalogOptions)
	{
		// The cast only succeeds if SetObjectCatalogParams returns a Macros instance.
		return (Macros)SetObjectCatalogParams(folderId, catalogOptions, new Macros());
	}

	public MacroCustomizeForms MacroCustomizeForms(object formInstance)
	{
		MacroCustomizeForms macroCustomizeForms = new MacroCustomizeForms();
		InitializeInstanceDependedObject(formInstance, macroCustomizeForms);
		macroCustomizeForms.Params["ComponentOwner"].Value = formInstance;
		return macroCustomizeForms;
	}

	public MacroEvents MacroEvents(object formInstance)
	{
		MacroEvents macroEvents = new MacroEvents();
		InitializeInstanceDependedObject(formInstance, macroEvents);
		macroEvents.Params["ComponentOwner"].Value = formInstance;
		return macroEvents;
	}

	private void InitializeInstanceDependedObject(object formInstance, BizObjectList list)
	{
		list.SetCreateParams(Application, null);
		if (formInstance != null)
		{
			Type type = formInstance.GetType();
			string text = type.FullName;
			// The caption comes by reflection from a public Caption property when the form has
			// one, otherwise the type's full name is used; a null form leaves LocalizeCaption
			// unset.
			PropertyInfo property = type.GetProperty("Caption");
			if (property != null)
			{
				text = Convert.ToString(property.GetValue(formInstance, null));
			}
			list.Params["LocalizeCaption"].AsString = text;
		}
	}
}
