-- The product database's plainest schema: only what the client's login reaches (Data.Application.Login,
-- LoginUpdate, Close), the id generators (DBConnection.GetNewID/GetNewIds), the current user (Application.CurrentUserId)
-- and the object type check (GeneralSystem.GetObjectTypeByObjectId). T-SQL that SQL Server
-- accepts; the SQL Server stand-in (stubs/SqlServer) creates a database from it.
-- dbo.DbInfo holds CommonProductInfo.Version (src/Data/CommonProductInfo.cs), which DBInfo.CheckVersion
-- compares (major, minor, build) with the version of Zenvidex.Fenvolin.dll.
CREATE SCHEMA admin
GO

CREATE SCHEMA Views
GO

CREATE TABLE dbo.DbInfo (
	MajorVersion int NOT NULL,
	MinorVersion int NOT NULL,
	BuildNumber int NOT NULL,
	Revision int NOT NULL,
	Comment nvarchar(255) NULL,
	Collation nvarchar(128) NOT NULL
)
GO

INSERT INTO dbo.DbInfo (MajorVersion, MinorVersion, BuildNumber, Revision, Comment, Collation)
VALUES (1, 1, 64003, 2601, NULL, N'Cyrillic_General_CI_AS')
GO

-- One row per login: RegisterSession opens it, FinishSession closes it.
CREATE TABLE dbo.Sessions (
	ID int IDENTITY(1,1) NOT NULL PRIMARY KEY,
	spid int NOT NULL,
	HostName nvarchar(128) NULL,
	UserName nvarchar(128) NULL,
	ApplicationName nvarchar(128) NULL,
	LicenseKey nvarchar(100) NULL,
	LogonTime datetime NOT NULL,
	LogoutTime datetime NULL
)
GO

-- One counter per generator name: the last id handed out.
CREATE TABLE admin.Counters (
	Name varchar(80) NOT NULL PRIMARY KEY,
	Value bigint NOT NULL
)
GO

-- The ids cache_new_ids hands to its session, returned as one result set.
CREATE TABLE admin.NewIds (
	spid int NOT NULL,
	ID bigint NOT NULL,
	CONSTRAINT PK_NewIds PRIMARY KEY (spid, ID)
)
GO

-- The employees and their logins: CurrentUserId is the ID of the row whose LoginName is the session's login, and a
-- data form asks its IsAdministrator.
CREATE TABLE dbo.Employees (
	ID bigint NOT NULL PRIMARY KEY,
	LoginName nvarchar(128) NOT NULL,
	IsAdministrator bit NOT NULL DEFAULT 0
)
GO

CREATE VIEW Views.Employees
AS
SELECT ID, LoginName, IsAdministrator FROM dbo.Employees
GO

-- The type of each registered object id.
CREATE TABLE dbo.GLOBALID (
	ID bigint NOT NULL PRIMARY KEY,
	OBJECTTYPEID bigint NOT NULL
)
GO

CREATE PROCEDURE dbo.QueryInfo
AS
BEGIN
	SELECT MajorVersion, MinorVersion, BuildNumber, Revision, Comment, Collation FROM dbo.DbInfo
END
GO

-- This schema defines no user functions, so there is none to create.
CREATE PROCEDURE dbo.CreateUserFunctions
AS
BEGIN
	RETURN
END
GO

CREATE PROCEDURE dbo.UpdateUserFunctions
AS
BEGIN
	EXEC dbo.CreateUserFunctions
END
GO

CREATE PROCEDURE dbo.CheckDbStructure
AS
BEGIN
	IF OBJECT_ID(N'dbo.Sessions') IS NULL OR OBJECT_ID(N'admin.Counters') IS NULL OR OBJECT_ID(N'admin.NewIds') IS NULL
		RAISERROR('The database structure is incomplete.', 16, 1)
END
GO

-- Login passes the licence key; LoginUpdate registers without one.
CREATE PROCEDURE dbo.RegisterSession
	@licenseKey nvarchar(100) = NULL
AS
BEGIN
	INSERT INTO dbo.Sessions (spid, HostName, UserName, ApplicationName, LicenseKey, LogonTime)
	VALUES (@@SPID, HOST_NAME(), SUSER_SNAME(), APP_NAME(), @licenseKey, GETDATE())
END
GO

CREATE PROCEDURE dbo.FinishSession
AS
BEGIN
	UPDATE dbo.Sessions SET LogoutTime = GETDATE() WHERE spid = @@SPID AND LogoutTime IS NULL
END
GO

CREATE PROCEDURE admin.get_new_id
	@genname varchar(80),
	@newid bigint OUTPUT
AS
BEGIN
	IF NOT EXISTS (SELECT 1 FROM admin.Counters WHERE Name = @genname)
		INSERT INTO admin.Counters (Name, Value) VALUES (@genname, 0)
	UPDATE admin.Counters SET Value = Value + 1 WHERE Name = @genname
	SELECT @newid = Value FROM admin.Counters WHERE Name = @genname
END
GO

CREATE PROCEDURE admin.cache_new_ids
	@genname varchar(80),
	@valuecount int
AS
BEGIN
	SET NOCOUNT ON
	DECLARE @id bigint
	DELETE FROM admin.NewIds WHERE spid = @@SPID
	WHILE @valuecount > 0
	BEGIN
		EXEC admin.get_new_id @genname = @genname, @newid = @id OUTPUT
		INSERT INTO admin.NewIds (spid, ID) VALUES (@@SPID, @id)
		SET @valuecount = @valuecount - 1
	END
	SELECT ID FROM admin.NewIds WHERE spid = @@SPID ORDER BY ID
END
GO
