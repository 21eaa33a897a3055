namespace Zenvidex.Fenvolin.Data {
	using System;

	/// <summary>
	/// Сервис для работы с ресурсами
	/// </summary>
	public interface IResourceService {
		/// <summary>
		/// Создать средство записи файлов ресурсов
		/// </summary>
		IResourceWriter2		OpenFile (string fileName);
	}

	/// <summary>
	/// Средство записи файлов ресурсов
	/// </summary>
	public interface IResourceWriter2 : IDisposable {

		/// <summary>
		/// Сгенерировать файл ресурса
		/// </summary>
		void		Generate ();
	}
}
