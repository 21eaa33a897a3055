/*
 * Defines the stored file-extension record with an ID, a Name and a Comment, and fills an empty
 * Comment at save time from the application associated with that extension. Extension is the
 * concrete type, and ExtensionByViewerId reuses the same base.
 */
using System.Runtime.CompilerServices;
using System;
using System.Runtime.InteropServices;
using Zenvidex.Fenvolin;
using Zenvidex.Fenvolin.Tools;

namespace Zenvidex.Fenvolin.Data {

  [ComVisible(false)]
  public abstract class ExtensionBase: BaseObject, IExtension {
    private readonly StringFieldProperty _name;
    private readonly StringFieldProperty _comment;
    [MethodImpl(MethodImplOptions.NoInlining)]
    protected  ExtensionBase() {
      _name=new StringFieldProperty(this);
      _comment=new StringFieldProperty(this);
    }

    [IsKeyProperty]
    [IsRequired]
    [ObjectTypeAttribute(SystemObjectTypes.Extensions)]
    [PropertyRoleAttribute(PropertyRole.ID)]
    [FieldName("ID")]
    [Caption("Fenvolin_IDSTRING")]
    [Description("Fenvolin_BaseObjectList_IdentifierDescription")]

    public override IdFieldProperty ID  {[MethodImpl(MethodImplOptions.NoInlining)] get{ return base.ID; } }

    [Description("Fenvolin_MultiClassifiedObjects_NameDescription")]
    [PropertyAccessAttribute(PropertyAccess.InsertEdit)]
    [IsRequired]
    [FieldName("Name")]
    [PropertyRoleAttribute(PropertyRole.Caption)]
    [Caption("Fenvolin_Name")]

    public StringFieldProperty Name  {[MethodImpl(MethodImplOptions.NoInlining)] get{ return _name; } }

    [PropertyAccessAttribute(PropertyAccess.InsertEdit)]
    [Description("Fenvolin_Comment")]
    [FieldName("Comment")]
    [Caption("Fenvolin_Comment")]
    [PropertyRoleAttribute(PropertyRole.Caption)]

    public StringFieldProperty Comment  {[MethodImpl(MethodImplOptions.NoInlining)] get{ return _comment; } }

    [MethodImpl(MethodImplOptions.NoInlining)]
    protected override void SavingInternal() {
      // Only a null Comment is filled, so a comment the user entered is kept; an empty Name leaves
      // it null.
      if(Comment.IsNull) {
        string extension=Name.AsString;  
        if(!String.IsNullOrEmpty(extension)) {
          // The lookup wants a leading dot: "pdf" becomes ".pdf", while ".pdf" is left as is.
          if(extension[0]!='.')
            extension="."+extension;
          string appName=FileExtensions.GetFileExtension(extension).ApplicationName;
          // When the reported application name equals the extension itself, ignoring case (say
          // ".PDF" for ".pdf"), the translated template formatted with the extension is used
          // instead; otherwise the application name becomes the comment.
          Comment.DirectValue=String.Compare(appName,extension,StringComparison.OrdinalIgnoreCase)==0 ? String.Format((Translate)"Fenvolin_Extensions_ExtensionObjectName",extension) : appName;
        }
      }
      // Runs after the comment is set, so base saving sees the derived value.
      base.SavingInternal();
    }
  }

  public sealed class Extension: ExtensionBase {
    [MethodImpl(MethodImplOptions.NoInlining)]
    public Extension():base() {
    }
  }
}
