/*
 * Clipboard handler for an arbitrary control type. It looks up the type's public parameterless
 * Cut, Copy, Paste, Clear and SelectAll methods and its SelectedText and Text properties once, and
 * compiles each one it finds into a delegate that takes a Control. An operation whose delegate is
 * missing does nothing. CanHandle decides whether a type has enough of these members to be worth
 * such a handler.
 */
using System;
using System.Linq.Expressions;
using System.Reflection;
using System.Windows.Forms;

namespace Zenvidex.Fenvolin.Forms
{
	sealed class ReflectionClipboardHandler : ITextControlClipboardHandler
	{
		/// <summary>
		/// The exact type the handler was built for; each delegate casts its Control argument to a
		/// member's declaring type.
		/// </summary>
		readonly Type _targetType;
		#region 方法调用Action
		/// <summary>
		/// Each delegate stays null when its member is missing or unusable, which the Supports
		/// properties and the null-conditional calls below rely on.
		/// </summary>
		readonly Action<Control> _cutAction;
		readonly Action<Control> _copyAction;
		readonly Action<Control> _pasteAction;
		readonly Action<Control> _deleteAction;
		readonly Func<Control, string> _selectedTextFunc;
		readonly Action<Control> _selectAllAction;
		readonly Func<Control, bool> _hasTextFunc;
		#endregion

		#region 接口实现
		public Type TargetType => _targetType;

		public bool SupportsCut => _cutAction != null;
		public bool SupportsPaste => _pasteAction != null;
		public bool SupportsDelete => _deleteAction != null;
		#endregion
		public ReflectionClipboardHandler( Type targetType )
		{
			_targetType = targetType ?? throw new ArgumentNullException(nameof(targetType));

			var cutMethod = FindMethod(targetType, "Cut");
			var copyMethod = FindMethod(targetType, "Copy");
			var pasteMethod = FindMethod(targetType, "Paste");
			// Delete maps to a parameterless Clear method, so on controls whose Clear empties all
			// the text, delete removes everything, not only the selection.
			var deleteMethod = FindMethod(targetType, "Clear");
			var selectAllMethod = FindMethod(targetType, "SelectAll");
			var getTextProperty = FindProperty(targetType, "SelectedText");
			var hasTextProperty = FindProperty(targetType, "Text");

			// 编译委托
			_cutAction = CompileAction(cutMethod);
			_copyAction = CompileAction(copyMethod);
			_pasteAction = CompileAction(pasteMethod);
			_deleteAction = CompileAction(deleteMethod);
			_selectAllAction = CompileAction(selectAllMethod);
			_selectedTextFunc = CompileStringGetter(getTextProperty);
			// Without a Text property HasText is always false; with one, it is true only for a
			// non-empty string.
			_hasTextFunc = hasTextProperty != null
				? CompileBoolGetter(hasTextProperty, ApplyPredicate)
				: _ => false; // 默认实现
		}

		#region 接口方法
		/// <summary>
		/// Compares exact types, so a subclass of the target type does not match, and a null
		/// control gives false.
		/// </summary>
		public bool IsApplicable( Control control ) => control?.GetType() == _targetType;
		public bool IsApplicable( Type type ) => type == _targetType;

		public bool HasSelectedText( Control control ) =>
			!string.IsNullOrEmpty(GetSelectedText(control));

		public string GetSelectedText( Control control ) =>
			_selectedTextFunc?.Invoke(control);

		/// <summary>
		/// These calls do not check IsApplicable; a control that is not of the declaring type makes
		/// the compiled cast throw InvalidCastException.
		/// </summary>
		public void Cut( Control control ) => _cutAction?.Invoke(control);
		public void Copy( Control control ) => _copyAction?.Invoke(control);
		public void Paste( Control control ) => _pasteAction?.Invoke(control);
		public void Delete( Control control ) => _deleteAction?.Invoke(control);
		public void SelectAll( Control control ) => _selectAllAction?.Invoke(control);

		public bool HasText( Control control ) => _hasTextFunc?.Invoke(control) ?? false;
		#endregion

		#region 反射工具方法
		/// <summary>
		/// A type qualifies when it has Paste plus Cut or Copy, and also SelectedText or Text. For
		/// example, Copy, Paste and Text pass, while Cut and Copy without Paste fail.
		/// </summary>
		public static bool CanHandle( Type type )
		{
			if(type == null)
				return false;

			// 检查是否存在剪贴板相关方法
			var hasCutMethod = FindMethod(type, "Cut") != null;
			var hasCopyMethod = FindMethod(type, "Copy") != null;
			var hasPasteMethod = FindMethod(type, "Paste") != null;

			if(!((hasCutMethod || hasCopyMethod) && hasPasteMethod))
				return false;

			// 检查是否存在文本属性
			var hasTextProperty = FindProperty(type, "SelectedText") != null;
			var hasTextCheck = FindProperty(type, "Text") != null;

			return hasTextProperty || hasTextCheck;
		}

		/// <summary>
		/// Finds only public instance methods with no parameters, so overloads that take arguments
		/// are ignored and do not cause an ambiguous match.
		/// </summary>
		static MethodInfo FindMethod( Type type, string name ) =>
			type.GetMethod(name, BindingFlags.Instance | BindingFlags.Public, null, Type.EmptyTypes, null);

		static PropertyInfo FindProperty( Type type, string name ) =>
			type.GetProperty(name, BindingFlags.Instance | BindingFlags.Public);

		static Action<Control> CompileAction( MethodInfo method )
		{
			if(method == null)
				return null;

			var param = Expression.Parameter(typeof(Control), "control");
			var cast = Expression.Convert(param, method.DeclaringType);
			var call = Expression.Call(cast, method);

			return Expression.Lambda<Action<Control>>(call, param).Compile();
		}

		static Func<Control, string> CompileStringGetter( PropertyInfo property )
		{
			if(property == null || property.PropertyType != typeof(string))
				return null;

			var param = Expression.Parameter(typeof(Control), "control");
			var cast = Expression.Convert(param, property.DeclaringType);
			var access = Expression.Property(cast, property);

			return Expression.Lambda<Func<Control, string>>(access, param).Compile();
		}

		static Func<Control, bool> CompileBoolGetter( PropertyInfo property, Func<string, bool> predicate )
		{
			if(property == null || property.PropertyType != typeof(string))
				return null;

			var param = Expression.Parameter(typeof(Control), "control");
			var cast = Expression.Convert(param, property.DeclaringType);
			var access = Expression.Property(cast, property);

			// The compiled body reads the property and passes its value to ApplyPredicate, which
			// reflection finds as a private static method.
			return Expression.Lambda<Func<Control, bool>>(
				Expression.Call(
					typeof(ReflectionClipboardHandler).GetMethod(nameof(ApplyPredicate), BindingFlags.NonPublic | BindingFlags.Static),
					access),
				param).Compile();
		}

		static bool ApplyPredicate( string value ) => !string.IsNullOrEmpty(value);
		#endregion
	}
}
