using System;
using System.Linq;
using Xunit;
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.Forms;
using Zenvidex.Fenvolin.Main;
using LangId = Zenvidex.Fenvolin.Main.LangId;

namespace Main.Tests
{
    public partial class MainTests
    {
        // The commands the forms handle. With no session a data form's constructor runs through its toolbar (the licence
        // check comes with its first fill, at the form's opening), so each form is built as the plug-in builds it. Each command
        // is found by its caption key (untranslated keys show as themselves) on the main toolbar or under New's drop-down,
        // with an id of its own, and disabled by its own update while no rows are loaded. The forms that read their commands
        // in GetDataSource get past them to the list's fetch, which needs the session.
        [Fact]
        public void FormCommands_AreOnTheToolbarsUnderTheirCaptionsAndReadByTheForms()
        {
            IExtensibleForms app = PlugIn();
            IBarManager Build<T>() => (IBarManager)app.GetNewForm(typeof(T).FullName);
            IBarCommand Command(IBarManager form, string caption)
            {
                IBarCommand command = Assert.Single(Enumerable.Range(0, form.BarCommands.Count).Select(i => form.BarCommands[i]), c => c.Caption == caption);
                Assert.NotEqual(Guid.Empty, command.ItemId);
                Assert.False(command.Enabled, caption);
                return command;
            }
            IButtonBarCommand New(IBarManager form) => (IButtonBarCommand)form.BarCommands[ButtonConst.CreateNew];
            void UnderNew(IBarManager form, params string[] captions)
            {
                Assert.Equal(ButtonCommandStyle.DropDown, New(form).ButtonStyle);
                foreach (string caption in captions)
                    Assert.NotNull(New(form)[Command(form, caption).ItemId]);
            }
            void OnToolbar(IBarManager form, params string[] captions)
            {
                foreach (string caption in captions)
                    Assert.NotNull(form.MainToolBar[Command(form, caption).ItemId]);
            }
            void OpensUpToTheFetch(IBarManager form, string parameter)
            {
                var formParams = new PlugInFormParams();
                formParams[parameter].AsLongInt = 1;
                Assert.IsType<NotConnectedException>(Assert.ThrowsAny<Exception>(() => ((IPlugInForm)form).OpenForm(formParams)).GetBaseException());
            }

            UnderNew(Build<MessageRecipientsGridForm>(), LangId.Messages.AddEmployee, LangId.Messages.AddDivision, LangId.Messages.AddRole, LangId.Messages.AddWorker);
            OnToolbar(Build<MessageAttachmentsGridForm>(), LangId.Messages.AddFiles);
            UnderNew(Build<LinkedObjectsTreeForm>(), LangId.NewChildLinkedObject);

            IBarManager components = Build<ComponentsTreeForm>();
            UnderNew(components, LangId.AddChildFromComponentCollection, LangId.CreateNewChild);
            OnToolbar(components, LangId.ShowActualinheritedValues, LangId.Components.RenumerateComponentsWithHierarchy, LangId.Components.CancelInheritance);
            OpensUpToTheFetch(components, "MaterialID");

            // New is disabled on these two; each kind of row has its own button.
            IBarManager ribbonCommands = Build<RibbonCommandsGridForm>();
            Assert.Null(New(ribbonCommands));
            OnToolbar(ribbonCommands, LangId.Form, LangId.RibbonCommandQuery, LangId.RibbonCommandUserObject);
            IBarManager attachedForms = Build<AttachedPlugInFormsGridForm>();
            Assert.Null(New(attachedForms));
            OnToolbar(attachedForms, LangId.AttachForm, LangId.AttachQuery);

            // The specification grids show the fill from the calculated specification, and New as its drop-down, by the rows
            // they load: not for a single line, but for a document's lines.
            foreach ((IBarManager grid, string line, string lines) in new[] {
                (Build<ConsumerAccountingSpecificationGridForm>(), "AccDocID", "FromDocParam"),
                (Build<SupplierAccountingSpecificationGridForm>(), "ID", "AccDocID") })
            {
                UnderNew(grid, LangId.FillAccountingSpecificationUsingCalulatedDocumentSpecification);
                IBarCommand fill = Command(grid, LangId.FillAccountingSpecificationUsingCalulatedDocumentSpecification);
                OpensUpToTheFetch(grid, line);
                Assert.Equal((false, ButtonCommandStyle.Default), (fill.Visible, New(grid).ButtonStyle));
                OpensUpToTheFetch(grid, lines);
                Assert.Equal((true, ButtonCommandStyle.DropDown), (fill.Visible, New(grid).ButtonStyle));
            }

            // A form that removes New removes it under the id it is created with.
            Assert.Null(New(Build<EventDetailsGridForm>()));
        }
    }
}
