using Zenvidex.Fenvolin.Base.Common;
namespace Zenvidex.Fenvolin.Base
{
    
    
    /// <summary>
    /// Интерфейс формы данных объекта приложения
    /// </summary>
    [Extension()]
    public interface IPlugInDataForm
    {
        
        /// <summary>
        /// Данные для формы
        /// </summary>
        Zenvidex.Fenvolin.Data.BizObjectList DataSource
        {
            // DataSource, SelectedItems and CurrentItem all have setters, so the list, the
            // selection and the current row can be assigned independently; nothing in this
            // contract forces the three to stay consistent with each other.
            get;
            set;
        }
        
        /// <summary>
        /// Выделенные строки
        /// </summary>
        Zenvidex.Fenvolin.Data.BizObject[] SelectedItems
        {
            // An array, so its length is fixed once built; an empty selection is a zero-length
            // array, and the same BizObject[] shape is what IReportExecutor takes as
            // selectedItems.
            get;
            set;
        }
        
        /// <summary>
        /// Текущая строка
        /// </summary>
        Zenvidex.Fenvolin.Data.BizObject CurrentItem
        {
            // A single row, the same type IPlugInEditForm.DataSource edits, which lets a data form
            // hand its current row to an edit form without conversion.
            get;
            set;
        }
        
        /// <summary>
        /// Выбор строки по присутствию в таблице значения value в колонке name
        /// </summary>
        bool Locate(string name, object value);
        
        /// <summary>
        /// Признак того, что позиция находится в начале таблицы
        /// </summary>
        bool Bof
        {
            // Through this interface the position changes by the CurrentItem setter, Locate and
            // the four Move methods; Bof and Eof have no setter and only report where the position
            // ended up.
            get;
        }
        
        /// <summary>
        /// Признак того, что позиция находится в конце таблицы
        /// </summary>
        bool Eof
        {
            // MoveNext and MovePrior return bool alongside these flags, so a loop over the rows
            // can stop on either the returned value or on Eof and Bof.
            get;
        }
        
        /// <summary>
        /// Переход к следующей строке
        /// </summary>
        bool MoveNext();
        
        /// <summary>
        /// Переход к предыдущей строке
        /// </summary>
        bool MovePrior();
        
        /// <summary>
        /// Переход к последней строке
        /// </summary>
        bool MoveLast();
        
        /// <summary>
        /// Переход к первой строке
        /// </summary>
        bool MoveFirst();
    }
    
    /// <summary>
    /// Интерфейс коллекции источников просмотра
    /// </summary>
    public interface IPlugInDataFormViewers
    {
        
        /// <summary>
        /// The caption is given as a language identifier plus a translate flag, the same
        /// caption-and-flag pairing used by SetCaption on ribbon items; each entry read back
        /// through the indexer carries the source together with a Caption string.
        /// </summary>
        void AddViewerSource(IViewerSource viewerSource, string captionLangId, bool 
                translate);

        
        /// <summary>
        /// Positional access alongside Count; every IViewerSourceInfo returned pairs an
        /// IViewerSource with a caption, matching the two pieces passed to AddViewerSource.
        /// </summary>
        IViewerSourceInfo this[int index]
        {
            get;
        }
        
        int Count
        {
            get;
        }
        
        /// <summary>
        /// Clear is the only removal this collection declares, so replacing one source means Clear
        /// followed by AddViewerSource for every source still wanted.
        /// </summary>
        void Clear();
    }
    
    /// <summary>
    /// Интерфейс формы представления одной или нескольких таблиц с возможностью применять стили и фильтры
    /// </summary>
    [Extension()]
    public interface IPlugInDataViewForm : IPlugInDataForm
    {
        
        /// <summary>
        /// Объект управления для отображения данных
        /// </summary>
        IDataControl DataControl
        {
            // Read-only: the control comes with the form, while DataControlStyle, AllowedStyle and
            // FilterMode are writable and shape how that control presents the rows this interface
            // inherits from IPlugInDataForm.
            get;
        }
        
        /// <summary>
        /// Стиль данных
        /// </summary>
        DataControlStyle DataControlStyle
        {
            get;
            set;
        }
        
        /// <summary>
        /// Возможные стили для перключения
        /// </summary>
        AllowedDataControlStyle AllowedStyle
        {
            // DataControlStyle holds the current style and AllowedStyle the styles on offer; they
            // are separate settable properties of different types, and the contract does not say
            // what happens when the current style lies outside the allowed set.
            get;
            set;
        }
        
        /// <summary>
        /// Режим фильтра
        /// </summary>
        FilterMode FilterMode
        {
            // Settable at any time; the FilterMode type is declared outside this file.
            get;
            set;
        }
    }
    
    /// <summary>
    /// Интерфейс подчиненной формы мастер-детайл фомы
    /// </summary>
    public interface IPlugInDetailForm
    {
        
        /// <summary>
        /// Идентификатор формы
        /// </summary>
        System.Guid Id
        {
            // Id, FormType and Caption are read-only and match by name the formId, formType and
            // caption arguments of IPlugInDetailForms.Add, so they are fixed when the entry is
            // created; TabCaption, Visible, Dock, BeginGroup and PlugInFormParams stay writable
            // afterwards.
            get;
        }
        
        /// <summary>
        /// Тип формы
        /// </summary>
        string FormType
        {
            get;
        }
        
        /// <summary>
        /// Название формы
        /// </summary>
        string Caption
        {
            get;
        }
        
        /// <summary>
        /// Название закладки, которое попадает в интерфейс мастер-детайл формы
        /// </summary>
        string TabCaption
        {
            get;
            set;
        }

        /// <summary>
        /// Visibility of the detail entry itself, a distinct member from the Visible of the
        /// IPlugInForm reachable through PlugInForm; nothing declared here links the two flags.
        /// </summary>
        bool Visible
        {
            get;
            set;
        }

        /// <summary>
        /// Иконка формы
        /// </summary>
        IPlugInFormIcon Icon
        {
            // Read-only here, whereas IPlugInForm.Icon is writable, so a detail entry shows an
            // icon it is given rather than one a caller assigns.
            get;
        }

        /// <summary>
        /// Как выравнивается форма относительно родительского окна
        /// </summary>
        System.Windows.Forms.DockStyle Dock
        {
            get;
            set;
        }

        /// <summary>
        /// Начать новую группу в интерфейсе
        /// </summary>
        bool BeginGroup
        {
            // The same flag name appears on status sections and as the beginGroup argument of
            // every AddCommand overload for ribbon, toolbar and quick access placements.
            get;
            set;
        }
        
        /// <summary>
        /// Параметры функциональной формы
        /// </summary>
        IPlugInFormParams PlugInFormParams
        {
            // Writable here, whereas IPlugInForm exposes FormParams read-only and takes parameters
            // only through OpenForm(IPlugInFormParams).
            get;
            set;
        }
        
        /// <summary>
        /// Функциональная форма, находящаяся внутри формы
        /// </summary>
        IPlugInForm PlugInForm
        {
            // Read-only link to the IPlugInForm inside this entry; the entry's own ShowForm,
            // CloseForm and UnbindForm take no arguments, unlike IPlugInForm.ShowForm, which needs
            // a parent control.
            get;
        }
        
        /// <summary>
        /// Процедура отображения формы
        /// </summary>
        void ShowForm();

        /// <summary>
        /// Процедура закрытия формы
        /// </summary>
        void CloseForm();
        
        /// <summary>
        /// Процедура отвязки формы
        /// </summary>
        void UnbindForm();
        
        /// <summary>
        /// Соответсвия данных для обновления
        /// </summary>
        IMasterDetailMappings Mappings
        {
            // Each detail entry carries its own IMasterDetailMappings, in addition to the
            // MasterMappings held once by IPlugInMultiForm.
            get;
        }
    }
    
    /// <summary>
    /// Интерфейс подчиненных форм мастер-детайл формы
    /// </summary>
    public interface IPlugInDetailForms
    {
        /// <summary>
        /// Creates an entry from a form type string, a caption and a Guid and returns it; the Guid
        /// is the key for the second indexer and for Delete(Guid), so it stays a stable handle
        /// while int positions shift whenever MoveTo or Delete reorders the list.
        /// </summary>
        IPlugInDetailForm Add(string formType, string caption, System.Guid formId);

        /// <summary>
        /// Подчиненная форма
        /// </summary>
        IPlugInDetailForm this[int index]
        {
            get;
        }
        
        /// <summary>
        /// Lookup by the Guid passed to Add; the result for a Guid never added is not declared in
        /// this contract.
        /// </summary>
        IPlugInDetailForm this[System.Guid detailFormID]
        {
            get;
        }
        
        /// <summary>
        /// Количество подчиненных форм
        /// </summary>
        int Count
        {
            get;
        }
        
        /// <summary>
        /// Удалить подчиненную форму
        /// </summary>
        void Delete(int index);

        /// <summary>
        /// Removal by the Guid given to Add, the alternative to Delete(int) that does not depend on
        /// the entry's current position.
        /// </summary>
        void Delete(System.Guid detailFormID);

        /// <summary>
        /// Перемещает формы
        /// </summary>
        void MoveTo(int oldIndex, int newIndex);
        
        /// <summary>
        /// The event member is itself named EventHandler, the same name as the System delegate
        /// type, so subscribers write forms.EventHandler += handler with a handler taking
        /// DetailFormsEventArgs.
        /// </summary>
        event System.EventHandler<DetailFormsEventArgs> EventHandler;
    }

    /// <summary>
    /// Интерфейс контрола
    /// </summary>
    public interface IPlugInEditControl
    {
        
        /// <summary>
        /// Значение контрола
        /// </summary>
        object Value
        {
            // Typed object, so reading it needs a cast or type test to the field's real type, and
            // assigning a value type such as an int boxes it.
            get; set;
        }
        
        /// <summary>
        /// Имя поля контрола
        /// </summary>
        string Name
        {
            // Read-only; the name is fixed for the control's lifetime as far as this contract
            // goes.
            get;
        }
        
        /// <summary>
        /// Режим редактирования
        /// </summary>
        EditMode EditMode
        {
            // Settable per control, while IPlugInEditForm.EditMode is read-only, so the mode of a
            // form and the modes of its controls are separate values.
            get;
            set;
        }
    }
    
    /// <summary>
    /// Интерфейс формы свойств объекта приложения для открытия свойств
    /// </summary>
    public interface IPlugInEditForm
    {
        
        /// <summary>
        /// Объект, свойства которого редактирует форма
        /// </summary>
        Zenvidex.Fenvolin.Data.BizObject DataSource
        {
            // One BizObject, where IPlugInDataForm.DataSource is a whole BizObjectList; DataForm
            // below links the edit form back to such a list form.
            get;
            set;
        }
        
        /// <summary>
        /// Форма отображения
        /// </summary>
        IPlugInDataForm DataForm
        {
            // Writable link to an IPlugInDataForm, so an edit form can be tied to the list form
            // its row belongs to after both exist.
            get;
            set;
        }
        
        /// <summary>
        /// Сохранить данные
        /// </summary>
        bool Apply();
        
        /// <summary>
        /// Отменить изменения
        /// </summary>
        void Cancel();
        
        /// <summary>
        /// Режим редактирования
        /// </summary>
        EditMode EditMode
        {
            // Read-only here. Apply returns bool and Cancel returns nothing, so only saving
            // reports an outcome to the caller.
            get;
        }
    }
    
    /// <summary>
    /// Интерфейс формы объекта приложения
    /// </summary>
    [Extension()]
    public interface IPlugInForm
    {
        
