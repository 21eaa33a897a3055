namespace Zenvidex.Fenvolin.Data {
	using System;
	using System.Configuration;

	/// <summary>
	/// Настройки клиентского приложения
	/// </summary>
	public interface ISettings {
		/// <summary>
		/// Папка для временных файлов
		/// </summary>
		string			Temp			{ get; set; }
		/// <summary>
		/// Первый запуск
		/// </summary>
		bool			FirstRun		{ get; set; }
		/// <summary>
		/// Имя пользователя
		/// </summary>
		string			UserName		{ get; set; }
		/// <summary>
		/// Имя сервера
		/// </summary>
		string			ServerName		{ get; set; }
		/// <summary>
		/// Имя базы данных
		/// </summary>
		string			DatabaseName	{ get; set; }
		/// <summary>
		/// Интегрированная защита
		/// </summary>
		bool			IntegratedSecurity	{ get; set; }
		/// <summary>
		/// Путь к файлам данных
		/// </summary>
		string			FilePath		{ get; set; }
		/// <summary>
		/// Культура
		/// </summary>
		string			Culture			{ get; set; }
		/// <summary>
		/// Настройки
		/// </summary>
		object			this [string propertyName]	{ get; set; }
		/// <summary>
		/// Коллекция настроек
		/// </summary>
		SettingsPropertyCollection Properties	{ get; }

		/// <summary>
		/// Сбросить настройки
		/// </summary>
		void		Reset (bool forceReset = false, string configFileName = null);
		/// <summary>
		/// Записать установки
		/// </summary>
		void		Save ();
		/// <summary>
		/// Обновить настройки
		/// </summary>
		void		Upgrade ();
	}

	/// <summary>
	/// Просмотровая копия настроек
	/// </summary>
	internal interface ISettingsBackup {
		/// <summary>
		/// Папка для временных файлов
		/// </summary>
		string			Temp			{ get; }
		/// <summary>
		/// Первый запуск
		/// </summary>
		bool			FirstRun		{ get; }
		/// <summary>
		/// Имя пользователя
		/// </summary>
		string			UserName		{ get; }
		/// <summary>
		/// Имя сервера
		/// </summary>
		string			ServerName		{ get; }
		/// <summary>
		/// Имя базы данных
		/// </summary>
		string			DatabaseName	{ get; }
		/// <summary>
		/// Интегрированная защита
		/// </summary>
		bool			IntegratedSecurity	{ get; }
		/// <summary>
		/// Путь к файлам данных
		/// </summary>
		string			FilePath		{ get; }
		/// <summary>
		/// Культура
		/// </summary>
		string			Culture			{ get; }
		/// <summary>
		/// Дата обновления настроек
		/// </summary>
		DateTime		UpdateDate		{ get; }

		/// <summary>
		/// Применить настройки
		/// </summary>
		void			Apply (ISettings settings);
	}
}
