/*
 * Declares which tree-list options are kept as user settings. Each Bind pairs an options object,
 * reached through a getter, and one of its properties with a stored setting that has a key,
 * caption, type and default.
 */
using System;
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Data;

namespace Zenvidex.Fenvolin.Forms
{
    internal sealed class TreeListControlSettings : BaseDataControlSettings<Zenvidex.Fenvolin.Forms.TreeListControl, TreeSettingsForm>
    {
        internal TreeListControlSettings(IExtensibleApplication app, IPlugInDataViewForm ownerForm) : base(app, ownerForm)
        {
        }

        protected override void BindProperties()
        {
            // Keeps the bindings the base class declares; the five below are added to them.
            base.BindProperties();
            // Each getter reads DataControl only when its delegate is invoked.
            this.Bind<ITreeOptions>(new Func<ITreeOptions>(this.GetTextEditOptions), "IsTextEdit")
                .ToProperty("IsTextEdit", "编辑", PropertyType.Boolean, false);
            // The owner property IsBitmapEdit is stored under a different key,
            // TreeListBitmapSupport.
            this.Bind<ITreeOptions>(new Func<ITreeOptions>(this.GetBitmapEditOptions), "IsBitmapEdit")
                .ToProperty("TreeListBitmapSupport", "位图", PropertyType.Boolean, false);
            this.Bind<IDataOptions>(new Func<IDataOptions>(this.GetReadOnlyOptions), "DefaultReadOnly")
                .ToProperty("DefaultReadOnly", "默认只读", PropertyType.Boolean, false);
            // Unlike the other flags, this one defaults to true.
            this.Bind<ITreeOptions>(new Func<ITreeOptions>(this.GetImageOptions), "GenerateImagesForKeyValues")
                .ToProperty("GenerateImagesForKeyValues", "强制显示图片", PropertyType.Boolean, true);
            // The enumeration setting also passes the enum type, and its default is All.
            this.Bind<IDataOptions>(new Func<IDataOptions>(this.GetFindOptions), "FindBehavior")
                .ToProperty("FindBehavior", "查找", PropertyType.Integer, DataFindBehavior.Default, typeof(DataFindBehavior));
        }

        /// <summary>
        /// Three getters return the same TreeOptions, and two return the same Options.
        /// </summary>
        private ITreeOptions GetTextEditOptions()
        {
            return base.DataControl.TreeOptions;
        }

        private ITreeOptions GetBitmapEditOptions()
        {
            return base.DataControl.TreeOptions;
        }

        private IDataOptions GetReadOnlyOptions()
        {
            return base.DataControl.Options;
        }

        private ITreeOptions GetImageOptions()
        {
            return base.DataControl.TreeOptions;
        }

        private IDataOptions GetFindOptions()
        {
            return base.DataControl.Options;
        }
    }
}