        /// <summary>
        /// Приложение, к которому привязана форма
        /// </summary>
        IExtensibleApplication ExtensibleApplication
        {
            // Writable, so the application a form belongs to is assigned through this property;
            // neither OpenForm nor any of the show methods takes it as an argument.
            get;
            set;
        }
        
        /// <summary>
        /// Идентификатор формы
        /// </summary>
        System.Guid Id
        {
            // Read-only Guid; IPlugInDetailForms looks entries up by a Guid of the same type.
            get;
        }

        /// <summary>
        /// Заголовок формы в окне отображения
        /// </summary>
        string Caption
        {
            // Caption and TabText are separate writable strings, so a form can show one title in
            // its window and a different one on its tab.
            get;
            set;
        }
        
        /// <summary>
        /// Текст закладки формы, в случае отображения формы в окне содержащем вкладочный интерфейс DocumentGroup
        /// </summary>
        string TabText
        {
            get;
            set;
        }
        
        /// <summary>
        /// Иконка формы
        /// </summary>
        IPlugInFormIcon Icon
        {
            // Writable here but read-only on IPlugInDetailForm; IPlugInFormIcon carries both a
            // System.Drawing.Icon and a Bitmap.
            get;
            set;
        }
        
        /// <summary>
        /// Прямоугольник формы относительно Parent для отображения
        /// </summary>
        System.Drawing.Rectangle Rect
        {
            // Rectangle is a struct, so the getter returns a copy: the compiler rejects
            // form.Rect.Width = 300, and resizing means assigning a whole new Rectangle, for
            // example new Rectangle(0, 0, 300, 200).
            get;
            set;
        }
        
        /// <summary>
        /// Минимальный размер формы
        /// </summary>
        System.Drawing.Size MinSize
        {
            // Read-only Size struct; there is no setter, so the minimum comes from the
            // implementation, not from callers.
            get;
        }
        
        /// <summary>
        /// Признак того, что окно отображено или скрыто
        /// </summary>
        bool Visible
        {
            // Settable visibility; the FormState property reports the form's state separately.
            get;
            set;
        }
        
        /// <summary>
        /// Как выравнивается форма относительно родительского окна
        /// </summary>
        System.Windows.Forms.DockStyle Dock
        {
            // Uses the Windows Forms DockStyle values None, Top, Bottom, Left, Right and Fill;
            // ShowFloatingForm takes an argument of the same type.
            get;
            set;
        }
        
        /// <summary>
        /// Стандартные кнопки формы
        /// </summary>
        PlugInFormButtons Buttons
        {
            // A PlugInFormButtons flags value, so buttons combine with bitwise or: OK | Cancel |
            // Help gives 1 + 4 + 8 = 13, and a single button is tested with (Buttons &
            // PlugInFormButtons.Help) != 0.
            get;
            set;
        }

        /// <summary>
        /// Состояние формы
        /// </summary>
        PlugInFormState FormState
        {
            // No setter, so through this interface callers influence the state only through the
            // show, hide and close methods declared below; PlugInFormState lists Hidden, Floating,
            // Dialog, Disposed, Child and Root.
            get;
        }
        
        /// <summary>
        /// Родительский контрол формы
        /// </summary>
        System.Windows.Forms.Control ParentControl
        {
            // Read-only; ShowForm(parentControl) is the only member here that takes a Control.
            get;
        }
        
        /// <summary>
        /// Отображает форму как обычный контрол в заданном контроле
        /// </summary>
        void ShowForm(System.Windows.Forms.Control parentControl);

        /// <summary>
        /// Отображает форму как диалоговое окно
        /// </summary>
        PlugInFormShowResult ShowDialog();

        /// <summary>
        /// Отображает форму с корневым сосотоянием (форма становится независимым окном)
        /// </summary>
        void ShowRootForm();
        
        /// <summary>
        /// Отображает форму в качестве плавающего окна
        /// </summary>
        void ShowFloatingForm(System.Windows.Forms.DockStyle dock);
        
        /// <summary>
        /// Подготавливает форму к отображению
        /// </summary>
        void OpenForm(IPlugInFormParams formParams);
        
        /// <summary>
        /// Закрывает форму
        /// </summary>
        void CloseForm();
        
        /// <summary>
        /// Прячет форму
        /// </summary>
        void HideForm();
        
        /// <summary>
        /// Параметры формы
        /// </summary>
        IPlugInFormParams FormParams
        {
            // Read-only; OpenForm(IPlugInFormParams) is the only member of this interface that
            // takes parameters.
            get;
        }
        
        /// <summary>
        /// Форма, в которой находится данная форма
        /// </summary>
        IPlugInForm OwnerForm
        {
            // Typed IPlugInForm, so forms can nest one inside another; PlugInFormEventType also
            // has a GetOwnerForm member.
            get;
        }
        
        /// <summary>
        /// Вызывается для выбора темы форме и контролам на ней
        /// </summary>
        void SetTheme(IApplicationTheme theme);
    }
    
    /// <summary>
    /// Интерфейс событий формы
    /// </summary>
    public interface IPlugInFormEvents
    {
        /// <summary>
        /// Named EventHandler like the delegate type and carrying PlugInFormEventArgs;
        /// PlugInFormEventType lists the event kinds, numbered from Custom = 0 to ParentChanged =
        /// 23.
        /// </summary>
        event System.EventHandler<PlugInFormEventArgs> EventHandler;

        /// <summary>
        /// Has the (object sender, PlugInFormEventArgs e) shape of
        /// EventHandler&lt;PlugInFormEventArgs&gt;, so it can be attached as a method group to
        /// another object's event: a.EventHandler += b.NotifyPlugInForm routes a's raised events
        /// into b.
        /// </summary>
        void NotifyPlugInForm(object sender, PlugInFormEventArgs eventArgs);
    }
    
    /// <summary>
    /// Интерфейс предназначен для отображения иконки формы в интерфейсе приложения
    /// </summary>
    public interface IPlugInFormIcon
    {
        
        /// <summary>
        /// Иконка
        /// </summary>
        System.Drawing.Icon Icon
        {
            // Both images are read-only raster forms; the vector SvgImage is offered on ribbon
            // commands, not here, and IconDrawMode lists None, Svg and Bitmap as drawing modes.
            get;
        }
        
        /// <summary>
        /// Растровая иконка
        /// </summary>
        System.Drawing.Bitmap Bitmap
        {
            get;
        }
    }
    
    /// <summary>
    /// Интерфейс параметров для функциональной формы
    /// </summary>
    public interface IPlugInFormParameter
    {
        
        /// <summary>
        /// Имя параметра
        /// </summary>
        string Name
        {
            // Read-only key; IPlugInFormParams finds a parameter by this name through its string
            // indexer and Contains.
            get;
        }
        
        /// <summary>
        /// Параметр в виде строки
        /// </summary>
        string AsString
        {
            // AsString, AsInteger, AsLongInt, AsDateTime, AsBoolean and Value are all settable
            // views of one parameter, while Type is read-only; how one view converts to another,
            // for example reading AsInteger after setting AsString, is left to the implementation.
            get; set;
        }
        
        /// <summary>
        /// Параметр в виде целого числа
        /// </summary>
        int AsInteger
        {
            // int is 32-bit, ranging from −2,147,483,648 to 2,147,483,647; larger numbers such as
            // 3,000,000,000 fit only in AsLongInt, a 64-bit long.
            get; set;
        }
        
        /// <summary>
        /// Параметр в виде длинного целого числа
        /// </summary>
        long AsLongInt
        {
            get; set;
        }
        
        /// <summary>
        /// Параметр в виде даты
        /// </summary>
        System.DateTime AsDateTime
        {
            // DateTime is a value type, so this view cannot express a null date; default(DateTime)
            // equals DateTime.MinValue.
            get; set;
        }
        
        /// <summary>
        /// Параметр в виде логического значения
        /// </summary>
        bool AsBoolean
        {
            get; set;
        }
        
        /// <summary>
        /// Параметр в виде объекта
        /// </summary>
        object Value
        {
            // Typed object: reading needs a cast, and writing a value type boxes it.
            get; set;
        }
        
        /// <summary>
        /// Тип параметра
        /// </summary>
        Zenvidex.Fenvolin.Data.ParamType Type
        {
            // Read-only; setting any As view does not, through this contract, change the declared
            // ParamType.
            get;
        }
    }
    
    /// <summary>
    /// Интерфейс параметров для функциональной формы
    /// </summary>
    public interface IPlugInFormParams
    {
        
        /// <summary>
        /// Число параметров
        /// </summary>
        int Count
        {
            // Count with the int indexer gives positional access from 0 to Count − 1; the string
            // indexer and Contains give access by parameter Name.
            get;
        }
        
        /// <summary>
        /// Параметр
        /// </summary>
        IPlugInFormParameter this[int index]
        {
            get;
        }
        
        /// <summary>
        /// Параметр с заданным именем
        /// </summary>
        IPlugInFormParameter this[string paramName]
        {
            // What this returns for a name Contains reports false for is not declared, so calling
            // Contains first keeps a caller independent of that case.
            get;
        }
        
        /// <summary>
        /// Проверяет есть ли параметр с заданным именем
        /// </summary>
        bool Contains(string paramName);
        
        /// <summary>
        /// Проверяет заполнен ли параметр
        /// </summary>
        bool NotAssigned(string paramName);
        
        /// <summary>
        /// Сравнивает набор параметров
        /// </summary>
        bool IsEqual(IPlugInFormParams formParams);
        
        /// <summary>
        /// Очистить набор параметров
        /// </summary>
        void Clear();
    }
    
    /// <summary>
    /// Интерфейс поддержки процедуры сохранения шаблонов трансляции
    /// </summary>
    public interface IPlugInFormTranslateSupport
    {
        
        /// <summary>
        /// Установка для формы шаблона трансляции
        /// </summary>
        void SetTranslator(IPlugInFormTranslateSupportCallback translator);
    }
    
    /// <summary>
    /// Интерфейс, предназначенный для регистрации формы или формы редактирования в списке вывода в формат перевода
    /// </summary>
    public interface IPlugInFormTranslateSupportCallback
    {
        
        /// <summary>
        /// Сохранить в словарь информацию по форме редактирования
        /// </summary>
        void SaveEditFormLayout(IPlugInEditForm editForm);
        
        /// <summary>
        /// Сохранить в словарь информацию по форме
        /// </summary>
        void SaveFormLayout(IPlugInForm form);
    }
    
    /// <summary>
    /// Интерфейс для обработки процедуры установки расширения основного приложения
    /// </summary>
    public interface IPlugInInstaller
    {
        
        /// <summary>
        /// Процедура установки
        /// </summary>
        void Install(Zenvidex.Fenvolin.Data.Application app, System.Action<string> logger);
    }
    
    /// <summary>
    /// Интерфейс менеджера плагинов
    /// </summary>
    [Extension(true)]
    public interface IPlugInManager
    {
        
        /// <summary>
        /// Количество плагинов
        /// </summary>
        int Count
        {
            // Count and the int indexer enumerate plug-ins as System.Reflection.Assembly objects;
            // a loop runs i from 0 to Count − 1.
            get;
        }
        
        /// <summary>
        /// Плагин
        /// </summary>
        System.Reflection.Assembly this[int i]
        {
            // Returns the Assembly itself, so callers can use ordinary reflection on it, such as
            // GetTypes.
            get;
        }
    }
    
