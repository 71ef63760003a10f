-- Zástupce databáze SQL Serveru: objekty, které čtou uložené procedury (viz sql/instalace.sql),
-- v jazyce PostgreSQL, s ukázkovými řádky. Načítá se do prázdné databáze s proměnnou koren
-- (kořen projektu, kvůli cestě k certifikátu):
--   psql -v koren="$PWD" -f stubs/sqlserver/schema.sql

-- Spojování řetězců operátorem + jako v T-SQL.
CREATE OPERATOR + (LEFTARG = text, RIGHTARG = text, FUNCTION = textcat);

CREATE SCHEMA ISDS;
CREATE SCHEMA Obecne;

CREATE TABLE ISDS.DsWeboveSluzby (
    SadaId uuid NOT NULL,
    NazevMetody varchar(200) NOT NULL,
    UrlAdresa varchar(500) NOT NULL,
    PRIMARY KEY (SadaId, NazevMetody)
);

CREATE TABLE ISDS.DsPrihlasovaciUdaje (
    UzivatelId uuid PRIMARY KEY,
    Login varchar(100),
    Heslo varchar(500),
    CestaKSouboruCertifikatu varchar(500)
);

-- Procedura ISDS.NacistDsPrihlasovaciUdaje @UzivatelId jako funkce vracející řádek.
CREATE FUNCTION ISDS.NacistDsPrihlasovaciUdaje(UzivatelId uuid)
RETURNS TABLE (Login varchar, Heslo varchar, CestaKSouboruCertifikatu varchar) LANGUAGE sql AS $$
    SELECT u.Login, u.Heslo, u.CestaKSouboruCertifikatu FROM ISDS.DsPrihlasovaciUdaje u WHERE u.UzivatelId = $1
$$;

CREATE TABLE Obecne.Verze (
    Id uuid NOT NULL,
    Aplikace varchar(50) NOT NULL,
    Aktivita int NOT NULL
);

-- Výchozí sada a druhá sada; obě míří na zástupce webové služby (stubs/isds) na tomto počítači.
INSERT INTO ISDS.DsWeboveSluzby (SadaId, NazevMetody, UrlAdresa) VALUES
    ('E7C7C3BF-455A-4FEE-9684-9DB3435A6854', 'ISDS_Url_DataBoxSearchWebService_Certifikat', 'http://127.0.0.1:8731/cert/DS/df'),
    ('E7C7C3BF-455A-4FEE-9684-9DB3435A6854', 'ISDS_Url_DataBoxSearchWebService_Heslo', 'http://127.0.0.1:8731/DS/df'),
    ('5ADA0002-0000-0000-0000-000000000002', 'ISDS_Url_DataBoxSearchWebService_Certifikat', 'http://127.0.0.1:8731/sada2/cert/DS/df'),
    ('5ADA0002-0000-0000-0000-000000000002', 'ISDS_Url_DataBoxSearchWebService_Heslo', 'http://127.0.0.1:8731/sada2/DS/df');

-- Klíč šifrovaných hesel.
INSERT INTO Obecne.Verze (Id, Aplikace, Aktivita) VALUES ('3f2c9a6e-7d41-4b8e-9c15-2a6b8e0d4f71', 'tisnet', 10);

-- Uživatel s heslem, s šifrovaným heslem (Jine.Heslo2) a s certifikátem.
INSERT INTO ISDS.DsPrihlasovaciUdaje (UzivatelId, Login, Heslo, CestaKSouboruCertifikatu) VALUES
    ('A1000000-0000-0000-0000-000000000001', 'novak01', 'Tajne.Heslo1', NULL),
    ('A1000000-0000-0000-0000-000000000002', 'svoboda02', 'TCP-01:s0Ae420/u4FlGU7s/wvmaD==', NULL),
    ('A1000000-0000-0000-0000-000000000003', 'dvorak03', 'Heslo.Treti3', :'koren' || '/stubs/sqlserver/certifikat.cer');
