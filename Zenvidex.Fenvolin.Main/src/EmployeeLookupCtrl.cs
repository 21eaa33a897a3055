/*
 * A drop-down control for picking an employee. Its lookup is set up by the base control first and
 * then pointed at EmployeesForm as the list of choices. The control owns a component container,
 * which its constructor creates and which is released when the control is disposed.
 */
using System.ComponentModel;
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.Forms;

namespace Zenvidex.Fenvolin.Main
{
    /// <summary>
    /// Элемент управления для выбора сотрудника.
    /// </summary>
    [ObjectType(SystemObjectTypes.Employees)]
    public class EmployeeLookupCtrl : LookupEditCtrl
    {
        /// <summary>
        /// Created by InitializeComponent and released only on an explicit dispose.
        /// </summary>
        private IContainer components;

		#region Конструкторы

		/// <summary>
		/// Конструктор.
		/// </summary>
		public EmployeeLookupCtrl()
		{
			InitializeComponent();
		}
		#endregion

        #region Методы

        /// <summary>
        /// Инициализирует лукап элемента управления.
        /// </summary>
        protected override void InitializeLookup()
        {
            base.InitializeLookup();
			// The form is identified by its full type name string, not by the Type itself. Running
			// after the base call means this value wins over anything the base initialisation
			// assigns.
			LookupFormType = typeof (EmployeesForm).ToString();
        }

        /// <summary>
        /// Освобождает используемые ресурсы.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The container is released only when disposing is true and the container exists; base
            // disposal always runs afterwards.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new Container();
        }

        #endregion
	}
}