    /// <summary>
    /// Groups the forms of a master-detail window: BrowserForm and MasterForm are plain IPlugInForm
    /// instances, MasterMappings holds IMasterDetailMappings, and DetailForms is the
    /// IPlugInDetailForms collection whose entries carry their own Mappings. All four members are
    /// read-only, so the set of detail forms changes through the Add, Delete and MoveTo methods of
    /// DetailForms, not by replacing properties.
    /// </summary>
    public interface IPlugInMultiForm
    {
        
        /// <summary>
        /// Форма обзора
        /// </summary>
        IPlugInForm BrowserForm
        {
            get;
        }
        
        /// <summary>
        /// Главная форма
        /// </summary>
        IPlugInForm MasterForm
        {
            get;
        }
        
        /// <summary>
        /// Соответствия данных
        /// </summary>
        IMasterDetailMappings MasterMappings
        {
            get;
        }
        
        /// <summary>
        /// Подчиненные формы
        /// </summary>
        IPlugInDetailForms DetailForms
        {
            get;
        }
    }

    /// <summary>
    /// Bound to a Query instead of a BizObjectList; it does not inherit IPlugInDataForm, so it has
    /// no row navigation, selection or current row of its own.
    /// </summary>
    public interface IPlugInQueryForm
    {
        
        /// <summary>
        /// Settable, so a query form can be rebound to a different Query after creation.
        /// </summary>
        Zenvidex.Fenvolin.Data.Query DataSource
        {
            get; set;
        }
    }
    
    /// <summary>
    /// Интерфейс получения ресурсов
    /// </summary>
    public interface IPlugInResources
    {
        
        /// <summary>
        /// Ресурс по имени
        /// </summary>
        object this[string resourceName]
        {
            // Returns object, so each resource must be cast to its real type by the caller, and a
            // wrong cast fails at run time.
            get;
        }
    }
    
    /// <summary>
    /// Интерфейс элемента интерфейса типа кнопка
    /// </summary>
    public interface IPlugInRibbonMenuCommand : IPlugInRibbonCommand
    {
    }

    public interface IPlugInRibbonButtonCommand : IPlugInRibbonCommand
    {
        
        /// <summary>
        /// Стиль кнопки
        /// </summary>
        ButtonCommandStyle ButtonStyle
        {
            // Button and text commands extend IPlugInRibbonCommand, but AddButtonCommand and
            // AddTextCommand return the base type, so ButtonStyle and Checked are reached by
            // casting the result to IPlugInRibbonButtonCommand.
            get; set;
        }

        /// <summary>
        /// Признак нажатого состояния кнопки
        /// </summary>
        bool Checked
        {
            // Settable, so the pressed state can be driven from code as well as read.
            get; set;
        }
    }

    /// <summary>
    /// The shared command contract. A command can hold nested commands, added by identifier with
    /// AddCommand and read back through indexers by position, Guid or string id, which is how a
    /// command added with AddMenuCommand can carry items. ItemId and Global are read-only and match
    /// the itemId and global arguments of the IPlugInRibbonCommands Add methods; caption and
    /// tooltip are set either directly or through SetCaption and SetToolTip with a translate flag.
    /// </summary>
    public interface IPlugInRibbonCommand
    {
        
        /// <summary>
        /// Идентификатор команды
        /// </summary>
        System.Guid ItemId
        {
            // Read-only; placement methods on pages, groups and toolbars refer to a command by
            // this value.
            get;
        }
        
        /// <summary>
        /// Текст кнопки в интерфейсе при отображении
        /// </summary>
        string Caption
        {
            // Plain setter; SetCaption(caption, translate) is the alternative that carries a
            // translate flag, the same pairing used on pages, page groups and viewer sources.
            get; set;
        }
        
        /// <summary>Tooltip</summary>
        string ToolTip
        {
            get; set;
        }
        
        /// <summary>
        /// Same target as the Caption setter, with an added translate flag.
        /// </summary>
        void SetCaption(string caption, bool translate);
        
        /// <summary>
        /// Counterpart of SetCaption for the ToolTip property, with the same translate flag.
        /// </summary>
        void SetToolTip(string tooltip, bool translate);
        
        /// <summary>
        /// Иконка команды в интерфейсе
        /// </summary>
        System.Drawing.Image IconGlyph
        {
            // IconGlyph and LargeIconGlyph are raster images in two sizes and SvgImage is a vector
            // image; they are separate properties, and nothing here states which one is drawn when
            // several are set.
            get; set;
        }
        
        /// <summary>
        /// Иконка команды в интерфейсе
        /// </summary>
        System.Drawing.Image LargeIconGlyph
        {
            get; set;
        }
        
        /// <summary>
        /// Векторная иконка команды в интерфейсе
        /// </summary>
        ISvgImage SvgImage
        {
            get; set;
        }
        
        /// <summary>
        /// Событие происходит при нажатии пользователем кнопки в интерфейсе
        /// </summary>
        event System.EventHandler<ActionExecuteEventArgs> ActionExecute;
        
        /// <summary>
        /// Обновление отрисовки кнопки
        /// </summary>
        event System.EventHandler<ActionUpdateEventArgs> ActionUpdate;
        
        /// <summary>
        /// Условие отображения команды в элементах интерфейса
        /// </summary>
        BarCommandPaintStyle PaintStyle
        {
            // The BarCommandPaintStyle type is declared outside this file.
            get; set;
        }
        
        /// <summary>
        /// Добавить вложенную команду перед командой с заданным идентификатором
        /// </summary>
        void AddCommand(System.Guid itemId, System.Guid beforeItemId, bool beginGroup);

        /// <summary>
        /// Добавить вложенную команду перед командой с заданным идентификатором
        /// </summary>
        void AddCommand(System.Guid itemId, string beforeItemId, bool beginGroup);

        /// <summary>
        /// Добавить вложенную команду перед командой с заданным идентификатором
        /// </summary>
        void AddCommand(string itemId, System.Guid beforeItemId, bool beginGroup);

        /// <summary>
        /// Добавить вложенную команду перед командой с заданным идентификатором
        /// </summary>
        void AddCommand(string itemId, string beforeItemId, bool beginGroup);

        /// <summary>
        /// Удалить команду
        /// </summary>
        void RemoveCommand(System.Guid itemId);

        /// <summary>
        /// Удалить команду
        /// </summary>
        void RemoveCommand(string itemId);

        /// <summary>
        /// Удаление всех команд
        /// </summary>
        void ClearCommands();
        
        /// <summary>
        /// Количество команд
        /// </summary>
        int Count
        {
            // Number of nested commands; the int indexer runs over 0 to Count − 1.
            get;
        }
        
        /// <summary>
        /// Тэг команды, в котором может содержаться пользовательская информация
        /// </summary>
        object Tag
        {
            // An object slot with no meaning declared in this file, so callers may store their own
            // data there and cast it back when reading.
            get; set;
        }
        
        /// <summary>
        /// Команда
        /// </summary>
        IPlugInRibbonCommand this[int index]
        {
            get;
        }
        
        /// <summary>
        /// Команда
        /// </summary>
        IPlugInRibbonCommand this[System.Guid itemId]
        {
            get;
        }
        
        /// <summary>
        /// Команда
        /// </summary>
        IPlugInRibbonCommand this[string itemId]
        {
            get;
        }
        
        /// <summary>
        /// Признак доступности пользователю интерфейса команды
        /// </summary>
        bool Enabled
        {
            // Settable, so availability can be switched directly; ActionUpdate is the declared
            // event for refreshing a command's look.
            get; set;
        }
        
        /// <summary>
        /// Горячая клавиша интерфейса
        /// </summary>
        System.Windows.Forms.Shortcut Shortcut
        {
            // System.Windows.Forms.Shortcut packs key and modifiers into one enum member, for
            // example Shortcut.CtrlS.
            get; set;
        }
        
        /// <summary>
        /// Видимость команды в интерфейсе
        /// </summary>
        bool Visible
        {
            get; set;
        }
        
        /// <summary>
        /// Условие того, что команда должна быть в любое время активной (в том числе во время когда приложение не активно)
        /// </summary>
        bool Global
        {
            // Read-only here; the global argument of AddButtonCommand, AddMenuCommand and
            // AddTextCommand is the only matching input declared in this file.
            get;
        }
        
        /// <summary>
        /// Выполнить команду
        /// </summary>
        void Execute();

        /// <summary>
        /// A third event besides ActionExecute and ActionUpdate, named EventHandler like the
        /// delegate type and carrying BarCommandEventArgs.
        /// </summary>
        event System.EventHandler<BarCommandEventArgs> EventHandler;
    }
    
    /// <summary>
    /// Интерфейс коллекции команд интерфейса приложения представленного технологией Ribbon
    /// </summary>
    public interface IPlugInRibbonCommands
    {
        
        /// <summary>
        /// Добавить кнопку
        /// </summary>
        IPlugInRibbonCommand AddButtonCommand(System.Guid itemId, string name, bool 
                global);

        /// <summary>
        /// Добавить кнопку
        /// </summary>
        IPlugInRibbonCommand AddButtonCommand(string itemId, string name, bool global);

        /// <summary>
        /// Добавить кнопку как меню
        /// </summary>
        IPlugInRibbonCommand AddMenuCommand(System.Guid itemId, string name, bool global);

        /// <summary>
        /// Добавить кнопку как меню
        /// </summary>
        IPlugInRibbonCommand AddMenuCommand(string itemId, string name, bool global);

        /// <summary>
        /// Добавить текстовую кнопку
        /// </summary>
        IPlugInRibbonCommand AddTextCommand(System.Guid itemId, string name, bool global);

        /// <summary>
        /// Добавить текстовую кнопку
        /// </summary>
        IPlugInRibbonCommand AddTextCommand(string itemId, string name, bool global);

        /// <summary>
        /// Удалить комаду
        /// </summary>
        void RemoveCommand(System.Guid itemId);

        /// <summary>
        /// Удалить комаду
        /// </summary>
        void RemoveCommand(string itemId);
        
        /// <summary>
        /// Команда
        /// </summary>
        IPlugInRibbonCommand this[System.Guid itemId]
        {
            // Commands are found by Guid, by position or by string id; the string forms fit
            // constants such as PlugInMenuCommand.Copy directly.
            get;
        }
        
        /// <summary>
        /// Команда
        /// </summary>
        IPlugInRibbonCommand this[int index]
        {
            // Positional access, running from 0 to Count − 1.
            get;
        }
        
        /// <summary>
        /// Команда
        /// </summary>
        IPlugInRibbonCommand this[string itemId]
        {
            get;
        }
        
        /// <summary>
        /// Количество команд
        /// </summary>
        int Count
        {
            // Count of commands in the pool, which is separate from the Count of any page group or
            // toolbar a command is placed on.
            get;
        }
    }
    
    /// <summary>
    /// Интерфейс менеджера команд и интерфейса
    /// </summary>
    public interface IPlugInRibbonControlManager
    {
        
        /// <summary>
        /// Коллекция команд
        /// </summary>
        IPlugInRibbonCommands RibbonCommands
        {
            // The pool in which commands are created. Pages, page groups and toolbars take
            // identifiers in their AddCommand methods rather than command objects, and the Add
            // methods here are the ribbon methods that take a name and return a new command.
            get;
        }
        
        /// <summary>
        /// Панель быстрого доступа
        /// </summary>
        IRibbonQuickAccessToolBar QuickAccessToolBar
        {
            // IRibbonQuickAccessToolBar.AddCommand returns void and accepts Guid or string ids.
            get;
        }
        
        /// <summary>
        /// Заголовочная панель
        /// </summary>
        IRibbonCaptionToolBar CaptionToolBar
        {
            // IRibbonCaptionToolBar.AddCommand returns the placed IPlugInRibbonCommand and has
            // only a Guid overload, unlike the quick access bar.
            get;
        }
        
