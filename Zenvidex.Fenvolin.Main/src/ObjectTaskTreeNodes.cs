/*
 * Loads the tree of tasks under one owning object with a recursive common table expression named
 * OperationTree. Its first part takes each task joined to an Objects row through its OwnerID, at
 * level 0 with no parent. Its second part adds each task owned by a row already in the tree, one
 * level deeper, with a longer path and its parent's keys. The final select keeps only the rows
 * whose LinkStepId equals the OwnerID parameter that the constructor sets.
 */
namespace Zenvidex.Fenvolin.Main
{
    using Zenvidex.Fenvolin.Data;
    using Zenvidex.Fenvolin.QB;
    using Zenvidex.Fenvolin.QB.Schema.Views;
    using static Zenvidex.Fenvolin.QB.Expression;

    /// <summary>
    /// OwnerID defaults to -1 and is the foreign key that the constructor fills and the final
    /// select filters on.
    /// </summary>
    [Param("OwnerID", ParamType.Integer, -1, PropertyRole.OwnerID)]
    [Caption("Fenvolin_ObjectTasks_ObjectTasks")]
    internal sealed class ObjectTaskTreeNodes : DataObjectList<ObjectTaskNode>
    {
        public ObjectTaskTreeNodes(Application app, long ownerId) : base()
        {
            SetCreateParams(app, null);
            // The value set here is the one bound to the OwnerID parameter that BuildQuery adds
            // and compares with LinkStepId.
            Params["OwnerID"].AsLongInt = ownerId;
        }

        protected override void BuildQuery()
        {
            // The property is reset and then read back as the root that holds both the CTE and the
            // final select.
            SelectSqlQuery = null;
            var rootQuery = SelectSqlQuery;
            var rootCte = rootQuery.With.Add("OperationTree");

            var query = rootCte.CreateQueryDef();
            var ot = query.From.AddView<QB.Schema.Views.ObjectTasks>("ot");
            var link = query.From.AddView<Objects>("link");
            query.Joins.Add(ot.InnerJoin(link, new Condition().EqualTo(ot.OwnerID, link.ID)));
            query.Columns.AddAllColumns(ot);
            query.Columns.Add(0, "TaskLevel");
            // The path starts as the task's own ID between slashes, so task 5 gets /5/.
            query.Columns.Add("'/'" + Cast(ot.ID, PropertyType.Text) + @"'/'", "FullPath");
            query.Columns.Add(Cast(-1, PropertyType.Integer), "ParentId");
            // Each row gets its own 36-character UID, so a child points to the exact parent row
            // through ParentUID, not only through the parent's ID.
            query.Columns.Add(CastToString(NewId(), 36), "UID");
            query.Columns.Add(CastToString(Expression.Null, 36), "ParentUID");
            // The anchor's owner ID is copied down to every level, so the single filter at the end
            // selects the whole subtree of that owner.
            query.Columns.Add(ot.OwnerID, "LinkStepId");
            var root = rootQuery.Parameters.Add("OwnerID", PropertyType.Integer);
            rootCte.Add(query);

            query = rootCte.CreateQueryDef();
            ot = query.From.AddView<QB.Schema.Views.ObjectTasks>("ot");
            var tree = query.From.AddCte(rootCte, "OperationTree");
            // A child is any task whose OwnerID equals the TaskID column of a row already in the
            // tree.
            query.Joins.Add(ot.InnerJoin(tree, new Condition().EqualTo(ot.OwnerID, tree.Columns["TaskID"])));
            query.Columns.AddAllColumns(ot);
            query.Columns.Add(tree.Columns["TaskLevel"] + 1, "TaskLevel");
            // The path grows by the child's ID, so child 9 of /5/ gets /5/9/.
            query.Columns.Add(tree.Columns["FullPath"] + Cast(ot.ID, PropertyType.Text) + "'/'", "FullPath");
            query.Columns.Add(tree.Columns["ID"], "ParentId");
            query.Columns.Add(CastToString(NewId(), 36), "UID");
            query.Columns.Add(CastToString(tree.Columns["UID"], 36), "ParentUID");
            query.Columns.Add(tree.Columns["LinkStepId"], "LinkStepId");
            // A child is left out when the parent's path matches the pattern built from the
            // child's ID, which stops the recursion from entering a task already on the path.
            query.Where.NotLike(tree.Columns["FullPath"], "'/%'" + Cast(ot.ID, PropertyType.Text) + "'/%'");
            rootCte.Add(query, UnionType.UnionAll);
            
            var select = rootQuery.CreateQuery();
            rootQuery.Add(select);
            
            tree = select.From.AddCte(rootCte, "OperationTree");
            select.Columns.AddAllColumns(tree);
            // Without this filter the result would hold the trees of every owning object.
            select.Where.EqualTo(tree.Columns["LinkStepId"], root);
        }

        public PropertyDef ID => PropertyDefs["ID"];

        public PropertyDef OwnerID => PropertyDefs["OwnerID"];

        public PropertyDef TaskID => PropertyDefs["TaskID"];

        public PropertyDef SortOrder => PropertyDefs["SortOrder"];

        public PropertyDef Notation => PropertyDefs["Notation"];

        public PropertyDef Comment => PropertyDefs["Comment"];

        public PropertyDef LinkTypeID => PropertyDefs["LinkTypeID"];

        public PropertyDef LinkTypeNotation => PropertyDefs["LinkTypeNotation"];

        public PropertyDef LinkTypeComment => PropertyDefs["LinkTypeComment"];

        public PropertyDef LinkTypeUID => PropertyDefs["LinkTypeUID"];

        public PropertyDef StartDate => PropertyDefs["StartDate"];

        public PropertyDef FinishDate => PropertyDefs["FinishDate"];

        public PropertyDef ExecutorID => PropertyDefs["ExecutorID"];

        public PropertyDef ExecutorType => PropertyDefs["ExecutorType"];

        public PropertyDef ExecutorNotation => PropertyDefs["ExecutorNotation"];

        public PropertyDef ExecutorName => PropertyDefs["ExecutorName"];

        public PropertyDef StatusID => PropertyDefs["StatusID"];

        public PropertyDef StatusNotation => PropertyDefs["StatusNotation"];

        public PropertyDef StatusName => PropertyDefs["StatusName"];

        public PropertyDef TaskLevel => PropertyDefs["TaskLevel"];

        public PropertyDef FullPath => PropertyDefs["FullPath"];

        public PropertyDef ParentId => PropertyDefs["ParentId"];

        public PropertyDef UID => PropertyDefs["UID"];

        public PropertyDef ParentUID => PropertyDefs["ParentUID"];
    }
}
