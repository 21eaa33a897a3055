/*
 * Wraps one host status bar section for a plug-in and forwards each property to the wrapped
 * BaseMainStatusSection. Text, width, alignment and image may be set by the owning plug-in, or by
 * any plug-in once the section is Shared. Any other such write throws ToolBarAccessDeniedException
 * instead of being ignored. Only the owner may change Shared itself, while BeginGroup, Visible and
 * the colours are open to every plug-in. Clicks on the wrapped section are raised again from the
 * wrapper.
 */
using System;
using System.Drawing;
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Tools;
namespace Zenvidex.Fenvolin.Forms;

internal abstract class BasePlugInStatusSection : IStatusSection, IObjectListItem
{
    internal PlugInRibbonStatusBar _plugInRibbonStatusBar;

    internal BaseMainStatusSection _baseMainStatusSection;

    private readonly bool _thisPlugIn;

    internal BasePlugInStatusSection(PlugInRibbonStatusBar plugInRibbonStatusBar,
        BaseMainStatusSection baseMainStatusSection, bool thisPlugIn)
    {
        _plugInRibbonStatusBar = plugInRibbonStatusBar;
        _baseMainStatusSection = baseMainStatusSection;
        _thisPlugIn = thisPlugIn;
        // Subscribing in the constructor relays clicks from creation onward, and the relays pass
        // this wrapper as sender, so plug-in handlers never receive the base section.
        _baseMainStatusSection.ItemClick += BaseMainStatusSection_ItemClick;
        _baseMainStatusSection.ItemDoubleClick += BaseMainStatusSection_ItemDoubleClick;
    }

    private void BaseMainStatusSection_ItemDoubleClick(object sender, EventArgs e)
    {
        ItemDoubleClick?.Invoke(this, e);
    }

    private void BaseMainStatusSection_ItemClick(object sender, EventArgs e)
    {
        ItemClick?.Invoke(this, e);
    }

    internal BaseMainStatusSection BaseMainStatusSection => _baseMainStatusSection;

    internal bool ThisPlugIn => _thisPlugIn;

    public int Width
    {
        get => _baseMainStatusSection.Width;
        set
        {
            // Allowed for the owner or for a shared section. With owner false and Shared true the
            // width is set; with both false it throws.
            if (ThisPlugIn || _baseMainStatusSection.Shared)
                _baseMainStatusSection.Width = value;
            else
                throw new ToolBarAccessDeniedException(this);
        }
    }

    public string Caption
    {
        get => _baseMainStatusSection.Caption;
        set
        {
            if (ThisPlugIn || _baseMainStatusSection.Shared)
                _baseMainStatusSection.Caption = value;
            else
                throw new ToolBarAccessDeniedException(this);
        }
    }

    public string Tooltip
    {
        get => _baseMainStatusSection.Tooltip;
        set
        {
            if (ThisPlugIn || _baseMainStatusSection.Shared)
                _baseMainStatusSection.Tooltip = value;
            else
                throw new ToolBarAccessDeniedException(this);
        }
    }

    public Alignment Alignment
    {
        get => _baseMainStatusSection.Alignment;
        set
        {
            if (ThisPlugIn || _baseMainStatusSection.Shared)
                _baseMainStatusSection.Alignment = value;
            else
                throw new ToolBarAccessDeniedException(this);
        }
    }

    public Image Image
    {
        get => _baseMainStatusSection.Image;
        set
        {
            if (ThisPlugIn || _baseMainStatusSection.Shared)
                _baseMainStatusSection.Image = value;
            else
                throw new ToolBarAccessDeniedException(this);
        }
    }

    public Guid ItemId => _baseMainStatusSection.ItemId;

    public bool Shared
    {
        get => _baseMainStatusSection.Shared;
        set
        {
            // Only the owner may toggle sharing, so a non-owner cannot open a section to itself
            // and then edit it.
            if (ThisPlugIn)
                _baseMainStatusSection.Shared = value;
            else
                throw new ToolBarAccessDeniedException(this);
        }
    }

    /// <summary>
    /// No ownership or sharing check applies here, so any plug-in may regroup, show, hide or
    /// recolour the section.
    /// </summary>
    public bool BeginGroup
    {
        get => BaseMainStatusSection.BeginGroup;
        set => BaseMainStatusSection.BeginGroup = value;
    }

    public bool Visible
    {
        get => BaseMainStatusSection.Visible;
        set => BaseMainStatusSection.Visible = value;
    }

    public Color TextColor
    {
        get => BaseMainStatusSection.TextColor;
        set => BaseMainStatusSection.TextColor = value;
    }

    public Color BackColor
    {
        get => BaseMainStatusSection.BackColor;
        set => BaseMainStatusSection.BackColor = value;
    }

    public event EventHandler ItemClick;

    public event EventHandler ItemDoubleClick;

    /// <summary>
    /// String form of ItemId, used as the object list key.
    /// </summary>
    public string HashCode => _baseMainStatusSection.ItemId.ToString();
}