        /// <summary>
        /// Закладки в интерфейсе Ribbon
        /// </summary>
        IPlugInRibbonPages RibbonPages
        {
            // Pages hold groups through IPlugInRibbonPage.Groups, and groups hold commands, so
            // placing a command on the ribbon goes page, then group, then AddCommand.
            get;
        }
        
        /// <summary>
        /// Меню приложения
        /// </summary>
        IPlugInApplicationMenu ApplicationMenu
        {
            // The IPlugInApplicationMenu type is declared outside this file.
            get;
        }
    }
    
    /// <summary>
    /// Интерфейс вкладки Ribbon интерфейса
    /// </summary>
    public interface IPlugInRibbonPage
    {
        
        /// <summary>
        /// Группы команд на странице
        /// </summary>
        IPlugInRibbonPageGroups Groups
        {
            // Read-only; groups are added and removed through the returned collection's
            // AddPageGroup and RemovePageGroup.
            get;
        }
        
        /// <summary>
        /// Подсказка клавиши доступа элемента интерфейса
        /// </summary>
        string KeyTip
        {
            // The access letters a ribbon shows for keyboard navigation; settable like the
            // caption.
            get;
            set;
        }
        
        /// <summary>
        /// Заголовок элемента интерфейса
        /// </summary>
        string Caption
        {
            get;
            set;
        }
        
        /// <summary>
        /// Alternative to the Caption setter that adds a translate flag.
        /// </summary>
        void SetCaption(string caption, bool translate);
        
        /// <summary>
        /// Идентификатор элемента интерфейса
        /// </summary>
        System.Guid ItemId
        {
            // Read-only; it matches the itemId given to IPlugInRibbonPages.AddPage.
            get;
        }
        
        /// <summary>
        /// Видимость элемента интерфейса
        /// </summary>
        bool Visible
        {
            // Hides or shows the page without removing it, in contrast to RemovePage on the pages
            // collection.
            get;
            set;
        }
    }
    
    /// <summary>
    /// A group on a ribbon page. It holds commands placed by identifier through the AddCommand
    /// overloads and read back by position, Guid or string id; its ItemId is read-only and matches
    /// AddPageGroup, and unlike a page it also carries a Tag and a Count of its commands.
    /// </summary>
    public interface IPlugInRibbonPageGroup
    {
        
        /// <summary>
        /// Добавить действие
        /// </summary>
        void AddCommand(System.Guid itemId, System.Guid beforeItemId, bool beginGroup);
        
        /// <summary>
        /// Добавить действие
        /// </summary>
        void AddCommand(System.Guid itemId, string beforeItemId, bool beginGroup);

        /// <summary>
        /// Добавить действие
        /// </summary>
        void AddCommand(string itemId, System.Guid beforeItemId, bool beginGroup);

        /// <summary>
        /// Добавить действие
        /// </summary>
        void AddCommand(string itemId, string beforeItemId, bool beginGroup);

        /// <summary>
        /// Удалить команду
        /// </summary>
        void RemoveCommand(System.Guid itemId);

        /// <summary>
        /// Удалить команду
        /// </summary>
        void RemoveCommand(string itemId);

        /// <summary>
        /// Удаление команд
        /// </summary>
        void ClearCommands();

        /// <summary>
        /// Установить видимый текст элемента интерфейса
        /// </summary>
        void SetCaption(string caption, bool translate);
        
        /// <summary>
        /// Действие
        /// </summary>
        IPlugInRibbonCommand this[int index]
        {
            // Positional access running from 0 to Count − 1 over the commands placed in this
            // group.
            get;
        }
        
        /// <summary>
        /// Действие
        /// </summary>
        IPlugInRibbonCommand this[System.Guid itemId]
        {
            get;
        }
        
        /// <summary>
        /// Действие
        /// </summary>
        IPlugInRibbonCommand this[string itemId]
        {
            get;
        }
        
        /// <summary>
        /// Идентификатор элемента интерфейса
        /// </summary>
        System.Guid ItemId
        {
            // Read-only; the pages' group collection finds this group by this value.
            get;
        }
        
        /// <summary>
        /// Количество команд
        /// </summary>
        int Count
        {
            get;
        }
        
        /// <summary>
        /// Тэг, содержащий пользовательскую информацию
        /// </summary>
        object Tag
        {
            // An object slot with no meaning declared in this file, as on IPlugInRibbonCommand.
            get; set;
        }
        
        /// <summary>
        /// Текст элемента интерфейса
        /// </summary>
        string Caption
        {
            get; set;
        }
        
        /// <summary>
        /// Видимость элемента интерфейса
        /// </summary>
        bool Visible
        {
            get; set;
        }
    }
    
    /// <summary>
    /// Интерфейс группы ribbon страниц приложения
    /// </summary>
    public interface IPlugInRibbonPageGroups
    {
        
        /// <summary>
        /// Группа
        /// </summary>
        IPlugInRibbonPageGroup this[System.Guid itemId]
        {
            // Lookup by the Guid given to AddPageGroup; the string indexer fits the
            // PlugInRibbonPageGroupId constants.
            get;
        }
        
        /// <summary>
        /// Группа
        /// </summary>
        IPlugInRibbonPageGroup this[string itemId]
        {
            get;
        }
        
        /// <summary>
        /// Группа
        /// </summary>
        IPlugInRibbonPageGroup this[int index]
        {
            get;
        }
        
        /// <summary>
        /// Добавить ribbon группу перед ribbon группой
        /// </summary>
        IPlugInRibbonPageGroup AddPageGroup(System.Guid itemId, System.Guid
                beforeItemId, string name);

        /// <summary>
        /// Добавить ribbon группу перед ribbon группой
        /// </summary>
        IPlugInRibbonPageGroup AddPageGroup(string itemId, System.Guid beforeItemId, 
                string name);

        /// <summary>
        /// Добавить ribbon группу перед ribbon группой
        /// </summary>
        IPlugInRibbonPageGroup AddPageGroup(System.Guid itemId, string beforeItemId, 
                string name);

        /// <summary>
        /// Добавить ribbon группу перед ribbon группой
        /// </summary>
        IPlugInRibbonPageGroup AddPageGroup(string itemId, string beforeItemId, 
                string name);

        /// <summary>
        /// Удалить группу
        /// </summary>
        void RemovePageGroup(System.Guid itemId);

        /// <summary>
        /// Удалить группу
        /// </summary>
        void RemovePageGroup(string itemId);

        /// <summary>
        /// Количество ribbon групп
        /// </summary>
        int Count
        {
            // Number of groups on the page; the int indexer runs from 0 to Count − 1.
            get;
        }
    }
    
    /// <summary>
    /// Интерфейс элемента Ribbon интерфейса
    /// </summary>
    public interface IPlugInRibbonPages
    {
        
        /// <summary>
        /// Добавить страницу
        /// </summary>
        IPlugInRibbonPage AddPage(System.Guid itemId, System.Guid beforeItemId, string name);

        /// <summary>
        /// Добавить страницу
        /// </summary>
        IPlugInRibbonPage AddPage(System.Guid itemId, string beforeItemId, string name);

        /// <summary>
        /// Добавить страницу
        /// </summary>
        IPlugInRibbonPage AddPage(string itemId, System.Guid beforeItemId, string name);

        /// <summary>
        /// Добавить страницу
        /// </summary>
        IPlugInRibbonPage AddPage(string itemId, string beforeItemId, string name);
        
        /// <summary>
        /// Страница по идентификатору элемента интерфейса
        /// </summary>
        IPlugInRibbonPage this[System.Guid itemId]
        {
            // Lookup by the Guid given to AddPage; the string indexer fits the PlugInRibbonPageId
            // constants.
            get;
        }
        
        /// <summary>
        /// Страница по идентификатору элемента интерфейса
        /// </summary>
        IPlugInRibbonPage this[string itemId]
        {
            get;
        }
        
        /// <summary>
        /// Страница по индексу элемента интерфейса
        /// </summary>
        IPlugInRibbonPage this[int index]
        {
            // Contains takes only a Guid, so a string id is converted first, for example
            // Contains(new Guid(PlugInRibbonPageId.EditPage)).
            get;
        }

        /// <summary>
        /// Наличие страницы элемента
        /// </summary>
        bool Contains(System.Guid itemId);

        /// <summary>
        /// Удалить страницу элемента
        /// </summary>
        void RemovePage(System.Guid itemId);

        /// <summary>
        /// Удалить страницу элемента
        /// </summary>
        void RemovePage(string itemId);
        
        /// <summary>
        /// Количество обрабатываемых страниц
        /// </summary>
        int Count
        {
            // Number of pages; ClearPages removes them all at once, RemovePage one at a time.
            get;
        }

        /// <summary>
        /// Удалить все
        /// </summary>
        void ClearPages();
    }
    
    /// <summary>
    /// Интерфейс элемента интерфейса типа надпись
    /// </summary>
    public interface IPlugInRibbonTextCommand : IPlugInRibbonCommand
    {
        
        /// <summary>
        /// Цвет фона надписи
        /// </summary>
        System.Drawing.Color BackColor
        {
            // BackColor, TextColor and NoBorder are only on text commands; reaching them needs a
            // cast from the IPlugInRibbonCommand that AddTextCommand returns.
            get; set;
        }
        
        /// <summary>
        /// Цвет текста
        /// </summary>
        System.Drawing.Color TextColor
        {
            get; set;
        }
        
        /// <summary>
        /// Settable flag of the text command; the progress bar section declares a flag of the same
        /// name.
        /// </summary>
        bool NoBorder
        {
            get; set;
        }
    }
    
    /// <summary>
    /// Интерфейс описания настроек на основе параметров
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public interface IPlugInSettings
    {
        
        /// <summary>
        /// Идентификатор
        /// </summary>
        System.Guid Id
        {
            // Matches the Guid indexer of IPlugInSettingsCollection, which finds a settings set by
            // this identity; Name is a separate read-only label.
            get;
        }
        
        /// <summary>
        /// Название настроек
        /// </summary>
        string Name
        {
            get;
        }
        
        /// <summary>
        /// Количество настроек
        /// </summary>
        int Count
        {
            // Count with the int indexer gives positional access; the string indexer and Contains
            // give access by parameter name.
            get;
        }
        
        /// <summary>
        /// Проверка наличия параметров
        /// </summary>
        bool Contains(string paramName);
        
        /// <summary>
        /// Параметры
        /// </summary>
        Zenvidex.Fenvolin.Data.Property this[int index]
        {
            get;
        }
        
        /// <summary>
        /// Параметры
        /// </summary>
        Zenvidex.Fenvolin.Data.Property this[string paramName]
        {
            // Returns a Zenvidex.Fenvolin.Data.Property; the result for a name Contains reports
            // false for is not declared here.
            get;
        }
        
        /// <summary>
        /// Форма
        /// </summary>
        IPlugInEditForm CreateNewSettingsForm
        {
            // Declared as a read-only property of type IPlugInEditForm, so it is read without
            // parentheses; whether each read yields a new form is not stated in this contract.
            get;
        }
        
        /// <summary>
        /// Имеется ли визуальный интерфейс
        /// </summary>
        bool HasGui
        {
            // Read-only flag that a caller can check before reading CreateNewSettingsForm.
            get;
        }
    }
    
