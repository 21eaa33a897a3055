/*
 * Wraps one host ribbon command for a plug-in and forwards each member to the wrapped
 * BaseRibbonCommand. Writes are gated on an ownership flag that is fixed at construction. Changes
 * to appearance, shortcut, tag and action events from a non-owning plug-in are dropped without
 * error. Enabled, Visible, Execute and the EventHandler event work for every plug-in. String
 * identifiers are parsed to Guid before the Guid overloads run.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Base.Common;
using Zenvidex.Fenvolin.Tools;
namespace Zenvidex.Fenvolin.Forms;

public abstract class BasePlugInRibbonCommand : IPlugInRibbonCommand, IObjectListItem
{
    private readonly PlugInRibbonCommands _plugInRibbonCommands;
    private readonly BaseRibbonCommand _baseRibbonCommand;
    /// <summary>
    /// True when the plug-in holding this wrapper owns the command; it never changes after
    /// construction, so every check below gets the same answer.
    /// </summary>
    private readonly bool _thisPlugIn;

    internal BasePlugInRibbonCommand(PlugInRibbonCommands plugInRibbonCommands, BaseRibbonCommand baseRibbonCommand,
        bool thisPlugIn)
    {
        _plugInRibbonCommands = plugInRibbonCommands;
        _baseRibbonCommand = baseRibbonCommand;
        _thisPlugIn = thisPlugIn;
    }

    internal bool ThisPlugIn => _thisPlugIn;

    internal BaseRibbonCommand BaseRibbonCommand => _baseRibbonCommand;

    public Guid ItemId => _baseRibbonCommand.ItemId;

    public string Caption
    {
        get => _baseRibbonCommand.Caption;
        set
        {
            // A non-owner's assignment is ignored without an exception, while an owner's value
            // goes through SetCaption with translation switched on.
            if (!_thisPlugIn) return;
            SetCaption(value, true);
        }
    }

    public string ToolTip
    {
        get => _baseRibbonCommand.ToolTip;
        set
        {
            if (!_thisPlugIn) return;
            SetToolTip(value, true);
        }
    }

    public void SetCaption(string caption, bool translate)
    {
        if (!_thisPlugIn) return;
        _baseRibbonCommand.SetCaption(caption, translate);
    }


    public void SetToolTip(string tooltip, bool translate)
    {
        if (!_thisPlugIn) return;
        _baseRibbonCommand.SetToolTip(tooltip, translate);
    }

    public Image IconGlyph
    {
        get => _baseRibbonCommand.IconGlyph;
        set
        {
            if (!_thisPlugIn) return;
            _baseRibbonCommand.IconGlyph = value;
        }
    }

    public Image LargeIconGlyph
    {
        get => _baseRibbonCommand.LargeIconGlyph;
        set
        {
            if (!_thisPlugIn) return;
            _baseRibbonCommand.LargeIconGlyph = value;
        }
    }

    public ISvgImage SvgImage
    {
        get => _baseRibbonCommand.SvgImage;
        set
        {
            if (!_thisPlugIn) return;
            _baseRibbonCommand.SvgImage = value;
        }
    }

    public event EventHandler<ActionExecuteEventArgs> ActionExecute
    {
        add
        {
            // Handlers from a non-owning plug-in are never attached, so they never run; the
            // matching remove is gated the same way.
            if (!_thisPlugIn) return;
            _baseRibbonCommand.ActionExecute += value;
        }
        remove
        {
            if (!_thisPlugIn) return;
            _baseRibbonCommand.ActionExecute -= value;
        }
    }

    public event EventHandler<ActionUpdateEventArgs> ActionUpdate
    {
        add
        {
            if (!_thisPlugIn) return;
            _baseRibbonCommand.ActionUpdate += value;
        }
        remove
        {
            if (!_thisPlugIn) return;
            _baseRibbonCommand.ActionUpdate -= value;
        }
    }

    public BarCommandPaintStyle PaintStyle
    {
        get => _baseRibbonCommand.PaintStyle;
        set
        {
            if (!_thisPlugIn) return;
            _baseRibbonCommand.PaintStyle = value;
        }
    }

    /// <summary>
    /// Returns early if the wrapped command already holds itemId. Otherwise the child is looked up
    /// in the plug-in command collection and added only when that child is owned by this plug-in,
    /// so the child's ownership decides, not this container's. A child that is not a
    /// PlugInRibbonCommand makes the cast throw InvalidCastException.
    /// </summary>
    public void AddCommand(Guid itemId, Guid beforeItemId, bool beginGroup)
    {
        if (_baseRibbonCommand.ContainsCommand(itemId)) return;
        if (((PlugInRibbonCommand)_plugInRibbonCommands[itemId]).ThisPlugIn)
            _baseRibbonCommand.AddCommand(itemId, beforeItemId, beginGroup);
    }

    /// <summary>
    /// new Guid(string) throws FormatException for a malformed identifier and ArgumentNullException
    /// for null, before any ownership check runs.
    /// </summary>
    public void AddCommand(Guid itemId, string beforeItemId, bool beginGroup)
    {
        AddCommand(itemId, MainRibbonCommands.ToId(beforeItemId), beginGroup);
    }

    public void AddCommand(string itemId, Guid beforeItemId, bool beginGroup)
    {
        AddCommand(MainRibbonCommands.ToId(itemId), beforeItemId, beginGroup);
    }

    public void AddCommand(string itemId, string beforeItemId, bool beginGroup)
    {
        AddCommand(MainRibbonCommands.ToId(itemId), MainRibbonCommands.ToId(beforeItemId), beginGroup);
    }

    public void RemoveCommand(Guid itemId)
    {
        // Looks the child up through the wrapped command's own indexer and removes it only when
        // that child belongs to this plug-in.
        if (((PlugInRibbonCommand)_baseRibbonCommand[itemId]).ThisPlugIn)
            _baseRibbonCommand.RemoveCommand(itemId);
    }

    public void RemoveCommand(string itemId)
    {
        RemoveCommand(MainRibbonCommands.ToId(itemId));
    }

    public void ClearCommands()
    {
        // Always throws, even for an owner, so children must be removed one at a time through
        // RemoveCommand.
        throw new Exception(
            ConstantString.EditorConstant.ValidatePlugInCommands);
    }

    public int Count => _baseRibbonCommand.Count;


    public object Tag
    {
        get
        {
            // A non-owner reads null, so it cannot see another plug-in's tag, and its writes are
            // dropped.
            if (!ThisPlugIn) return null;
            return _baseRibbonCommand.Tag;
        }
        set
        {
            if (ThisPlugIn)
                _baseRibbonCommand.Tag = value;
        }
    }

    public IPlugInRibbonCommand this[int index] => _baseRibbonCommand[index];

    public IPlugInRibbonCommand this[Guid itemId] => _baseRibbonCommand[itemId];

    public IPlugInRibbonCommand this[string itemId] => this[MainRibbonCommands.ToId(itemId)];

    /// <summary>
    /// Enabled and Visible have no ownership check, so any plug-in may enable, disable, show or
    /// hide the command.
    /// </summary>
    public bool Enabled
    {
        get => _baseRibbonCommand.Enabled;
        set => _baseRibbonCommand.Enabled = value;
    }

    public Shortcut Shortcut
    {
        get => _baseRibbonCommand.Shortcut;
        set
        {
            if (_thisPlugIn) _baseRibbonCommand.Shortcut = value;
        }
    }

    public bool Visible
    {
        get => _baseRibbonCommand.Visible;
        set => _baseRibbonCommand.Visible = value;
    }

    public bool Global => _baseRibbonCommand.Global;

    public void Execute()
    {
        _baseRibbonCommand.Execute();
    }

    public event EventHandler<BarCommandEventArgs> EventHandler
    {
        add
        {
            // Removing before adding keeps at most one subscription per delegate: if the same
            // handler is added twice, one event still calls it once.
            _baseRibbonCommand.EventHandler -= value;
            _baseRibbonCommand.EventHandler += value;
        }
        remove => _baseRibbonCommand.EventHandler -= value;
    }


    /// <summary>
    /// ItemId in string form is the object list key, so two wrappers of the same command share a
    /// key.
    /// </summary>
    public string HashCode => _baseRibbonCommand.ItemId.ToString();
}
