-- The product databases on the server (those holding dbo.DbInfo) with their versions: one row each of
-- name, major, minor, build, revision, read by the connections grid (Connections.DatabaseBrowser).
DECLARE @name nvarchar(128) = N''
DECLARE @sql nvarchar(max) = N'SELECT CAST(NULL AS nvarchar(128)) AS name, 0 AS major, 0 AS minor, 0 AS build, 0 AS revision WHERE 1 = 0'
WHILE EXISTS (SELECT 1 FROM sys.databases WHERE name > @name)
BEGIN
	SELECT @name = MIN(name) FROM sys.databases WHERE name > @name
	IF OBJECT_ID(QUOTENAME(@name) + N'.dbo.DbInfo') IS NOT NULL
		SET @sql = @sql + N' UNION ALL SELECT N' + QUOTENAME(@name, N'''') + N', MajorVersion, MinorVersion, BuildNumber, Revision FROM ' + QUOTENAME(@name) + N'.dbo.DbInfo'
END
EXEC (@sql)