    /// <summary>
    /// Интерфейс коллекции настроек на основе параметров
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public interface IPlugInSettingsCollection
    {
        
        /// <summary>
        /// Количество настроек
        /// </summary>
        int Count
        {
            get;
        }
        
        /// <summary>
        /// Настройки
        /// </summary>
        IPlugInSettings this[int index]
        {
            // Positional and Guid lookups; the Guid is the one IPlugInSettings.Id reports.
            get;
        }
        
        /// <summary>
        /// Настройки
        /// </summary>
        IPlugInSettings this[System.Guid id]
        {
            get;
        }
    }
    
    /// <summary>
    /// ComVisible(false) keeps this interface out of COM type library export and registration even
    /// when the assembly is COM-visible; IPlugInSettings and IPlugInSettingsCollection carry the
    /// same attribute.
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public interface IPlugInSettingsDataSource
    {
        
        /// <summary>
        /// Read-only; the BizObject comes with the data source.
        /// </summary>
        Zenvidex.Fenvolin.Data.BizObject BizObject
        {
            get;
        }
    }
    
    /// <summary>
    /// A factory for file viewer forms: Id and Description identify it, and CreateNewInstance
    /// returns an IPlugInViewerForm exposing CanViewFile, OpenFile and CloseFile.
    /// </summary>
    public interface IPlugInViewer
    {
        
        /// <summary>
        /// Идентификатор обработчика
        /// </summary>
        System.Guid Id
        {
            // Read-only identity of the viewer.
            get;
        }
        
        /// <summary>
        /// Описание обработчика
        /// </summary>
        string Description
        {
            // Read-only text describing the viewer.
            get;
        }

        /// <summary>
        /// Создать новый экземпляр формы просмотрщика файлов
        /// </summary>
        IPlugInViewerForm CreateNewInstance();
    }
    
    /// <summary>
    /// OpenFile returns bool and takes a long ownerId, the same kind of id that
    /// IViewerSource.GetFileName receives; CanViewFile takes only a file name, so a file can be
    /// tested before OpenFile is called.
    /// </summary>
    public interface IPlugInViewerForm
    {
        
        /// <summary>
        /// Открыть файл для обработки
        /// </summary>
        bool OpenFile(string fileName, long ownerId);
        
        /// <summary>
        /// Закрыть файл
        /// </summary>
        void CloseFile();
        
        /// <summary>
        /// Признак поддержки обработки файла
        /// </summary>
        bool CanViewFile(string fileName);
        
        /// <summary>
        /// Размер формы по умолчанию
        /// </summary>
        System.Drawing.Size DefaultSize
        {
            // Read-only Size struct giving the form's default size.
            get;
        }
    }
    
    /// <summary>
    /// Does not inherit IPlugInViewerForm, so an object is reached through it only by a separate
    /// cast or type test; its OpenFile adds the current BizObject, and a class implementing both
    /// has two OpenFile overloads.
    /// </summary>
    public interface IPlugInViewerForm2
    {
        
        /// <summary>
        /// Открыть файл для обработки
        /// </summary>
        bool OpenFile(string fileName, Zenvidex.Fenvolin.Data.BizObject currentItem, long 
                ownerId);
    }
    
    /// <summary>
    /// Интерфейс коллекции точек
    /// </summary>
    public interface IPointsCollection
    {
        
        /// <summary>
        /// Добавить точку
        /// </summary>
        int Add(ISeriesPoint point);
        
        /// <summary>
        /// Индекс точки по ссылке
        /// </summary>
        int IndexOf(ISeriesPoint point);
        
        /// <summary>
        /// Вставка точки
        /// </summary>
        void Insert(int index, ISeriesPoint point);
        
        /// <summary>
        /// Проверка совместимости
        /// </summary>
        bool IsCompatible(ISeriesPoint point);

        /// <summary>
        /// Удалить точку
        /// </summary>
        void Remove(ISeriesPoint point);
        
        /// <summary>
        /// Точка
        /// </summary>
        ISeriesPoint this[int index]
        {
            // Add returns an int, and IndexOf, Insert and this indexer use the same int positions.
            get;
        }
        
        /// <summary>
        /// Точка
        /// </summary>
        ISeriesPoint this[ISeriesPoint point]
        {
            // An indexer keyed by a point object and returning an ISeriesPoint; IndexOf gives a
            // point's position by reference.
            get;
        }
    }

    /// <summary>
    /// A status section with a progress bar, returned by IStatusBar.AddProgressBarSection; it
    /// inherits Caption, Width, Alignment and the other IStatusSection members and adds range,
    /// position and appearance settings.
    /// </summary>
    public interface IProgressBarSection : IStatusSection
    {
        bool NoBorder
        {
            get; set;
        }

        bool AutoFill
        {
            get; set;
        }

        /// <summary>
        /// Height as an int, separate from Width, which is inherited from IStatusSection.
        /// </summary>
        int ProgressBarHeight
        {
            get; set;
        }

        /// <summary>
        /// MinValue, MaxValue and Position are plain int setters with no declared ordering or
        /// clamping, so changing the range and moving the position are separate writes.
        /// </summary>
        int MinValue
        {
            get; set;
        }

        int MaxValue
        {
            get; set;
        }

        /// <summary>
        /// Settable in the same int units as MinValue and MaxValue.
        /// </summary>
        int Position
        {
            get; set;
        }

        bool IsSolid
        {
            get; set;
        }

        /// <summary>
        /// Boolean display switch, settable together with IsSolid and NoBorder.
        /// </summary>
        bool ShowPercent
        {
            get; set;
        }
    }
    
    /// <summary>
    /// A status section showing text, returned by IStatusBar.AddTextStatusSection; everything it
    /// offers comes from IStatusSection.
    /// </summary>
    public interface ITextStaticSection : IStatusSection
    {
    }

    /// <summary>
    /// Two overloads: one takes only a BizObjectList, the other a DataObjectList plus a BizObject[]
    /// of selected rows, the type of IPlugInDataForm.SelectedItems; since they differ in argument
    /// count, one argument always selects the first.
    /// </summary>
    public interface IReportExecutor
    {
        
        /// <summary>
        /// Вызов отчета
        /// </summary>
        void ExecuteCurrentReport(Zenvidex.Fenvolin.Data.BizObjectList currentDataSource);
        
        /// <summary>
        /// Вызов отчета
        /// </summary>
        void ExecuteCurrentReport(Zenvidex.Fenvolin.Data.DataObjectList currentDataSource, Zenvidex.Fenvolin.Data.BizObject[] 
                selectedItems);
    }
    
    /// <summary>
    /// Интерфейс формы для запроса параметров отчета
    /// </summary>
    public interface IReportParametersForm
    {
        
        /// <summary>
        /// Коллекция имен параметров
        /// </summary>
        System.Collections.Generic.ICollection<string> ParameterNames
        {
            // An ICollection<string>, so it gives Count and enumeration of names, each of which is
            // a key for the string indexer; GetParameterArray returns values as object[], and its
            // order relative to these names is not stated here.
            get;
        }
        
        /// <summary>
        /// Значения параметра по имени
        /// </summary>
        object this[string name]
        {
            // Typed object in both directions: values read need a cast, and value types written
            // are boxed.
            get; set;
        }
        
        /// <summary>
        /// Получение массива значений параметров
        /// </summary>
        /// <returns>Значение параметров отчета</returns>
        object[] GetParameterArray();
    }
    
    /// <summary>
    /// Интерфейс панели заголовка интерфейса
    /// </summary>
    public interface IRibbonCaptionToolBar
    {
        
        /// <summary>
        /// Добавить команду на заголовочную панель интерфейса приложения
        /// </summary>
        IPlugInRibbonCommand AddCommand(System.Guid itemId, System.Guid beforeItemId, bool beginGroup);

        /// <summary>
        /// Удалить команду с заголовочной панели интерфейса приложения
        /// </summary>
        void RemoveCommand(System.Guid itemId);
        
        /// <summary>
        /// Количество команд
        /// </summary>
        int Count
        {
            // Number of commands on the caption bar; the int indexer runs from 0 to Count − 1.
            get;
        }
        
        /// <summary>
        /// Команда
        /// </summary>
        IPlugInRibbonCommand this[int index]
        {
            get;
        }
        
        /// <summary>
        /// Команда
        /// </summary>
        IPlugInRibbonCommand this[System.Guid itemId]
        {
            get;
        }
    }
    
    /// <summary>
    /// Интерфейс панели быстрого доступа
    /// </summary>
    public interface IRibbonQuickAccessToolBar
    {
        
        /// <summary>
        /// Добавить команду на панель быстрого доступа перед кнопкой с заданным элементом интерфейса
        /// </summary>
        void AddCommand(System.Guid itemId, System.Guid beforeItemId, bool beginGroup);
        
        /// <summary>
        /// Добавить команду на панель быстрого доступа перед кнопкой с заданным элементом интерфейса
        /// </summary>
        void AddCommand(System.Guid itemId, string beforeItemId, bool beginGroup);

        /// <summary>
        /// Добавить команду на панель быстрого доступа перед кнопкой с заданным элементом интерфейса
        /// </summary>
        void AddCommand(string itemId, System.Guid beforeItemId, bool beginGroup);

        /// <summary>
        /// Добавить команду на панель быстрого доступа перед кнопкой с заданным элементом интерфейса
        /// </summary>
        void AddCommand(string itemId, string beforeItemId, bool beginGroup);

        /// <summary> 
        /// Удалить команду с панели быстрого доступа
        /// </summary>
        void RemoveCommand(System.Guid itemId);

        /// <summary> 
        /// Удалить команду с панели быстрого доступа
        /// </summary>
        void RemoveCommand(string itemId);
        
        /// <summary>
        /// Количество кнопок на панели
        /// </summary>
        int Count
        {
            // Number of buttons on the quick access bar; lookups are by position, Guid or string
            // id.
            get;
        }
        
        /// <summary>
        /// Кнопка
        /// </summary>
        IPlugInRibbonCommand this[int index]
        {
            get;
        }
        
        /// <summary>
        /// Кнопка
        /// </summary>
        IPlugInRibbonCommand this[System.Guid itemId]
        {
            get;
        }
        
        /// <summary>
        /// Кнопка
        /// </summary>
        IPlugInRibbonCommand this[string itemId]
        {
            get;
        }
    }
    
    /// <summary>
    /// Интерфейс серии
    /// </summary>
    public interface ISeries
    {
        
        /// <summary>
        /// Имя серии
        /// </summary>
        string Name
        {
            // Settable; ISeriesCollection.Add takes the initial name, and its string indexer and
            // Remove(string) also take a name.
            get; set;
        }
        
        /// <summary>
        /// Точки
        /// </summary>
        IPointsCollection Points
        {
            // Read-only reference to the point collection; points are added and removed through
            // it.
            get;
        }
    }
    
    /// <summary>
    /// Интерфейс коллекции серий
    /// </summary>
    public interface ISeriesCollection
    {
        
        /// <summary>
        /// Серия
        /// </summary>
        ISeries this[int index]
        {
            get;
        }
        
        /// <summary>
        /// Серия
        /// </summary>
        ISeries this[string name]
        {
            // Lookup by name, the same string passed to Add.
            get;
        }
        
        /// <summary>
        /// Добавить серию
        /// </summary>
        ISeries Add(string name);
        
        /// <summary>
        /// Проверка наличия серии в коллекции
        /// </summary>
        bool Contains(ISeries series);
        
        /// <summary>
        /// Индекс серии по ссылке
        /// </summary>
        int IndexOf(ISeries series);
        
        /// <summary>
        /// Удалить серию
        /// </summary>
        void Remove(ISeries series);

        /// <summary>
        /// Removes by name; Remove(ISeries) removes by reference, and IndexOf and Contains also
        /// work by reference.
        /// </summary>
        void Remove(string name);
    }
    
