// DBInfo.CheckVersion compares the database's version with this assembly's.
[assembly: System.Reflection.AssemblyVersion(Zenvidex.Fenvolin.Data.CommonProductInfo.Version)]
