/*
 * Keeps one table of window types for the shared dialogs, each held in a static property that the
 * rest of the application reads to decide which class to open. Every setter passes its value
 * through CheckTypeIsPlugInForm before storing it, so a stored type always implements IPlugInForm.
 * Nothing is assigned here: each property stays null until some caller sets it, and the latest
 * successful assignment holds for the whole process.
 */
using System;
using System.Runtime.CompilerServices;
using Zenvidex.Fenvolin.Base;

namespace Zenvidex.Fenvolin.Forms
{
	public static class CommonRepository
	{
		/// <summary>
		/// Guards every setter. It returns the same Type unchanged when one of its interfaces has
		/// the full name of IPlugInForm, and otherwise throws NotSupportedException. Interfaces
		/// inherited from base classes also count, because GetInterface searches everything the
		/// type implements.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static Type CheckTypeIsPlugInForm(Type type)
		{
			// A null type fails here with NullReferenceException, since GetInterface is called on
			// it, so no property can be set back to null once it has a value.
			if (type.GetInterface(typeof(IPlugInForm).ToString()) != null)
			{
				return type;
			}
			// The throw happens before the caller's assignment runs, so the previously stored type
			// stays in place.
			throw new NotSupportedException();
		}

		/// <summary>
		/// Every backing field starts as null, and only its matching setter below writes to it.
		/// </summary>
		private static Type _usedInCatalogsForm;

		private static Type _objectDependenciesForm;

		private static Type _objectEventsForm;

		private static Type _objectPermissionsForm;

		private static Type _macrosForm;

		private static Type _queryDesignerForm;

		private static Type _objectMessagesForm;

		private static Type _ownerHierarchyForm;

		private static Type _queriesForm;

		private static Type _queryEditForm;

		private static Type _queriesDialogForm;

		private static Type _attachedFormsForm;

		private static Type _employeeReportForm;

		private static Type _messageEditForm;

		/// <summary>
		/// Callers should expect null when no form has been registered yet.
		/// </summary>
		public static Type UsedInCatalogsForm
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _usedInCatalogsForm;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				// For example, assigning a class that implements IPlugInForm stores it, while
				// assigning typeof(string) throws and keeps the old value.
				_usedInCatalogsForm = CheckTypeIsPlugInForm(value);
			}
		}

		public static Type ObjectDependenciesForm
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _objectDependenciesForm;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				_objectDependenciesForm = CheckTypeIsPlugInForm(value);
			}
		}

		public static Type ObjectEventsForm
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _objectEventsForm;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				_objectEventsForm = CheckTypeIsPlugInForm(value);
			}
		}

		public static Type ObjectPermissionsForm
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _objectPermissionsForm;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				_objectPermissionsForm = CheckTypeIsPlugInForm(value);
			}
		}

		public static Type MacrosForm
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _macrosForm;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				_macrosForm = CheckTypeIsPlugInForm(value);
			}
		}

		public static Type QueryDesignerForm
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _queryDesignerForm;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				_queryDesignerForm = CheckTypeIsPlugInForm(value);
			}
		}

		public static Type ObjectMessagesForm
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _objectMessagesForm;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				_objectMessagesForm = CheckTypeIsPlugInForm(value);
			}
		}

		public static Type OwnerHierarchyForm
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _ownerHierarchyForm;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				_ownerHierarchyForm = CheckTypeIsPlugInForm(value);
			}
		}

		public static Type QueriesForm
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _queriesForm;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				_queriesForm = CheckTypeIsPlugInForm(value);
			}
		}

		public static Type QueryEditForm
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _queryEditForm;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				_queryEditForm = CheckTypeIsPlugInForm(value);
			}
		}

		public static Type QueriesDialogForm
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _queriesDialogForm;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				_queriesDialogForm = CheckTypeIsPlugInForm(value);
			}
		}

		public static Type AttachedFormsForm
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _attachedFormsForm;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				_attachedFormsForm = CheckTypeIsPlugInForm(value);
			}
		}

		/// <summary>
		/// The backing field's name is singular while the property's is plural, but the pair works
		/// like all the others.
		/// </summary>
		public static Type EmployeeReportsForm
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _employeeReportForm;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				_employeeReportForm = CheckTypeIsPlugInForm(value);
			}
		}

		public static Type MessageEditForm
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _messageEditForm;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				// This setter runs the same check as the others and fills the last of the fourteen
				// slots.
				_messageEditForm = CheckTypeIsPlugInForm(value);
			}
		}

		// The form DataForm opens, by name, to edit a new employee report template: the main plug-in's template
		// properties editor.
		public const string EmployeeReportEditForm = "Zenvidex.Fenvolin.Main.BaseReportTemplatePropertiesForm";
	}
}