    /// <summary>
    /// Интерфейс точки
    /// </summary>
    public interface ISeriesPoint
    {
        
        /// <summary>
        /// Объект BizObject соответствующий точке
        /// </summary>
        Zenvidex.Fenvolin.Data.BizObject BizObject
        {
            // Read-only link from a chart point to its BizObject.
            get;
        }
        
        /// <summary>
        /// Обозначение точки в серии
        /// </summary>
        string Argument
        {
            // Settable label; ID is the read-only int identity of the point.
            get; set;
        }

        /// <summary>
        /// Идентификатор точки
        /// </summary>
        int ID
        {
            get;
        }
        
        /// <summary>
        /// Связи точки
        /// </summary>
        ISeriesPointRelations Relations
        {
            // Read-only reference to this point's links; ISeriesPointRelations.Add takes an
            // IGanttSeriesPoint and a SeriesPointLinkType.
            get;
        }
    }
    
    /// <summary>
    /// Интерфейс связей серии
    /// </summary>
    public interface ISeriesPointRelations
    {

        /// <summary>
        /// Удалить связь
        /// </summary>
        void Remove(ISeriesPoint point);
        
        /// <summary>
        /// Добавить связь
        /// </summary>
        int Add(IGanttSeriesPoint point, SeriesPointLinkType linkType);
        
        /// <summary>
        /// Количество связей
        /// </summary>
        int Count
        {
            // Add takes the narrower IGanttSeriesPoint, while Remove, IndexOfRelation and the
            // indexer use ISeriesPoint.
            get;
        }
        
        /// <summary>
        /// Индекс отношения
        /// </summary>
        int IndexOfRelation(ISeriesPoint point);
        
        /// <summary>
        /// Точка связи
        /// </summary>
        ISeriesPoint this[int index]
        {
            // Positional access to the linked points, running from 0 to Count − 1.
            get;
        }
    }
    
    /// <summary>
    /// Интерфейс строки состояния интерфейса
    /// </summary>
    public interface IStatusBar
    {
        
        /// <summary>
        /// Секция строки состояния
        /// </summary>
        IStatusSection this[System.Guid itemId]
        {
            // Sections are found by Guid only; Count gives how many exist, but the only indexer
            // declared is by Guid, so walking every section needs the Guids that were added.
            get;
        }
        
        /// <summary>
        /// Количество секций строки состояния
        /// </summary>
        int Count
        {
            // Number of sections; ClearSections removes all, RemoveSection one by its Guid.
            get;
        }

        /// <summary>
        /// Добавить секцию для вывода текста
        /// </summary>
        ITextStaticSection AddTextStatusSection(System.Guid itemId, System.Guid
                beforeItemId, string caption, bool beginGroup, bool shared);

        /// <summary>
        /// Добавить секцию полосы выполнения
        /// </summary>
        IProgressBarSection AddProgressBarSection(System.Guid itemId, System.Guid
                beforeItemId, string caption, bool beginGroup, bool shared);

        /// <summary>
        /// Удалить секцию строки состояния
        /// </summary>
        void RemoveSection(System.Guid itemId);

        /// <summary>
        /// Обновить строку состояния
        /// </summary>
        event System.EventHandler Update;
        
        /// <summary>
        /// Очистить все секции строки состояния
        /// </summary>
        void ClearSections();
    }
    
    /// <summary>
    /// Интерфейс секции строки состояния
    /// </summary>
    public interface IStatusSection
    {
        
        /// <summary>
        /// Ширина секции
        /// </summary>
        int Width
        {
            // Width in ints; the progress bar section adds a separate ProgressBarHeight.
            get; set;
        }
        
        /// <summary>
        /// Текст секции
        /// </summary>
        string Caption
        {
            // Settable text; AddTextStatusSection and AddProgressBarSection take the initial
            // caption.
            get; set;
        }
        
        /// <summary>
        /// A System.Drawing.Image, settable in the same way as Caption.
        /// </summary>
        System.Drawing.Image Image
        {
            get; set;
        }
        
        /// <summary>
        /// Идентификатор элемента интерфейса
        /// </summary>
        System.Guid ItemId
        {
            // Read-only; it matches the itemId passed when the section was added, and the status
            // bar's indexer and RemoveSection use it.
            get;
        }
        
        /// <summary>
        /// Выводить установленный текст однократно для всего рабочего окна
        /// </summary>
        bool Shared
        {
            // Settable afterwards, though also passed as the shared argument when the section is
            // added.
            get; set;
        }
        
        /// <summary>
        /// Событие возникает когда пользователь нажимает по секции строки состояния
        /// </summary>
        event System.EventHandler ItemClick;

        /// <summary>
        /// Plain System.EventHandler, as with ItemClick, so handlers receive only sender and
        /// EventArgs and no section-specific data.
        /// </summary>
        event System.EventHandler ItemDoubleClick;
        
        /// <summary>
        /// Положение расположения секции
        /// </summary>
        Alignment Alignment
        {
            // The Alignment type is declared outside this file.
            get; set;
        }
        
        /// <summary>
        /// Разделяется ли графический элемент интерфейса разделительной линией
        /// </summary>
        bool BeginGroup
        {
            // Settable afterwards, though also passed as the beginGroup argument when the section
            // is added.
            get; set;
        }
        
        /// <summary>
        /// Видимость секции
        /// </summary>
        bool Visible
        {
            get; set;
        }
        
        /// <summary>
        /// Short info
        /// </summary>
        string Tooltip
        {
            get; set;
        }
        
        /// <summary>
        /// Цвет фона текста
        /// </summary>
        System.Drawing.Color BackColor
        {
            // Color is a struct; Color.Empty is its default value and is distinct from
            // Color.Transparent.
            get; set;
        }
        
        /// <summary>
        /// Цвет текста
        /// </summary>
        System.Drawing.Color TextColor
        {
            get; set;
        }
    }
    
    /// <summary>
    /// Интерфейс панели команд
    /// </summary>
    public interface IToolBar
    {
        
        /// <summary>
        /// Добавить команду
        /// </summary>
        void AddCommand(System.Guid itemId, System.Guid beforeItemId, bool beginGroup);
        
        /// <summary>
        /// Добавить команду
        /// </summary>
        void AddCommand(System.Guid itemId, string beforeItemId, bool beginGroup);

        /// <summary>
        /// Добавить команду
        /// </summary>
        void AddCommand(string itemId, System.Guid beforeItemId, bool beginGroup);

        /// <summary>
        /// Добавить команду
        /// </summary>
        void AddCommand(string itemId, string beforeItemId, bool beginGroup);

        /// <summary>
        /// Удалить команду
        /// </summary>
        void RemoveCommand(System.Guid itemId);

        /// <summary>
        /// Удалить команду
        /// </summary>
        void RemoveCommand(string itemId);
        
        /// <summary>
        /// Количество команд
        /// </summary>
        int Count
        {
            // Number of commands on this toolbar; the int indexer runs from 0 to Count − 1.
            get;
        }
        
        /// <summary>
        /// Команда
        /// </summary>
        IBarCommand this[int index]
        {
            // Returns IBarCommand, not IPlugInRibbonCommand, so toolbar commands are read through
            // a different interface even though they are placed with the same four AddCommand
            // overload shapes as ribbon groups.
            get;
        }
        
        /// <summary>
        /// Команда
        /// </summary>
        IBarCommand this[System.Guid itemId]
        {
            get;
        }
        
        /// <summary>
        /// Команда
        /// </summary>
        IBarCommand this[string itemId]
        {
            get;
        }
        
        /// <summary>
        /// Видимость команд
        /// </summary>
        bool Visible
        {
            // One flag for the whole toolbar, distinct from the visibility of each command on it.
            get; set;
        }
    }
    
    /// <summary>
    /// Коллекция панелей команд
    /// </summary>
    public interface IToolBars
    {
        
        /// <summary>
        /// Количество панелей
        /// </summary>
        int Count
        {
            // Number of toolbars; lookups are by position or by the Guid given to Add.
            get;
        }
        
        /// <summary>
        /// Панель команд
        /// </summary>
        IToolBar this[int index]
        {
            get;
        }
        
        /// <summary>
        /// Панель команд
        /// </summary>
        IToolBar this[System.Guid toolBarId]
        {
            // Lookup by the Guid passed to Add(toolBarId, name); Remove takes the same Guid.
            get;
        }
        
        /// <summary>
        /// Добавить панель команд
        /// </summary>
        IToolBar Add(System.Guid toolBarId, string name);

        /// <summary>
        /// Удалить панель команд
        /// </summary>
        void Remove(System.Guid toolBarId);
    }
    
    /// <summary>
    /// Интерфейс колонки дерева
    /// </summary>
    public interface ITreeColumn : IDataColumn
    {
        
        /// <summary>
        /// Порядок сортировки
        /// </summary>
        System.Windows.Forms.SortOrder SortOrder
        {
            // System.Windows.Forms.SortOrder has None, Ascending and Descending.
            get;
            set;
        }
        
        /// <summary>
        /// Индекс порядка сортировки
        /// </summary>
        int SortIndex
        {
            // Settable int, separate from SortOrder.
            get;
            set;
        }
    }
    
    /// <summary>
    /// Интерфейс древовидного контрола данных в плагине
    /// </summary>
    public interface ITreeControl : IDataControl
    {
        
        /// <summary>
        /// ITreeControl extends IDataControl and ITreeDataControl does not, yet both declare
        /// ExpandAll and CollapseAll; a class implementing both satisfies each pair with one public
        /// method, since the signatures match.
        /// </summary>
        void ExpandAll();

        /// <summary>
        /// Parameterless, like ExpandAll; ITreeDataNode declares the same pair per node.
        /// </summary>
        void CollapseAll();
    }
    
    /// <summary>
    /// Интерфейс древовидного контрола данных
    /// </summary>
    public interface ITreeDataControl
    {
        
        /// <summary>
        /// Запрос индекса изображения выбранного узла
        /// </summary>
        event System.EventHandler<DataControlGetSelectImageIndexEventArgs> GetSelectImage;
        
        /// <summary>
        /// Запрос индекса изображения состояния узла
        /// </summary>
        event System.EventHandler<DataControlGetStateImageIndexEventArgs> GetStateImage;
        
        /// <summary>
        /// Узлы в древовидных данных
        /// </summary>
        ITreeDataNodes Nodes
        {
            // Top-level node collection; each ITreeDataNode has its own Nodes collection of the
            // same type.
            get;
        }
        
        /// <summary>
        /// Узел с фокусом
        /// </summary>
        ITreeDataNode FocusedNode
        {
            // Read-only; there is no setter for the focused node in this contract.
            get;
        }
        
        /// <summary>
        /// Имя колонки ключа
        /// </summary>
        string KeyFieldName
        {
            // KeyFieldName, ParentFieldName, ImageIndexFieldName and PreviewFieldName are plain
            // strings, so the compiler does not check them against the data's column names.
            get; set;
        }
        
        /// <summary>
        /// Имя колонки родительской ветки
        /// </summary>
        string ParentFieldName
        {
            get; set;
        }
        
        /// <summary>
        /// Имя колонки с индексом изображения
        /// </summary>
        string ImageIndexFieldName
        {
            get; set;
        }
        
        /// <summary>
        /// Имя колонки с предпросмотром
        /// </summary>
        string PreviewFieldName
        {
            get; set;
        }
        
        /// <summary>
        /// Вернуть узел соответствующий строке
        /// </summary>
        ITreeDataNode GetNode(Zenvidex.Fenvolin.Data.BizObject row);

