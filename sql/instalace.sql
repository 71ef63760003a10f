-- Instalace na SQL Server: objekty, které čtou uložené procedury, výchozí sada adres webové služby
-- a registrace sestavení DatoveSchranky.dll s jeho čtyřmi procedurami.
-- Cesty k DLL v CREATE ASSEMBLY upravte podle serveru.

EXEC sp_configure 'clr enabled', 1;
RECONFIGURE;
GO
CREATE SCHEMA ISDS;
GO
CREATE SCHEMA Obecne;
GO
CREATE TABLE ISDS.DsWeboveSluzby (
    SadaId uniqueidentifier NOT NULL,
    NazevMetody nvarchar(200) NOT NULL,
    UrlAdresa nvarchar(500) NOT NULL,
    CONSTRAINT PK_DsWeboveSluzby PRIMARY KEY (SadaId, NazevMetody)
);
CREATE TABLE ISDS.DsPrihlasovaciUdaje (
    UzivatelId uniqueidentifier NOT NULL CONSTRAINT PK_DsPrihlasovaciUdaje PRIMARY KEY,
    Login nvarchar(100) NULL,
    Heslo nvarchar(500) NULL,
    CestaKSouboruCertifikatu nvarchar(500) NULL
);
-- Text Id řádku 'tisnet' / 10 je klíčem šifrovaných hesel (TCP-01:...).
CREATE TABLE Obecne.Verze (
    Id uniqueidentifier NOT NULL,
    Aplikace varchar(50) NOT NULL,
    Aktivita int NOT NULL
);
GO
CREATE PROCEDURE ISDS.NacistDsPrihlasovaciUdaje @UzivatelId uniqueidentifier
AS
    SELECT Login, Heslo, CestaKSouboruCertifikatu FROM ISDS.DsPrihlasovaciUdaje WHERE UzivatelId = @UzivatelId;
GO
-- Výchozí sada: první řádek podle názvu je adresa pro certifikát, druhý pro heslo.
INSERT INTO ISDS.DsWeboveSluzby (SadaId, NazevMetody, UrlAdresa) VALUES
    ('E7C7C3BF-455A-4FEE-9684-9DB3435A6854', 'ISDS_Url_DataBoxSearchWebService_Certifikat', 'https://ws1c.mojedatovaschranka.cz/cert/DS/df'),
    ('E7C7C3BF-455A-4FEE-9684-9DB3435A6854', 'ISDS_Url_DataBoxSearchWebService_Heslo', 'https://www.mojedatovaschranka.cz/DS/df');
GO
-- Sestavení volá webovou službu přes System.Web.Services, které SQL Server nenabízí: obě UNSAFE.
ALTER DATABASE CURRENT SET TRUSTWORTHY ON;
CREATE ASSEMBLY [System.Web.Services] FROM 'C:\Windows\Microsoft.NET\Framework64\v4.0.30319\System.Web.Services.dll' WITH PERMISSION_SET = UNSAFE;
CREATE ASSEMBLY DatoveSchranky FROM 'C:\CLR\DatoveSchranky.dll' WITH PERMISSION_SET = UNSAFE;
GO
CREATE PROCEDURE dbo.FindDataBox
    @uzivatelId uniqueidentifier, @dbID nvarchar(4000),
    @dbStatusCode nvarchar(4000) OUTPUT, @dbStatusRefNumber nvarchar(4000) OUTPUT, @dbStatusMessage nvarchar(4000) OUTPUT
AS EXTERNAL NAME DatoveSchranky.StoredProcedures.FindDataBox;
GO
CREATE PROCEDURE dbo.FindDataBoxWs
    @uzivatelId uniqueidentifier, @dbID nvarchar(4000),
    @dbStatusCode nvarchar(4000) OUTPUT, @dbStatusRefNumber nvarchar(4000) OUTPUT, @dbStatusMessage nvarchar(4000) OUTPUT,
    @wsSadaId uniqueidentifier
AS EXTERNAL NAME DatoveSchranky.StoredProcedures.FindDataBoxWs;
GO
CREATE PROCEDURE dbo.FindDataBoxDetail
    @uzivatelId uniqueidentifier,
    @dbStatusCode nvarchar(4000) OUTPUT, @dbStatusRefNumber nvarchar(4000) OUTPUT, @dbStatusMessage nvarchar(4000) OUTPUT,
    @dbID nvarchar(4000), @dbState nvarchar(4000), @dbType nvarchar(4000), @dbOpenAddressing bit,
    @pnFirstName nvarchar(4000), @pnLastName nvarchar(4000), @pnLastNameAtBirth nvarchar(4000), @pnMiddleName nvarchar(4000),
    @adCity nvarchar(4000), @adNumberInMunicipality nvarchar(4000), @adNumberInStreet nvarchar(4000), @adState nvarchar(4000),
    @adStreet nvarchar(4000), @adZipCode nvarchar(4000), @biCity nvarchar(4000), @biCounty nvarchar(4000),
    @biDate datetime, @biState nvarchar(4000), @email nvarchar(4000), @firmName nvarchar(4000),
    @ic nvarchar(4000), @identifier nvarchar(4000), @nationality nvarchar(4000), @registryCode nvarchar(4000),
    @telNumber nvarchar(4000)
AS EXTERNAL NAME DatoveSchranky.StoredProcedures.FindDataBoxDetail;
GO
CREATE PROCEDURE dbo.FindDataBoxDetailWs
    @uzivatelId uniqueidentifier,
    @dbStatusCode nvarchar(4000) OUTPUT, @dbStatusRefNumber nvarchar(4000) OUTPUT, @dbStatusMessage nvarchar(4000) OUTPUT,
    @wsSadaId uniqueidentifier,
    @dbID nvarchar(4000), @dbState nvarchar(4000), @dbType nvarchar(4000), @dbOpenAddressing bit,
    @pnFirstName nvarchar(4000), @pnLastName nvarchar(4000), @pnLastNameAtBirth nvarchar(4000), @pnMiddleName nvarchar(4000),
    @adCity nvarchar(4000), @adNumberInMunicipality nvarchar(4000), @adNumberInStreet nvarchar(4000), @adState nvarchar(4000),
    @adStreet nvarchar(4000), @adZipCode nvarchar(4000), @biCity nvarchar(4000), @biCounty nvarchar(4000),
    @biDate datetime, @biState nvarchar(4000), @email nvarchar(4000), @firmName nvarchar(4000),
    @ic nvarchar(4000), @identifier nvarchar(4000), @nationality nvarchar(4000), @registryCode nvarchar(4000),
    @telNumber nvarchar(4000)
AS EXTERNAL NAME DatoveSchranky.StoredProcedures.FindDataBoxDetailWs;
GO
