/*
 * Visual Studio design-time support of the action list: the component designer of ActionList,
 * whose smart tag opens the "Actions" editor, and the collection editors of the list's actions and
 * of an action's bound controls. Nothing creates them at run time.
 */
using System;
using System.ComponentModel.Design;

namespace Zenvidex.Fenvolin.Forms.Design
{
    public class ActionListTagsDesigner : ComponentDesigner
    {
        public override DesignerActionListCollection ActionLists => new DesignerActionListCollection { new SmartTagButtonActionList(this) };
    }

    public class ActionListDesigner : CollectionEditor
    {
        public ActionListDesigner(Type type) : base(type) { }
    }

    public class ActionCollectionDesigner : CollectionEditor
    {
        public ActionCollectionDesigner(Type type) : base(type) { }
    }
}