        /// <summary>
        /// Same parameterless pair as on ITreeControl.
        /// </summary>
        void ExpandAll();

        void CollapseAll();
        
        /// <summary>
        /// Вычислить элемент дерева по заданным координатам
        /// </summary>
        ITreeHitInfo CalcTreeHitInfo(System.Drawing.Point hitPoint);
    }
    
    /// <summary>
    /// Интерфейс узла в древовидных данных
    /// </summary>
    public interface ITreeDataNode
    {
        
        /// <summary>
        /// Ссылка на строку данных в узле
        /// </summary>
        Zenvidex.Fenvolin.Data.BizObject Row
        {
            // Read-only link from a node to its BizObject; ITreeDataControl.GetNode(BizObject)
            // goes the other way.
            get;
        }
        
        /// <summary>
        /// Узел раскрыт
        /// </summary>
        bool Expanded
        {
            // Settable flag; Expand and Collapse are also declared as methods below.
            get; set;
        }
        
        /// <summary>
        /// Узел с родительской ветви
        /// </summary>
        ITreeDataNode ParentNode
        {
            // Read-only; the node collection also exposes a ParentNode.
            get;
        }
        
        /// <summary>
        /// Имеет ли узел дочерние узлы
        /// </summary>
        bool HasChildren
        {
            // Read-only; the Nodes collection gives the children themselves.
            get;
        }
        
        /// <summary>
        /// Коллекция дочерних узлов
        /// </summary>
        ITreeDataNodes Nodes
        {
            get;
        }
        
        /// <summary>
        /// Первый узел
        /// </summary>
        ITreeDataNode FirstNode
        {
            // FirstNode and LastNode are also declared on ITreeDataNodes, so the first and last
            // child can be reached from either the node or its collection.
            get;
        }
        
        /// <summary>
        /// Последний узел
        /// </summary>
        ITreeDataNode LastNode
        {
            get;
        }
        
        /// <summary>
        /// Следующий узел
        /// </summary>
        ITreeDataNode NextNode
        {
            get;
        }
        
        /// <summary>
        /// Следующий видимый узел
        /// </summary>
        ITreeDataNode NextVisibleNode
        {
            // Two families of neighbours: NextNode/PrevNode and NextVisibleNode/PrevVisibleNode;
            // the second depends on visibility, which the settable Visible and Expanded can
            // change.
            get;
        }
        
        /// <summary>
        /// Предыдущий узел
        /// </summary>
        ITreeDataNode PrevNode
        {
            get;
        }
        
        /// <summary>
        /// Предыдущий видимый узел
        /// </summary>
        ITreeDataNode PrevVisibleNode
        {
            get;
        }
        
        /// <summary>
        /// Cамый верхний узел в иерархии родительских узлов
        /// </summary>
        ITreeDataNode RootNode
        {
            // Read-only top of the parent chain.
            get;
        }
        
        /// <summary>
        /// Глубина узла в иерархии дерева
        /// </summary>
        int Level
        {
            // Read-only int depth; it follows from where the node sits rather than being assigned.
            get;
        }
        
        /// <summary>
        /// Видимый узел контрола в данный момент
        /// </summary>
        bool Visible
        {
            // Settable per node, unlike ITreeDataNodes, which has no visibility flag.
            get; set;
        }
        
        /// <summary>
        /// Expand and Collapse act on this node; ExpandAll and CollapseAll are declared separately
        /// beside them.
        /// </summary>
        void Expand();

        void ExpandAll();

        void Collapse();

        void CollapseAll();
    }
    
    /// <summary>
    /// Интерфейс коллекции объектов TreeDataNode
    /// </summary>
    public interface ITreeDataNodes
    {
        
        /// <summary>
        /// Количество объектов TreeDataNode
        /// </summary>
        int Count
        {
            // Count with the int indexer gives positional access from 0 to Count − 1.
            get;
        }

        /// <summary>
        /// Возврат объектов TreeDataNode в коллекции по индексу
        /// </summary>
        ITreeDataNode this[int index]
        {
            get;
        }
        
        /// <summary>
        /// Первый объект TreeDataNode
        /// </summary>
        ITreeDataNode FirstNode
        {
            get;
        }
        
        /// <summary>
        /// Последний объект TreeDataNode
        /// </summary>
        ITreeDataNode LastNode
        {
            get;
        }
        
        /// <summary>
        /// Родительский объект TreeDataNode
        /// </summary>
        ITreeDataNode ParentNode
        {
            // Read-only; it is declared on the collection as well as on each node.
            get;
        }
    }
    
    /// <summary>
    /// Информация об элементе дерева в заданной точке
    /// </summary>
    public interface ITreeHitInfo
    {
        
        /// <summary>
        /// Колонка
        /// </summary>
        ITreeColumn Column
        {
            // Column, Node and HitInfoType are filled by ITreeDataControl.CalcTreeHitInfo for one
            // point; HitInfoType takes a TreeHitInfoType value.
            get;
        }
        
        /// <summary>
        /// Строка
        /// </summary>
        ITreeDataNode Node
        {
            get;
        }
        
        /// <summary>
        /// Тип элемента
        /// </summary>
        TreeHitInfoType HitInfoType
        {
            // Read-only; TreeHitInfoType has 23 members, numbered 0 to 22.
            get;
        }
    }
    
    /// <summary>
    /// Параметры дерева
    /// </summary>
    public interface ITreeOptions
    {
        
        /// <summary>
        /// Начальный узел виден
        /// </summary>
        bool ShowRoot
        {
            // All ITreeOptions flags are independent settable properties; TreeLineStyle is an enum
            // of seven styles numbered 0 to 6.
            get; set;
        }
        
        /// <summary>
        /// Стиль линии дерева
        /// </summary>
        TreeLineStyle TreeLineStyle
        {
            get; set;
        }
        
        /// <summary>
        /// Отображать колонки и их заголовки
        /// </summary>
        bool ShowColumns
        {
            get; set;
        }
        
        /// <summary>
        /// Узлы мышью можно перетаскивать
        /// </summary>
        bool DragNode
        {
            get; set;
        }
        
        /// <summary>
        /// Пользователь может изменять значения в ячейках
        /// </summary>
        bool AllowEdit
        {
            get; set;
        }
        
        /// <summary>
        /// Высота строки подбирается автоматически по содержимому ячеек
        /// </summary>
        bool RowAutoHeight
        {
            // Settable flag, independent of the other options.
            get; set;
        }
    }
    
    /// <summary>
    /// Интерфейс источника просмотра
    /// </summary>
    public interface IViewerSource
    {
        
        /// <summary>
        /// Имя файла по индексу
        /// </summary>
        string GetFileName(int index, Zenvidex.Fenvolin.Data.BizObjectList dataSource, long 
                ownerId);
        
        /// <summary>
        /// Takes no arguments, whereas GetFileName receives an index, a BizObjectList and an
        /// ownerId on every call, so it applies to the source as a whole.
        /// </summary>
        void ClearCache();
    }
    
    /// <summary>
    /// Интерфейс информации об источнике просмотра
    /// </summary>
    public interface IViewerSourceInfo
    {
        
        /// <summary>
        /// The property is named IViewerSource, the same as its type; C# accepts a member named
        /// after its own type and resolves each use by context.
        /// </summary>
        IViewerSource IViewerSource
        {
            get;
        }
        
        /// <summary>
        /// Read-only caption; IPlugInDataFormViewers.AddViewerSource takes a caption language
        /// identifier and a translate flag for it.
        /// </summary>
        string Caption
        {
            get;
        }
    }
    
    /// <summary>
    /// Режим отрисовки иконки
    /// </summary>
    public enum IconDrawMode
    {
        
        /// <summary>
        /// Игнорируется
        /// </summary>
        None = 0,
        
        /// <summary>
        /// В виде вектора
        /// </summary>
        Svg = 1,
        
        /// <summary>
        /// В виде набора точек
        /// </summary>
        Bitmap = 2,
    }
    
    /// <summary>
    /// Область хранения сводных данных (перекрестный запрос)
    /// </summary>
    public enum PivotArea
    {
        
        /// <summary>
        /// Строки
        /// </summary>
        RowArea = 0,
        
        /// <summary>
        /// Колонки
        /// </summary>
        ColumnArea = 1,
        
        /// <summary>
        /// Фильтр
        /// </summary>
        FilterArea = 2,
        
        /// <summary>
        /// Данные
        /// </summary>
        DataArea = 3,
    }
    
    /// <summary>
    /// Стандартные кнопки на форме плагина
    /// </summary>
    [System.FlagsAttribute()]
    public enum PlugInFormButtons
    {
        
        /// <summary>
        /// Кнопка "Ок"
        /// </summary>
        OK = 1,
        
        /// <summary>
        /// Кнопка "Применить"
        /// </summary>
        Apply = 2,
        
        /// <summary>
        /// Кнопка "Отмена"
        /// </summary>
        Cancel = 4,
        
        /// <summary>
        /// Кнопка "Помощь"
        /// </summary>
        Help = 8,
        
        /// <summary>
        /// Кнопка "Закрыть"
        /// </summary>
        Close = 16,
        
        /// <summary>
        /// Кнопка "Максимизировать"
        /// </summary>
        Maximize = 32,
        
        /// <summary>
        /// Кнопка "Минимизировать"
        /// </summary>
        Minimize = 64,
        
        /// <summary>
        /// Показывать в TaskBar
        /// </summary>
        TaskBar = 128,
        
        /// <summary>
        /// Кнопка "Назад"
        /// </summary>
        Previous = 256,
        
        /// <summary>
        /// Кнопка "Вперед"
        /// </summary>
        Next = 512,
        
        /// <summary>
        /// Кнопка "Новый"
        /// </summary>
        NewItem = 1024,
        
        /// <summary>
        /// Кнопка "Изменить"
        /// </summary>
        Edit = 2048,
        
        // Buttons and options the shell's forms set: modal, application, customization, print, print preview, settings.
        Modal = 4096,
        Application = 8192,
        CustomizationButton = 16384,
        Print = 32768,
        PrintPreview = 65536,
        Settings = 131072,
    }
    
    public static class PlugInFormButtonsExtensions
    {
        /// <summary>True when buttons holds any of the given flags.</summary>
        public static bool HasAnyFlag(this PlugInFormButtons buttons, PlugInFormButtons flags) => (buttons & flags) != 0;
    }
    
    /// <summary>
    /// Типы событий для PlugInForm
    /// </summary>
    public enum PlugInFormEventType
    {
        /// <summary>
        /// The values 0 to 23 are fixed by explicit numbers, so inserting a member elsewhere does
        /// not shift the others; a new kind keeps existing numbers stable only with an unused value
        /// such as 24. default(PlugInFormEventType) is Custom.
        /// </summary>
        Custom = 0,
        Scroll = 1,
        DetailFormOpening = 2,
        DetailFormClosing = 3,
        SetFolderID = 4,
        Apply = 5,
        Cancel = 6,
        ClickOk = 7,
        DetailFormChanged = 8,
        ActivateForm = 9,
        CaptionChanged = 10,
        IconChanged = 11,
        /// <summary>
        /// MDI and SDI are the standard Windows terms for multiple- and single-document interfaces;
        /// FormClosedMdi and FormClosedSdi are separate event kinds for each window mode.
        /// </summary>
        FormClosedMdi = 12,
        FormClosedSdi = 13,
        GetOwnerForm = 14,
        UnbindDetailForm = 15,
        DragnDropBroadcast = 16,
        ClosingForm = 17,
        ClickCancel = 18,
        ClickHelp = 19,
        ClickApply = 20,
        UpdateButtons = 21,
        MakeFloat = 22,
        ParentChanged = 23,
        // The shell's own notifications between its forms (BaseForm, PlugInForm, MultiForm, DataForm, DetailForm,
        // EditDialog, DragInfo), from 24 on.
        UpdateForm = 24,
        CloseRootForm = 25,
        ShowForm = 26,
        UnBindForm = 27,
        UnBindFormRequest = 28,
        GetFormParams = 29,
        GetMasterPlugInForm = 30,
        RequestForm = 31,
        DataSourceChanged = 32,
        FormClosed = 33,
        FormDisposed = 34,
        FormHintChanged = 35,
        ClipboardNotify = 36,
        CommandsChanged = 37,
        Credentials = 38,
        DetailItemsChanged = 39,
        NotifyMaster = 40,
        NotifyParentForm = 41,
        On_InternalFormCreate = 42,
        On_InternalFormDestroy = 43,
        PostApplyEdit = 44,
        ProcessCurrentItemClipFromDetail = 45,
        ProcessDetailFormParamsReq = 46,
        SetCurrentItemClip = 47,
    }
    
