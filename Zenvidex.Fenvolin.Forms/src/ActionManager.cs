/*
 * Routes shortcut keystrokes to actions and keeps action lists refreshed, through one process-wide
 * instance that Initialize creates and Shutdown disposes. The instance acts as an application
 * message filter: for the two message codes it tests, it turns the key into a Shortcut and checks
 * it against a cached set. If the shortcut is known, it finds the control that owns the window
 * handle and searches outward from that control for a registered action list bound to the
 * shortcut. If nothing local claims the key, it searches the first open form for global actions.
 * On each idle pass it also calls Update on every registered action list.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraTab;

namespace Zenvidex.Fenvolin.Forms
{
  public sealed class ActionManager : IDisposable, IMessageFilter
  {
    #region Fields

    /// <summary>
    /// Links keyed by the component type they serve; GetControlLink chooses among these keys.
    /// </summary>
    private readonly IDictionary<Type, IActionComponentLink> _linkList;
    private readonly ICollection<IActionList> _lists;
    /// <summary>
    /// Cache of every shortcut that some registered list binds, so PreFilterMessage can pass
    /// unknown keys through without walking any control tree.
    /// </summary>
    private readonly ISet<Shortcut> _shortcuts;
    /// <summary>
    /// Maps an object's exact runtime type to the _linkList key chosen for it, so the type search
    /// runs once per runtime type.
    /// </summary>
    private readonly IDictionary<Type, Type> _typeMap;
    private static ActionManager _instance;

    #endregion

    #region Constructors

    private ActionManager()
    {
      _linkList = new Dictionary<Type, IActionComponentLink>();
      _lists = new Collection<IActionList>();
      _shortcuts = new HashSet<Shortcut>();
      _typeMap = new Dictionary<Type, Type>();
      System.Windows.Forms.Application.Idle += ApplicationIdleHandler;
      System.Windows.Forms.Application.AddMessageFilter(this);
    }

    #endregion

    #region Properties

    internal static ActionManager Instance
    {
      get
      {
        return _instance;
      }
      private set
      {
        _instance = value;
      }
    }

    #endregion

    #region Implementation

    /// <summary>
    /// Returning true consumes the message. Any exception, or a shortcut that no action handles,
    /// returns false, so the keystroke goes on to its normal target.
    /// </summary>
    public bool PreFilterMessage(ref Message m)
    {
      try
      {
        if ((m.Msg == 0x0100) || (m.Msg == 0x0104))
        {
          Keys modifierKeys = Control.ModifierKeys;
          // For these messages WParam holds the key code, and Control.ModifierKeys adds the
          // Ctrl/Shift/Alt state at the moment of the keystroke.
          Shortcut shortcut = HotKeyEditBox.CreateShortCut((Keys)m.WParam.ToInt32(), modifierKeys);
          if (_shortcuts.Contains(shortcut))
          {
            if (ProcessShortcut(shortcut, m.HWnd)) return true;
          }
        }
        return false;
      }
      catch (Exception)
      {
        return false;
      }
    }

    #endregion

    #region ActionManagerImplementation

    ~ActionManager()
    {
      Dispose();
    }

    public void RegisterActionList(IActionList actionList)
    {
      // Adding the same list twice has no effect, so each list is updated and searched only once.
      if (!_lists.Contains(actionList)) _lists.Add(actionList);
    }

    public void UnRegisterActionList(IActionList actionList)
    {
      if (_lists.Contains(actionList)) _lists.Remove(actionList);
    }

    public static void Initialize()
    {
      // Only one instance may exist at a time; Shutdown must run before Initialize can succeed
      // again.
      if (Instance != null) throw new ActionManagerExistsException();
      Instance = new ActionManager();
    }

    public static void Shutdown()
    {
      if (Instance != null)
      {
        Instance.Dispose();
        Instance = null;
      }
    }

    /// <summary>
    /// Registering or unregistering a list does not refresh this set, so changes to shortcuts only
    /// reach PreFilterMessage after this method runs.
    /// </summary>
    internal void UpdateCachedShortcuts()
    {
      _shortcuts.Clear();
      foreach (IActionList actionList in _lists)
        foreach (Action a in actionList.GetAllActionsWithShortcuts())
          _shortcuts.Add(a.Shortcut);
    }

    internal void AddControlLinkInternal(Type type, IActionComponentLink actionLink)
    {
      if (!_linkList.ContainsKey(type))
      {
        _linkList.Add(type, actionLink);
        // A new key can be a closer match for types that were already resolved, so every cached
        // resolution is discarded.
        _typeMap.Clear();
      }
    }

    internal IActionComponentLink GetControlLink(Object obj)
    {
      Type type;
      // Picks the most derived registered type that obj is an instance of. Example: if keys
      // Component and ToolStripItem are registered, a ToolStripMenuItem matches both, and
      // ToolStripItem wins because it is a subclass of Component. Between unrelated matching
      // types, whichever is enumerated first is kept. If no key matches, null is returned and
      // nothing is cached.
      if (!_typeMap.TryGetValue(obj.GetType(), out type))
      {
        foreach (Type t in _linkList.Keys)
        {
          if (t.IsInstanceOfType(obj))
          {
            if (type == null) type = t;
            else if (t.IsSubclassOf(type)) type = t;
          }
        }
        if (type != null)
        {
          _typeMap.Add(obj.GetType(), type);
        }
      }
      return type == null ? null : _linkList[type];
    }

    /// <summary>
    /// An exception from one list skips the remaining lists for that idle pass; they are updated
    /// again on the next pass.
    /// </summary>
    private void ApplicationIdleHandler(Object sender, EventArgs e)
    {
      System.Windows.Forms.Application.DoEvents();
      try
      {
        foreach (IActionList actionList in _lists)
          actionList.Update();
      }
      catch (Exception)
      {
      }
    }

    /// <summary>
    /// Local (non-global) actions are tried first, starting from the focused control. Only if none
    /// runs are global actions searched, from the first open form downward.
    /// </summary>
    private Boolean ProcessShortcut(Shortcut shortcut, IntPtr hwnd)
    {
      Control control = GetControl(hwnd);
      if (control == null) return false;
      var tabControl = control as XtraTabControl;
      // A tab control stands in for its selected page, so actions bound to the visible page take
      // effect.
      if (tabControl != null)
        control = tabControl.SelectedTabPage;
      if (control == null) return false;
      if (ProcessCheckFormUp(shortcut, control, false)) return true;
      if (System.Windows.Forms.Application.OpenForms.Count <= 0) return false;
      // The first form in OpenForms is the root of the global search.
      Form openForm = System.Windows.Forms.Application.OpenForms[0];
      return ProcessCheckFormDown(shortcut, openForm.Controls, openForm, true);
    }

    private static Control GetControl(IntPtr hwnd)
    {
      foreach (Form openForm in System.Windows.Forms.Application.OpenForms)
      {
        Control control = FindControl(openForm, hwnd);
        if (control != null) return control;
      }
      return null;
    }

    private static Control FindControl(Control parent, IntPtr hwnd)
    {
      if (parent.Handle == hwnd) return parent;
      foreach (Control control in parent.Controls)
      {
        Control foundControl = FindControl(control, hwnd);
        if (foundControl != null) return foundControl;
      }
      return null;
    }

    private Boolean ProcessCheckFormUp(Shortcut shortcut, Control control, Boolean global)
    {
      // A top-level control has no parent, so actions owned by the form itself are reached only
      // through its children's parent check or through the global search.
      if (control.Parent == null) return false;
      Control parent = control.Parent;
      // Order of search: the control itself, then each ancestor in turn (with the siblings at
      // every level), then this control's own children, then its siblings. The first action that
      // runs ends the search.
      return ExecuteAction(shortcut, control, global) || ProcessCheckFormUp(shortcut, parent, global) || ProcessCheckFormDown(shortcut, control.Controls, null, global) || ProcessCheckFormDown(shortcut, parent.Controls, control, global);
    }

    private Boolean ProcessCheckFormDown(Shortcut shortcut, Control.ControlCollection controls, Control ctrl, Boolean global)
    {
      foreach (Control control in controls)
      {
        // Hidden or disabled controls, and their whole subtrees, are skipped. ctrl excludes the
        // branch the caller has already searched.
        if ((control != ctrl) && control.Visible && control.Enabled)
        {
          var tabPage = control as XtraTabPage;
          // Of the pages in a tab control, only the selected page is searched.
          if (tabPage == null || tabPage.TabControl.SelectedTabPage == tabPage)
          {
            if (ExecuteAction(shortcut, control, global)) return true;
            if (ProcessCheckFormDown(shortcut, control.Controls, null, global)) return true;
          }
        }
      }
      return false;
    }

    private Boolean ExecuteAction(Shortcut shortcut, Control control, Boolean global)
    {
      foreach (IActionList actionList in _lists)
      {
        // A list counts for a control when its Parent is the control or the control's parent.
        if (ControlOwnsActionList(actionList, control))
        {
          foreach (Action action in actionList.GetActionsByShortcut(shortcut))
          {
            // Only actions whose IsGlobal flag matches the current pass, and that are enabled, can
            // run. The first one found runs.
            if (global == action.IsGlobal && action.Enabled)
            {
              try
              {
                action.Execute();
              }
              catch (Exception e)
              {
                // The failure is reported through the application's thread-exception handler, and
                // the shortcut is still treated as handled.
                System.Windows.Forms.Application.OnThreadException(e);
              }
              return true;
            }
          }
        }
      }
      return false;
    }

    private static Boolean ControlOwnsActionList(IActionList actionList, Control control)
    {
      return (actionList.Parent == control) || (actionList.Parent == control.Parent);
    }

    public void Dispose()
    {
      System.Windows.Forms.Application.Idle -= ApplicationIdleHandler;
      System.Windows.Forms.Application.RemoveMessageFilter(this);
      // The loop below ends only if each list's Dispose removes that list from _lists.
      ClearDisposableCollection(_lists);
      _typeMap.Clear();
      _linkList.Clear();
      _shortcuts.Clear();
    }

    private void ClearDisposableCollection<T>(ICollection<T> collection) where
      T : IDisposable
    {
      // First() is re-read each pass because disposing an item changes the collection.
      while (collection.Count > 0)
        collection.First().Dispose();
      collection.Clear();
    }

    #endregion
  }
}
