-- Základní schéma databáze BrireDex: tabulky, jak byly před aktualizačním skriptem 1.5.3,
-- a systémová nastavení, která program čte. Novou databázi pak dál převádějí skripty 1.5.3 až 2.6.3.
-- Příkazy (T-SQL SQL Server Compact) odděluje řádek GO; {0} je identifikátor systémového účtu.

CREATE TABLE [AppSettings](
	[Id]            UNIQUEIDENTIFIER NOT NULL,
	[UserId]        UNIQUEIDENTIFIER NOT NULL,
	[Key]           NVARCHAR(100) NOT NULL,
	[Value]         NVARCHAR(200) NULL,
	[Description]   NVARCHAR(400) NULL)
GO
ALTER TABLE [AppSettings] ADD CONSTRAINT [PK_AppSettings] PRIMARY KEY ([Id])
GO
CREATE TABLE [MessageInfo](
	[Id]                UNIQUEIDENTIFIER NOT NULL,
	[Name]              NVARCHAR(400) NULL,
	[ArchiveName]       NVARCHAR(400) NULL,
	[PartnerId]         INT NOT NULL,
	[MessageTypeId]     INT NOT NULL,
	[MessageSourceId]   INT NOT NULL,
	[MessageStateId]    INT NOT NULL,
	[MessageStateText]  NVARCHAR(200) NULL,
	[ExternalId]        NVARCHAR(100) NULL,
	[Received]          DATETIME NOT NULL,
	[Response]          NTEXT NULL,
	[Body]              NTEXT NULL,
	[Hash]              NVARCHAR(100) NULL,
	[CustomData]        NTEXT NULL,
	[UserNote]          NVARCHAR(4000) NULL,
	[IsDeleted]         BIT NOT NULL,
	[OwnerId]           UNIQUEIDENTIFIER NULL)
GO
ALTER TABLE [MessageInfo] ADD CONSTRAINT [PK_MessageInfo] PRIMARY KEY ([Id])
GO
CREATE TABLE [MessageInfoDetail](
	[Id]                UNIQUEIDENTIFIER NOT NULL,
	[MessageInfoId]     UNIQUEIDENTIFIER NOT NULL,
	[MessageStateId]    INT NOT NULL,
	[MessageStateText]  NVARCHAR(200) NULL,
	[ChangeDate]        DATETIME NOT NULL)
GO
ALTER TABLE [MessageInfoDetail] ADD CONSTRAINT [PK_MessageInfoDetail] PRIMARY KEY ([Id])
GO
ALTER TABLE [MessageInfoDetail] ADD CONSTRAINT [FK_MessageInfo_MessageInfoDetail] FOREIGN KEY ([MessageInfoId]) REFERENCES [MessageInfo]([Id]) ON DELETE CASCADE ON UPDATE CASCADE
GO
CREATE TABLE [PvsMessageInfo](
	[Id]                    UNIQUEIDENTIFIER NOT NULL,
	[MessageInfoId]         UNIQUEIDENTIFIER NOT NULL,
	[CompanyVS]             NVARCHAR(20) NULL,
	[CompanyICO]            NVARCHAR(20) NULL,
	[CorrelationID]         NVARCHAR(100) NULL,
	[EndPoint]              NVARCHAR(400) NULL,
	[ProtocolState]         INT NULL,
	[PollCount]             REAL NULL,
	[PollTime]              DATETIME NULL,
	[LastStateChangeDate]   DATETIME NULL,
	[Finished]              INT NULL)
GO
ALTER TABLE [PvsMessageInfo] ADD CONSTRAINT [PK_PvsMessageInfo] PRIMARY KEY ([Id])
GO
ALTER TABLE [PvsMessageInfo] ADD CONSTRAINT [FK_MessageInfo_PvsMessageInfo] FOREIGN KEY ([MessageInfoId]) REFERENCES [MessageInfo]([Id]) ON DELETE CASCADE ON UPDATE CASCADE
GO
CREATE UNIQUE NONCLUSTERED INDEX [UQ_PvsMessageInfo] ON [PvsMessageInfo] ([MessageInfoId] ASC)
GO
CREATE TABLE [PvsMessageInfoDetail](
	[Id]                UNIQUEIDENTIFIER NOT NULL,
	[PvsMessageInfoId]  UNIQUEIDENTIFIER NOT NULL,
	[ResultRequest]     NTEXT NULL,
	[ResultResponse]    NTEXT NULL,
	[ResponseType]      INT NULL)
