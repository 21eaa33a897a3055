/*
 * Public property metadata exposed to COM with fixed DispIds 513 to 520, which late-bound clients
 * rely on. An internal interface lets this assembly set the name, caption and storage type that
 * the public interface only reads.
 */
namespace Zenvidex.Fenvolin.Data {
	using System;
	using System.Runtime.InteropServices;
	using Tools;

	/// <summary>
	/// Метаинформация свойства
	/// </summary>
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	[Guid("366DD300-B988-4195-A4E0-6E3FE1CFE36B")]
	[ComVisible(true)]
	public interface IPropertyDef {
		/// <summary>
		/// Имя
		/// </summary>
		[DispId(513)]
		string Name { get; }
		/// <summary>
		/// Заголовок
		/// </summary>
		[DispId(514)]
		string Caption { get; }
		/// <summary>
		/// Описание
		/// </summary>
		[DispId(515)]
		string Description { get; }
		/// <summary>
		/// Тип хранения
		/// </summary>
		[DispId(516)]
		PropertyType PropertyType { get; }
		/// <summary>
		/// Доступ
		/// </summary>
		[DispId(517)]
		PropertyAccess PropAccess { get; }
		/// <summary>
		/// Обязательность
		/// </summary>
		[DispId(518)]
		bool IsRequired { get; }
		/// <summary>
		/// Значение по умолчанию
		/// </summary>
		[DispId(519)]
		object DefaultValue { get; }
		/// <summary>
		/// Вычисляемое
		/// </summary>
		[DispId(520)]
		bool Calculated { get; }
	}

	/// <summary>
	/// Code outside the assembly cannot reach these setters, while IPropertyDef offers only getters
	/// for the same values.
	/// </summary>
	internal interface IPropertyDefInternal {
		string Caption {
			set;
		}

		string Name {
			set;
		}

		/// <summary>
		/// Sets the value IPropertyDef reads as PropertyType; the two members have different names.
		/// </summary>
		PropertyType PropType {
			set;
		}
	}
}
