/*
 * Lists configuration profiles from the Configurations view. It keeps only profiles with no
 * EmployeeID and those belonging to the current user, and it supplies the insert and update SQL
 * for System_Configurations.
 */
using System.Runtime.InteropServices;
using Zenvidex.Fenvolin.QB;
using Zenvidex.Fenvolin.QB.Schema.Views;


namespace Zenvidex.Fenvolin.Data
{
  ///<summary>
	/// Последовательность профилей
	///</summary>
  [ComVisible(false)]
  [Caption("Fenvolin_LangId_Configurations")]
  [DataSource(Zenvidex.Fenvolin.QB.Views.Configurations)]
  [ObjectType(SystemObjectTypes.Configurations)]
  public sealed class Configurations: MultiArrangedObjects<Configuration>, IConfigurations
  {
    
    #region Internal
    
    /// <summary>
		/// Вызывается после Create
		/// </summary>
    protected override void Created() 
		{
      base.Created();
      
      InsertSQL = @"
insert into System_Configurations (
Notation,
Comment,
EmployeeID,
IsPersonalConfiguration)
values(
:Notation,
:Comment,
:EmployeeID,
:IsPersonalConfiguration
) with auto name;>MSSQL
set @sy_identity = @@identity;>MSSQL";


      // Updates the profile row by ID and rewrites all four editable columns together.
      UpdateSQL = @"
update System_Configurations set
Notation = :Notation,
Comment = :Comment,
EmployeeID = :EmployeeID,
IsPersonalConfiguration = :IsPersonalConfiguration
where
ID = :ID";
		}
    #endregion
    
    #region Override
    
    /// <summary>
		/// Создает запрос для BizObject
		/// </summary>
		protected override void BuildQuery() 
		{
			base.BuildQuery();
      
      // This builds on the select made by the base and finds the view through the data source
      // alias.
      SelectQuery qry = SelectSqlQuery.FirstQuery;
      Zenvidex.Fenvolin.QB.Schema.Views.Configurations q = (Zenvidex.Fenvolin.QB.Schema.Views.Configurations)qry.From[DataSourceAlias()];
      
      // Returns rows whose EmployeeID is null plus rows whose EmployeeID equals
      // Application.CurrentUserId.
      qry.Where
        .IsNull(q.EmployeeID)
        .OrEqualTo(q.EmployeeID, Application.CurrentUserId);
    }
    #endregion
    public FieldPropertyDef Notation
    {
      get { return (FieldPropertyDef)PropertyDefs["Notation"]; }
    }
    
    public FieldPropertyDef Comment
    {
      get { return (FieldPropertyDef)PropertyDefs["Comment"]; }
    }
    
    public FieldPropertyDef EmployeeID
    {
      get { return (FieldPropertyDef)PropertyDefs["EmployeeID"]; }
    }
    
    public FieldPropertyDef IsPersonalConfiguration
    {
      get { return (FieldPropertyDef)PropertyDefs["IsPersonalConfiguration"]; }
    }
  }
}