GO
ALTER TABLE [PvsMessageInfoDetail] ADD CONSTRAINT [PK_PvsMessageInfoDetail] PRIMARY KEY ([Id])
GO
ALTER TABLE [PvsMessageInfoDetail] ADD CONSTRAINT [FK_PvsMessageInfo_PvsMessageInfoDetail] FOREIGN KEY ([PvsMessageInfoId]) REFERENCES [PvsMessageInfo]([Id]) ON DELETE CASCADE ON UPDATE CASCADE
GO
CREATE TABLE [ServiceInfo](
	[Id]            UNIQUEIDENTIFIER NOT NULL,
	[PartnerId]     INT NOT NULL,
	[MessageTypeId] INT NOT NULL,
	[InternalName]  NVARCHAR(100) NULL,
	[FormalName]    NVARCHAR(200) NULL,
	[IsAllowed]     BIT NOT NULL,
	[Description]   NVARCHAR(400) NULL)
GO
ALTER TABLE [ServiceInfo] ADD CONSTRAINT [PK_ServiceInfo] PRIMARY KEY ([Id])
GO
CREATE TABLE [PvsCsMapping](
	[Id]        UNIQUEIDENTIFIER NOT NULL,
	[DIC]       NVARCHAR(20) NULL,
	[SubjectId] NVARCHAR(20) NULL)
GO
ALTER TABLE [PvsCsMapping] ADD CONSTRAINT [PK_PvsCsMapping] PRIMARY KEY ([Id])
GO
CREATE TABLE [PvsVsMapping](
	[Id]        UNIQUEIDENTIFIER NOT NULL,
	[VS]        NVARCHAR(20) NULL,
	[PVS_VS]    NVARCHAR(20) NULL)
GO
ALTER TABLE [PvsVsMapping] ADD CONSTRAINT [PK_PvsVsMapping] PRIMARY KEY ([Id])
GO
INSERT INTO [AppSettings] ([Id], [UserId], [Key], [Value], [Description]) VALUES ('b759b8fe-fbc1-41bb-95dc-e47dcb7a0626', '{0}', 'Culture', 'cs-CZ', N'Jazyk aplikace')
GO
INSERT INTO [AppSettings] ([Id], [UserId], [Key], [Value], [Description]) VALUES ('6622e4c3-e039-4297-89e1-6b7d3b8c9bb8', '{0}', 'WatchTimeout', '10', N'Perioda sledování nových zpráv (v sekundách)')
GO
INSERT INTO [AppSettings] ([Id], [UserId], [Key], [Value], [Description]) VALUES ('8bdf1692-ea09-482a-852b-671d95e1becf', '{0}', 'ProcessTimeout', '60', N'Perioda zpracování zpráv (v sekundách)')
GO
INSERT INTO [AppSettings] ([Id], [UserId], [Key], [Value], [Description]) VALUES ('3b5360de-d368-4148-8e19-279d400e2112', '{0}', 'ProcessTimeout2', '120', N'Perioda automatického zpracování již odeslaných zpráv (v sekundách)')
GO
INSERT INTO [AppSettings] ([Id], [UserId], [Key], [Value], [Description]) VALUES ('72ed63d7-0f98-4a7d-a91a-5be99aca23a3', '{0}', 'RefreshTimeout', '30', N'Perioda obnovení pracovního prostředí (v sekundách)')
GO
INSERT INTO [AppSettings] ([Id], [UserId], [Key], [Value], [Description]) VALUES ('cf5c254e-2ea7-43f8-b79a-d271d374fedc', '{0}', 'Proxy_Type', '', N'Připojení k internetu - typ')
GO
INSERT INTO [AppSettings] ([Id], [UserId], [Key], [Value], [Description]) VALUES ('30f4ebb6-5daf-4acf-945b-73631a6bbf82', '{0}', 'Proxy_Address', '', N'Připojení k internetu - adresa proxy serveru')
GO
INSERT INTO [AppSettings] ([Id], [UserId], [Key], [Value], [Description]) VALUES ('1fd3b5bd-b242-4e29-bba4-4bcb5c4d4d22', '{0}', 'Proxy_Port', '', N'Připojení k internetu - port proxy serveru')
GO
INSERT INTO [AppSettings] ([Id], [UserId], [Key], [Value], [Description]) VALUES ('fb3ea68e-d167-406d-920e-b34d68b79088', '{0}', 'Proxy_Autentificate', '', N'Připojení k internetu - proxy server vyžaduje přihlášení')
GO
INSERT INTO [AppSettings] ([Id], [UserId], [Key], [Value], [Description]) VALUES ('4bae7b0c-45c0-4f69-8686-2e34eeb191de', '{0}', 'Proxy_Username', '', N'Připojení k internetu - uživatel proxy serveru')
GO
INSERT INTO [AppSettings] ([Id], [UserId], [Key], [Value], [Description]) VALUES ('4cafb0c1-5818-4ae6-b6fa-5ba92ac2a73b', '{0}', 'Proxy_Password', '', N'Připojení k internetu - heslo proxy serveru')
GO