    /// <summary>
    /// Результат показа диалога
    /// </summary>
    public enum PlugInFormShowResult
    {
        
        /// <summary>
        /// Отмена
        /// </summary>
        Cancel = 0,
        
        /// <summary>
        /// Ок
        /// </summary>
        Ok = 1,
        
        /// <summary>
        /// Да
        /// </summary>
        Yes = 1,
        
        /// <summary>
        /// Нет
        /// </summary>
        No = 2,
    }
    
    /// <summary>
    /// The type of IPlugInForm.FormState. default(PlugInFormState) is Hidden = 0, so an unset field
    /// reads as Hidden. It is distinct from PlugInFormShowResult, the ShowDialog return type, where
    /// Ok and Yes share the value 1 and so compare equal.
    /// </summary>
    public enum PlugInFormState
    {
        
        /// <summary>
        /// Скрыта
        /// </summary>
        Hidden = 0,
        
        /// <summary>
        /// Плавающая
        /// </summary>
        Floating = 1,
        
        /// <summary>
        /// Диалог
        /// </summary>
        Dialog = 2,
        
        /// <summary>
        /// Удалена
        /// </summary>
        Disposed = 3,
        
        /// <summary>
        /// Подчиненная
        /// </summary>
        Child = 4,
        
        /// <summary>
        /// Корневая
        /// </summary>
        Root = 5,
        
        // States the shell tests: the active form, a shown one, and a form showing one item or a list.
        Active = 6,
        Visible = 7,
        Item = 8,
        List = 9,
    }
    
    /// <summary>
    /// Fixed command identifiers as GUID strings for the standard menu commands, for the string
    /// overloads of AddCommand, RemoveCommand and the string indexers. They are const, so the
    /// compiler copies each value into every assembly that uses it, and a changed value reaches a
    /// plug-in only after that plug-in is rebuilt.
    /// </summary>
    public static class PlugInMenuCommand
    {
        
        /// <summary>
        /// The names File, Edit, Window, Help and Exit appear in more than one of these constant
        /// classes with different values; all are strings, so using PlugInMenuCommand.Edit where a
        /// page group id is wanted still compiles.
        /// </summary>
        public const string File = "158FD76B-49D6-460d-A69F-2DF626D990FD";
        
        public const string Connect = "2C4D6DE0-A5CB-44d3-A832-BC7A25FDCA93";
        
        public const string Disconnect = "C2C7AAB6-7C0B-43ca-98A6-D93B28F3F56B";
        
        public const string Exit = "FB6AFC22-8D8E-481f-8624-177A51C3F65E";
        
        public const string Edit = "000FB3E5-2DE5-4100-B16C-1E733DC3063C";
        
        public const string Cut = "5512A0A8-B2F8-4ebf-B870-33A626FF5B2A";
        
        public const string Copy = "4BF61B6D-E750-43a2-8E16-2B3B832E4821";
        
        public const string Paste = "5849ECD1-D69F-4cab-95EE-E9F00CFE5BAA";
        
        /// <summary>
        /// Written with braces, unlike its neighbours; new Guid and Guid.Parse accept both forms
        /// and ignore hex case, so the parsed values compare equal, while an ordinal string
        /// comparison treats the braced and bare text as different.
        /// </summary>
        public const string PasteAs = "{C5FBCEAA-1A00-4591-8BC1-A31471163F60}";
        
        public const string ClearSelection = "F055AA56-9E6F-4833-ADED-4C0B892FCCF3";
        
        public const string SelectAll = "9E9AE596-2572-45cf-ACBC-910D6C4F9401";
        
        public const string Tools = "D32F0075-1CB7-4fbd-B532-29BD8B3FA847";
        
        public const string AddInManager = "AAC846CA-C4F8-4c20-867C-BEE68152F9CC";
        
        public const string Settings = "54C3EF98-F873-4a97-8129-0EC4875295DF";
        
        public const string Window = "D517BECC-F0DC-4855-AE7C-9327918F481F";
        
        public const string Floating = "9B598093-3C11-49e3-BCF7-3BCE6519BEBB";
        
        public const string Dockable = "2CAE82AE-6307-486d-8907-7198C829CD41";
        
        public const string Tabbed = "442B7E1C-B1B8-4925-9BAF-A8F5288EB89B";
        
        public const string Help = "52C5327E-346E-40f7-BC59-767E4DF15645";
        
        public const string About = "2EB1BE7A-4DF9-4a95-B58F-EFE8DC143125";
        
        public const string ReportTemplates = "F2F33752-9401-41e7-9F00-FA511D44752B";
    }
    
    /// <summary>
    /// Identifiers for standard ribbon page groups, for the string overloads of
    /// IPlugInRibbonPageGroups: its indexer, the beforeItemId of AddPageGroup, and RemovePageGroup.
    /// </summary>
    public static class PlugInRibbonPageGroupId
    {
        
        public const string File = "FE631A24-3E3F-4c70-A3C8-64C0E200A791";
        
        public const string Window = "07F87BA2-A59F-458f-86D8-A1B6F41E0643";
        
        public const string Help = "A838B14C-458B-4273-8499-0E7394FAE1DE";
        
        public const string Catalogs = "AD764797-30A0-42a4-919E-9FC20A00BA2D";
        
        public const string Exit = "1C00925C-8F72-4c16-95F6-E78059492A19";
        
        public const string Edit = "31795A1B-D8F0-482d-909D-2303F76E6DB4";
        
        public const string Details = "5416BA36-A8A0-43e9-B38E-1F0F9B8141EC";
        
        public const string ClipBoard = "D70DF75C-91FD-4b09-8E0F-D68F75A70AF8";

        /// <summary>
        /// These four names end in PageGroupId, unlike the members above, but are used the same
        /// way.
        /// </summary>
        public const string AdministrationCatalogsPageGroupId = "0FDB18D7-6335-4f37-8AAD-DC5EF07AF144";

        public const string AdministrationEventsPageGroupId = "1419A67F-00BB-4e05-8B34-6353209638E3";

        public const string AdministrationImportPageGroupId = "A68C4858-BC19-4b02-A472-8BD659A52500";

        public const string ConfigurationsPageGroupId = "FD0B9A1F-C61B-42b6-A955-997577F02B90";
    }
    
    /// <summary>
    /// Identifiers for the standard ribbon pages, for the string overloads of IPlugInRibbonPages;
    /// its Contains takes only a Guid, so there the value is passed as new
    /// Guid(PlugInRibbonPageId.CommonPage).
    /// </summary>
    public static class PlugInRibbonPageId
    {
        
        public const string CommonPage = "69AAB748-7144-4e12-B9EC-10329C7BF8CB";
        
        /// <summary>
        /// Uses upper-case hex in its fourth group where the others use lower case; Guid parsing
        /// ignores case, so only raw string comparisons see a difference.
        /// </summary>
        public const string WorkspacePage = "F3D762FB-1502-44AD-A74B-12E45FA42A5E";

        public const string AdministrationPage = "A818D793-55C7-4403-AAC7-4FA5391D50F1";

        public const string EditPage = "9A8F88DF-9638-4b0f-AB7B-699A5B6DF27D";
    }
    
    /// <summary>
    /// Тип события контекстного меню
    /// </summary>
    public enum PopupMenuEvent
    {
        /// <summary>
        /// Three members in numeric order: BeforePopup 0, Popup 1, CloseUp 2;
        /// default(PopupMenuEvent) is BeforePopup.
        /// </summary>
        BeforePopup = 0,
        Popup = 1,
        CloseUp = 2,
    }
    
    /// <summary>
    /// Тип связи точки
    /// </summary>
    public enum SeriesPointLinkType
    {
        /// <summary>
        /// The four dependency kinds of project scheduling, where FinishToStart means the second
        /// task starts once the first finishes; these values are passed to
        /// ISeriesPointRelations.Add, and default(SeriesPointLinkType) is FinishToStart.
        /// </summary>
        FinishToStart = 0,
        StartToStart = 1,
        FinishToFinish = 2,
        StartToFinish = 3,
    }
    
    /// <summary>
    /// Выравнивание текста
    /// </summary>
    public enum TextAlignment
    {
        /// <summary>
        /// Default is 0, so an unset TextAlignment field reads as Default rather than Left.
        /// </summary>
        Default = 0,
        Left = 1,
        Right = 2,
        Center = 3,
    }
    
    /// <summary>
    /// Display kinds for values; Default is 0 and Custom is 10, so a zero-initialised field reads
    /// as Default.
    /// </summary>
    public enum TextStyle
    {
        Default = 0,
        Text = 1,
        Numeric = 2,
        Date = 3,
        Time = 4,
        DateTime = 5,
        Percent = 6,
        ByteSize = 7,
        Duration = 8,
        Currency = 9,
        Custom = 10,
    }
    
    /// <summary>
    /// The regions CalcTreeHitInfo reports through ITreeHitInfo.HitInfoType; None is 0 and
    /// therefore the default value, and NodeCheckBox is the last at 22.
    /// </summary>
    public enum TreeHitInfoType
    {
        None = 0,
        Empty = 1,
        ColumnButton = 2,
        BehindColumn = 3,
        Column = 4,
        ColumnEdge = 5,
        RowIndicator = 6,
        RowIndicatorEdge = 7,
        RowIndent = 8,
        Row = 9,
        RowPreview = 10,
        RowFooter = 11,
        Cell = 12,
        Button = 13,
        StateImage = 14,
        SelectImage = 15,
        SummaryFooter = 16,
        CustomizationForm = 17,
        VScrollBar = 18,
        HScrollBar = 19,
        FixedLeftDiv = 20,
        FixedRightDiv = 21,
        NodeCheckBox = 22,
    }
    
    /// <summary>
    /// Линии в дереве
    /// </summary>
    public enum TreeLineStyle
    {
        
        /// <summary>
        /// Не выводить
        /// </summary>
        None = 0,
        
        /// <summary>
        /// Темная линия
        /// </summary>
        Dark = 1,
        
        /// <summary>
        /// Светлая линия
        /// </summary>
        Light = 2,
        
        /// <summary>
        /// Большие
        /// </summary>
        Large = 3,
        
        /// <summary>
        /// Полупрозрачная
        /// </summary>
        Percent50 = 4,
        
        /// <summary>
        /// Сплошная линия
        /// </summary>
        Solid = 5,
        
        /// <summary>
        /// Широкая линия
        /// </summary>
        Wide = 6,
    }
    }
