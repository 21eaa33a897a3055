using Zenvidex.Fenvolin.Data;
using System.Drawing;

namespace Zenvidex.Fenvolin.Data {
	/// <summary>
	/// Менеждер макросов
	/// </summary>
	public interface IMacroManager {
		/// <summary>
		/// Выполняет макрос
		/// </summary>
		/// <param name="name">Имя макроса</param>
		/// <param name="parameter">Параметр</param>
		/// <param name="context">Контекст</param>
		void			ExecuteMacro (string name, object parameter, object context);
		/// <summary>
		/// Возвращает состояние макроса
		/// </summary>
		/// <param name="name">Имя макроса</param>
		/// <returns>Состояние макроса</returns>
		MacroStatus		GetMacroStatus (string name);
		/// <summary>
		/// Возвращает тип параметра макроса
		/// </summary>
		/// <param name="name">Имя макроса</param>
		/// <returns>Имя типа параметра</returns>
		string			GetMacroParameterTypeName (string name);
		/// <summary>
		/// Возвращает иконку макроса
		/// </summary>
		/// <param name="name">Имя макроса</param>
		/// <returns>Иконка</returns>
		Image			GetMacroIcon (string name);
		/// <summary>
		/// Возвращает информацию о макропроцедуре
		/// </summary>
		/// <param name="name">Имя макроса</param>
		/// <returns>Информация о макропроцедуре</returns>
		IMacroProcedureInfo		FindMacroProcedure (string name);
		/// <summary>
		/// Количество маркопроцедур
		/// </summary>
		int				Count		{ get;					}
		/// <summary>
		/// Возвращает макропроцедуру по индексу
		/// </summary>
		/// <param name="index">Индекс</param>
		/// <returns>Инфрмация о макропроцедуре</returns>
		IMacroProcedureInfo		this[int index]	{ get;					}
		/// <summary>
		/// Текущее состояние
		/// </summary>
		string			Status						{ get;					}
		/// <summary>
		/// Событие изменения состояния
		/// </summary>
		event System.EventHandler		StatusChanged;
	}

	/// <summary>
	/// Информация о макропроцедуре
	/// </summary>
	public interface IMacroProcedureInfo {
		/// <summary>
		/// Заголовок макропроцедуры
		/// </summary>
		string		Caption		{ get; }
		/// <summary>
		/// Комментарий макропроцедуры
		/// </summary>
		string		Description	{ get; }
		/// <summary>
		/// Имя макропроцедуры
		/// </summary>
		string		Name		{ get; }
		/// <summary>
		/// Иконка макропроцедуры
		/// </summary>
		Image		Image		{ get; }
		/// <summary>
		/// Тип параметра
		/// </summary>
		string		ParameterType	{ get; }

		/// <summary>
		/// Выполняет макропроцедуру
		/// </summary>
		/// <param name="param">Параметр</param>
		/// <param name="context">Контекст</param>
		void		Execute	(object param, object context);
		/// <summary>
		/// Событие возникающее перед выполнением макропроцедуры
		/// </summary>
		event System.EventHandler	BeforeExecute;
		/// <summary>
		/// Событие возникающее после выполнения макропроцедуры
		/// </summary>
		event System.EventHandler	AfterExecute;
	}
}
