using System;
using System.Data;
using System.Data.SqlTypes;
using Microsoft.SqlServer.Server;
using Belvanor.PDSNet.ISDSWS;
using Belvanor.TISNet.AppLibrary.Obecne;

/// <summary>
/// Kolekce uložených procedur pro prácu s datovými schránkami.
/// </summary>
public class StoredProcedures {

    #region Uložená procedura FindDataBox

    /// <summary>
    /// Uložená procedura pro vyhledání datové schránky podle zadaného ID datové schránky.
    /// </summary>
    /// <param name="uzivatelId">ID aktuálního uživatele.</param>
    /// <param name="dbID">ID datové schránky.</param>
    /// <param name="dbStatusCode">Kód stavu operace.</param>
    /// <param name="dbStatusRefNumber">Referenční číslo chybového/stavového hlášení.</param>
    /// <param name="dbStatusMessage">Text chybového/stavového hlášení.</param>
    [SqlProcedure]
    public static void FindDataBox(SqlGuid uzivatelId, SqlString dbID, ref SqlString dbStatusCode, ref SqlString dbStatusRefNumber, ref SqlString dbStatusMessage) {
        // Passes a null WS configuration ID, so FindDataBoxWs runs with whatever default the
        // connection step picks when no configuration set is given.
        FindDataBoxWs(uzivatelId, dbID, ref dbStatusCode, ref dbStatusRefNumber, ref dbStatusMessage, SqlGuid.Null);
    }
    #endregion
    
    #region Uložená procedura FindDataBoxWs

    /// <summary>
    /// Uložená procedura pro vyhledání datové schránky podle zadaného ID datové schránky.
    /// </summary>
    /// <param name="uzivatelId">ID aktuálního uživatele.</param>
    /// <param name="dbID">ID datové schránky.</param>
    /// <param name="dbStatusCode">Kód stavu operace.</param>
    /// <param name="dbStatusRefNumber">Referenční číslo chybového/stavového hlášení.</param>
    /// <param name="dbStatusMessage">Text chybového/stavového hlášení.</param>
    /// <param name="wsSadaId">ID použité WS konfigurace.</param>
    [SqlProcedure]
    public static void FindDataBoxWs(SqlGuid uzivatelId, SqlString dbID, ref SqlString dbStatusCode, ref SqlString dbStatusRefNumber, ref SqlString dbStatusMessage, SqlGuid wsSadaId) {
        // Only the mailbox ID is sent; every other owner field stays unset, so the search is by ID
        // alone.
        tFindDBInput vstup = new tFindDBInput();
        tDbOwnerInfo vlastnik = new tDbOwnerInfo();
        vstup.dbOwnerInfo = vlastnik;

        // Reading Value throws SqlNullValueException when dbID is SQL NULL, so this procedure
        // requires a non-null ID, unlike FindDataBoxDetailWs.
        vlastnik.dbID = dbID.Value;

        FindDataBoxInterni(ref uzivatelId, ref wsSadaId, vstup, ref dbStatusCode, ref dbStatusRefNumber, ref dbStatusMessage);
    }
    #endregion
    
    #region Uložená procedura FindDataBoxDetail

    /// <summary>
    /// Uložená procedura pro vyhledání datové schránky podle zadaného ID datové schránky.
    /// </summary>
    /// <param name="uzivatelId">ID aktuálního uživatele.</param>
    /// <param name="dbStatusCode">Kód stavu operace.</param>
    /// <param name="dbStatusRefNumber">Referenční číslo chybového/stavového hlášení.</param>
    /// <param name="dbStatusMessage">Text chybového/stavového hlášení.</param>
    /// <param name="dbID">ID datové schránky.</param>
    /// <param name="dbState">Stav DS.</param>
    /// <param name="dbType">Typ DS</param>
    /// <param name="dbOpenAddressing">Otevřeně adresovat.</param>
    /// <param name="pnFirstName">Jméno FO.</param>
    /// <param name="pnLastName">Příjmení FO.</param>
    /// <param name="pnLastNameAtBirth">Příjmení FO při narození.</param>
    /// <param name="pnMiddleName">Druhé jméno FO.</param>
    /// <param name="adCity">Adresa - město.</param>
    /// <param name="adNumberInMunicipality">Adresa - číslo popisné.</param>
    /// <param name="adNumberInStreet">Adresa - číslo orientační.</param>
    /// <param name="adState">Adresa - stát.</param>
    /// <param name="adStreet">Adresa - ulice.</param>
    /// <param name="adZipCode">Adresa - PSČ.</param>
    /// <param name="biCity">Místo narození.</param>
    /// <param name="biCounty">Okres místa narození.</param>
    /// <param name="biDate">Datum narození FO.</param>
    /// <param name="biState">Stát narození.</param>
    /// <param name="email">Email.</param>
    /// <param name="firmName">Obchodní jméno.</param>
    /// <param name="ic">IČ.</param>
    /// <param name="identifier">Identifikátor evidovaný v GOV.</param>
    /// <param name="nationality">Stát pobytu FO.</param>
    /// <param name="registryCode">Kód/název soudního rejstříku.</param>
    /// <param name="telNumber">Telefon.</param>
    [SqlProcedure]
    public static void FindDataBoxDetail(SqlGuid uzivatelId, ref SqlString dbStatusCode, ref SqlString dbStatusRefNumber, ref SqlString dbStatusMessage, SqlString dbID, SqlString dbState, SqlString dbType, SqlBoolean dbOpenAddressing, SqlString pnFirstName, SqlString pnLastName, SqlString pnLastNameAtBirth, SqlString pnMiddleName, SqlString adCity, SqlString adNumberInMunicipality, SqlString adNumberInStreet, SqlString adState, SqlString adStreet, SqlString adZipCode, SqlString biCity, SqlString biCounty, SqlDateTime biDate, SqlString biState, SqlString email, SqlString firmName, SqlString ic, SqlString identifier, SqlString nationality, SqlString registryCode, SqlString telNumber) {
        // Forwards every argument unchanged and adds a null WS configuration ID as wsSadaId.
        FindDataBoxDetailWs(uzivatelId, ref dbStatusCode, ref dbStatusRefNumber, ref dbStatusMessage, SqlGuid.Null, dbID, dbState, dbType, dbOpenAddressing, pnFirstName, pnLastName, pnLastNameAtBirth, pnMiddleName, adCity, adNumberInMunicipality, adNumberInStreet, adState, adStreet, adZipCode, biCity, biCounty, biDate, biState, email, firmName, ic, identifier, nationality, registryCode, telNumber);
    }
    #endregion
    
    #region Uložená procedura FindDataBoxDetailWs

    /// <summary>
    /// Uložená procedura pro vyhledání datové schránky podle zadaného ID datové schránky.
    /// </summary>
    /// <param name="uzivatelId">ID aktuálního uživatele.</param>
    /// <param name="dbStatusCode">Kód stavu operace.</param>
    /// <param name="dbStatusRefNumber">Referenční číslo chybového/stavového hlášení.</param>
    /// <param name="dbStatusMessage">Text chybového/stavového hlášení.</param>
    /// <param name="wsSadaId">ID použité WS konfigurace.</param>
    /// <param name="dbID">ID datové schránky.</param>
    /// <param name="dbState">Stav DS.</param>
    /// <param name="dbType">Typ DS</param>
    /// <param name="dbOpenAddressing">Otevřeně adresovat.</param>
    /// <param name="pnFirstName">Jméno FO.</param>
    /// <param name="pnLastName">Příjmení FO.</param>
    /// <param name="pnLastNameAtBirth">Příjmení FO při narození.</param>
    /// <param name="pnMiddleName">Druhé jméno FO.</param>
    /// <param name="adCity">Adresa - město.</param>
    /// <param name="adNumberInMunicipality">Adresa - číslo popisné.</param>
    /// <param name="adNumberInStreet">Adresa - číslo orientační.</param>
    /// <param name="adState">Adresa - stát.</param>
    /// <param name="adStreet">Adresa - ulice.</param>
    /// <param name="adZipCode">Adresa - PSČ.</param>
    /// <param name="biCity">Místo narození.</param>
    /// <param name="biCounty">Okres místa narození.</param>
    /// <param name="biDate">Datum narození FO.</param>
    /// <param name="biState">Stát narození.</param>
    /// <param name="email">Email.</param>
    /// <param name="firmName">Obchodní jméno.</param>
    /// <param name="ic">IČ.</param>
    /// <param name="identifier">Identifikátor evidovaný v GOV.</param>
    /// <param name="nationality">Stát pobytu FO.</param>
    /// <param name="registryCode">Kód/název soudního rejstříku.</param>
    /// <param name="telNumber">Telefon.</param>
    [SqlProcedure]
    public static void FindDataBoxDetailWs(SqlGuid uzivatelId, ref SqlString dbStatusCode, ref SqlString dbStatusRefNumber, ref SqlString dbStatusMessage, SqlGuid wsSadaId, SqlString dbID, SqlString dbState, SqlString dbType, SqlBoolean dbOpenAddressing, SqlString pnFirstName, SqlString pnLastName, SqlString pnLastNameAtBirth, SqlString pnMiddleName, SqlString adCity, SqlString adNumberInMunicipality, SqlString adNumberInStreet, SqlString adState, SqlString adStreet, SqlString adZipCode, SqlString biCity, SqlString biCounty, SqlDateTime biDate, SqlString biState, SqlString email, SqlString firmName, SqlString ic, SqlString identifier, SqlString nationality, SqlString registryCode, SqlString telNumber) {
        tFindDBInput vstup = new tFindDBInput();
        tDbOwnerInfo vlastnik = new tDbOwnerInfo();
        vstup.dbOwnerInfo = vlastnik;

        #region Předání aktuálních parametrů
        // Each owner field is copied only when the SQL argument is not NULL, so a NULL argument
        // leaves that criterion out of the request.
        if (!dbID.IsNull) {
            vlastnik.dbID = dbID.Value;
        }
        if (!dbState.IsNull) {
            vlastnik.dbState = dbState.ToString();
        }
        // The mailbox type is the one criterion that must be given; a NULL type throws before any
        // web service call.
        if (dbType.IsNull) {
            throw new ArgumentNullException("dbType");
        }
        // The match is exact and case-sensitive; for example "po" or "PO " falls through to the
        // default and throws.
        switch (dbType.ToString()) {
            case "FO":
                vlastnik.dbType = tDbType.FO;
                break;
            case "PFO":
                vlastnik.dbType = tDbType.PFO;
                break;
            case "PFO_ADVOK":
                vlastnik.dbType = tDbType.PFO_ADVOK;
                break;
            case "PFO_DANPOR":
                vlastnik.dbType = tDbType.PFO_DANPOR;
                break;
            case "PFO_INSSPR":
                vlastnik.dbType = tDbType.PFO_INSSPR;
                break;
            case "PO":
                vlastnik.dbType = tDbType.PO;
                break;
            case "PO_ZAK":
                vlastnik.dbType = tDbType.PO_ZAK;
                break;
            case "PO_REQ":
                vlastnik.dbType = tDbType.PO_REQ;
                break;
            case "OVM":
                vlastnik.dbType = tDbType.OVM;
                break;
            case "OVM_NOTAR":
                vlastnik.dbType = tDbType.OVM_NOTAR;
                break;
            case "OVM_EXEKUT":
                vlastnik.dbType = tDbType.OVM_EXEKUT;
                break;
            case "OVM_REQ":
                vlastnik.dbType = tDbType.OVM_REQ;
                break;
            case "OVM_PFO":
                vlastnik.dbType = tDbType.OVM_PFO;
                break;
            case "OVM_PO":
                vlastnik.dbType = tDbType.OVM_PO;
                break;
            case "OVM_FO":
                vlastnik.dbType = tDbType.OVM_FO;
                break;
            case "PFO_AUDITOR":
                vlastnik.dbType = tDbType.PFO_AUDITOR;
                break;
            default:
                 throw new ArgumentOutOfRangeException("dbType");
        }
        // dbOpenAddressing is only set when given, so a NULL argument sends no preference either
        // way.
        if (!dbOpenAddressing.IsNull) {
            vlastnik.dbOpenAddressing = dbOpenAddressing.Value;
        }
        if (!pnFirstName.IsNull) {
            vlastnik.pnFirstName = pnFirstName.Value;
        }
        if (!pnLastName.IsNull) {
            vlastnik.pnLastName = pnLastName.Value;
        }
        if (!pnLastNameAtBirth.IsNull) {
            vlastnik.pnLastNameAtBirth = pnLastNameAtBirth.Value;
        }
        if (!pnMiddleName.IsNull) {
            vlastnik.pnMiddleName = pnMiddleName.Value;
        }
        if (!adCity.IsNull) {
            vlastnik.adCity = adCity.Value;
        }
        if (!adNumberInMunicipality.IsNull) {
            vlastnik.adNumberInMunicipality = adNumberInMunicipality.Value;
        }
        if (!adNumberInStreet.IsNull) {
            vlastnik.adNumberInStreet = adNumberInStreet.Value;
        }
        if (!adState.IsNull) {
            vlastnik.adState = adState.Value;
        }
        if (!adStreet.IsNull) {
            vlastnik.adStreet = adStreet.Value;
        }
        if (!adZipCode.IsNull) {
            vlastnik.adZipCode = adZipCode.Value;
        }
        if (!biCity.IsNull) {
            vlastnik.biCity = biCity.Value;
        }
        if (!biCounty.IsNull) {
            vlastnik.biCounty = biCounty.Value;
        }
        if (!biDate.IsNull) {
            vlastnik.biDate = biDate.Value;
        }
        if (!biState.IsNull) {
            vlastnik.biState = biState.Value;
        }
        if (!email.IsNull) {
            vlastnik.email = email.Value;
        }
        if (!firmName.IsNull) {
            vlastnik.firmName = firmName.Value;
        }
        if (!ic.IsNull) {
            vlastnik.ic = ic.Value;
        }
        if (!identifier.IsNull) {
            vlastnik.identifier = identifier.Value;
        }
        if (!nationality.IsNull) {
            vlastnik.nationality = nationality.Value;
        }
        if (!registryCode.IsNull) {
            vlastnik.registryCode = registryCode.Value;
        }
        if (!telNumber.IsNull) {
            vlastnik.telNumber = telNumber.Value;
        }
        #endregion
        // Shares the connection, status and result-set handling with FindDataBoxWs.
        FindDataBoxInterni(ref uzivatelId, ref wsSadaId, vstup, ref dbStatusCode, ref dbStatusRefNumber, ref dbStatusMessage);
    }
    #endregion

    /// <summary>
    /// Interní metoda pro vyhledání datové schránky.
    /// </summary>
    /// <param name="uzivatelId">ID uživatele.</param>
    /// <param name="wsSadaId">ID použité WS konfigurace.</param>
    /// <param name="vstup">Vstup metody.</param>
    /// <param name="dbStatusCode">Kód stavu operace.</param>
    /// <param name="dbStatusRefNumber">Referenční číslo chybového/stavového hlášení.</param>
    /// <param name="dbStatusMessage">Text chybového/stavového hlášení.</param>
    private static void FindDataBoxInterni(ref SqlGuid uzivatelId, ref SqlGuid wsSadaId, tFindDBInput vstup, ref SqlString dbStatusCode, ref SqlString dbStatusRefNumber, ref SqlString dbStatusMessage) {
        // Stays null when the web service returns no output; the status block below then reports
        // "9999" and "Nespojeno.".
        tFindDBOuput vystup = null;
        using (DataBoxSearchWebService ws = new DataBoxSearchWebService()) {
            try {
                // The status code records progress: "7777" stays set if connecting throws, and
                // "8888" stays set if the search call throws. The catch block does not overwrite
                // it, so the caller can tell which step failed.
                dbStatusCode = "7777";
                ws.PripojSluzbu(wsSadaId, uzivatelId);
                dbStatusCode = "8888";

                #region Náhrada sekce USING
                // ---------------------------------------------
                //  Pozor, následující logika nahrazuje sekci USING v ostatních uložených procedurách a není tedy na konci CATCH blokům potřeba nastavovat statusy.
                // ---------------------------------------------
                vystup = ws.FindDataBox(vstup);
                // The result set is sent before the status is copied out, so the caller always
                // receives rows first.
                if (vystup != null) {
                    // Fills in an empty owner array, so at least one row, possibly all NULL, is
                    // always sent.
                    VytvoritPrazdnyObjektVysledkuPokudNeexistuje(vystup);
                    ZpracovatVysledek(vystup.dbResults.dbOwnerInfo);
                }
                #endregion
            }
            catch (Exception ex) {
                // Zajistím aby se vždy vrátila alespoň jedna položka.
                vystup = new tFindDBOuput();
                // Sends one all-NULL row on failure, so the caller receives the same result shape
                // as on success.
                VytvoritPrazdnyObjektVysledkuPokudNeexistuje(vystup);
                ZpracovatVysledek(vystup.dbResults.dbOwnerInfo);
                // The status code keeps its progress value ("7777" or "8888"). Only the message is
                // set here, prefixed by the service URL.
                dbStatusMessage = string.Format("{0} - {1}", ws.Url, ex.Message);
                // Returning here skips the status block below, so a status from a failed call
                // never overwrites the progress code.
                return;
            }
        }

        #region Nastavení statusu
        // The status comes from the service output even when it reports an error, because rows
        // were already sent.
        if (vystup != null) {
            dbStatusCode = vystup.dbStatus.dbStatusCode;
            dbStatusRefNumber = vystup.dbStatus.dbStatusRefNumber;
            dbStatusMessage = vystup.dbStatus.dbStatusMessage;
        }
        else {
            // Reached only when the call returned null without throwing.
            dbStatusCode = "9999";//Chybí řádně nastavit uživatele sady.
            dbStatusMessage = "Nespojeno.";
        }
        #endregion
    }

    /// <summary>
    /// Mutates the given output in place. Afterwards dbResults and dbOwnerInfo are never null, and
    /// the array has at least one element.
    /// </summary>
    private static void VytvoritPrazdnyObjektVysledkuPokudNeexistuje(tFindDBOuput vystup) {
        // Zajištění, aby vrácená hodnota neobsahovala null.
        if (vystup.dbResults == null) {
            vystup.dbResults = new tDbOwnersArray();
        }
        // Zajištění, aby vrácená hodnota neobsahovala prázdné pole.
        if (vystup.dbResults.dbOwnerInfo == null || vystup.dbResults.dbOwnerInfo.Length == 0) {
            // A single default owner becomes one row of NULL columns, apart from any field values
            // a new tDbOwnerInfo carries.
            vystup.dbResults.dbOwnerInfo = new tDbOwnerInfo[] { new tDbOwnerInfo() };
        }
    }

    #region Zpracování výstupu

    /// <summary>
    /// Zpracuje výsledek WS v podobě tabulky.
    /// </summary>
    /// <typeparam name="T">Datový typ výsledku.</typeparam>
    /// <param name="vysledek">Výsledek.</param>
    private static void ZpracovatVysledek<T>(T vysledek) {
        // A null argument sends no result set at all.
        if (vysledek != null) {
            // If the type has no row mapping, this record is null and sending it will fail.
            SqlDataRecord radekVysledku = VytvoritRadekVysledku(vysledek);

            SqlContext.Pipe.SendResultsStart(radekVysledku);
            SqlContext.Pipe.SendResultsRow(radekVysledku);
            SqlContext.Pipe.SendResultsEnd();
        }
    }

    /// <summary>
    /// Zpracuje výsledek WS v podobě tabulky.
    /// </summary>
    /// <typeparam name="T">Datový typ jednotlivého výsledku.</typeparam>
    /// <param name="vysledek">Pole výsledků.</param>
    private static void ZpracovatVysledek<T>(T[] vysledek) {
        // An empty or null array sends no result set. The FindDataBox path never passes one,
        // because the array is filled in beforehand.
        if (vysledek != null && vysledek.Length > 0) {
            // The first element's record defines the result-set schema. Every later row must use
            // the same column layout, which the shared VytvoritRadekVysledku guarantees.
            SqlDataRecord radekVysledku = VytvoritRadekVysledku(vysledek[0]);

            SqlContext.Pipe.SendResultsStart(radekVysledku);
            SqlContext.Pipe.SendResultsRow(radekVysledku);
            // Starts at 1 because element 0 was already sent together with the schema.
            for (int i = 1; i < vysledek.Length; i++) {
                SqlContext.Pipe.SendResultsRow(VytvoritRadekVysledku(vysledek[i]));
            }
            SqlContext.Pipe.SendResultsEnd();
        }
    }

    /// <summary>
    /// Zpracuje výsledek WS v podobě tabulky.
    /// </summary>
    /// <param name="vysledekPodpis">Podpis.</param>
    private static void ZpracovatVysledek(byte[] vysledekPodpis) {
        // Sends a single-column varbinary(max) result set, or nothing when the input is null.
        if (vysledekPodpis != null) {
            SqlDataRecord radekVysledku = VytvoritRadekVysledku(vysledekPodpis);

            SqlContext.Pipe.SendResultsStart(radekVysledku);
            SqlContext.Pipe.SendResultsRow(radekVysledku);
            SqlContext.Pipe.SendResultsEnd();
        }
    }
    #endregion

    /// <summary>
    /// Vytvoří instanci reprezentující jeden řádek výsledku vracený z SQL.
    /// </summary>
    /// <typeparam name="T">Datový typ výsledku.</typeparam>
    /// <param name="vysledek">Výsledek.</param>
    /// <returns>Instance SqlDataRecord.</returns>
    private static SqlDataRecord VytvoritRadekVysledku<T>(T vysledek) {
        // Only tDbOwnerInfo has a mapping; any other type yields null.
        if (vysledek is tDbOwnerInfo) {
            return VytvoritRadekVysledku(vysledek as tDbOwnerInfo);
        }
        return null;
    }

    #region Tabulky - Pokud se tabulky mění, tyto metody musí být přegenerovány aby i nadále odpovídají skutečnosti.
    /// <summary>
    /// Vytvoří instanci reprezentující jeden řádek výsledku vracený z SQL.
    /// </summary>
    /// <param name="vysledekVlastnik">Výsledek.</param>
    /// <returns>Instance SqlDataRecord.</returns>
    private static SqlDataRecord VytvoritRadekVysledku(tDbOwnerInfo vysledekVlastnik) {
        // Column order and sizes define the result set that callers bind to. The SetXxx ordinals
        // below must stay in step with this list.
        SqlDataRecord radekVysledku = new SqlDataRecord(
            new SqlMetaData("dbID", SqlDbType.VarChar, 7),
            new SqlMetaData("dbState", SqlDbType.VarChar, 20),
            new SqlMetaData("dbType", SqlDbType.VarChar, 20),
            new SqlMetaData("dbOpenAddressing", SqlDbType.Bit),
            new SqlMetaData("dbEffectiveOVM", SqlDbType.Bit),
            new SqlMetaData("pnFirstName", SqlDbType.NVarChar, 50),
            new SqlMetaData("pnLastName", SqlDbType.NVarChar, 100),
            new SqlMetaData("pnLastNameAtBirth", SqlDbType.NVarChar, 100),
            new SqlMetaData("pnMiddleName", SqlDbType.NVarChar, 50),
            new SqlMetaData("adCity", SqlDbType.NVarChar, 100),
            new SqlMetaData("adNumberInMunicipality", SqlDbType.NVarChar, 10),
            new SqlMetaData("adNumberInStreet", SqlDbType.NVarChar, 10),
            new SqlMetaData("adState", SqlDbType.NVarChar, 100),
            new SqlMetaData("adStreet", SqlDbType.NVarChar, 100),
            new SqlMetaData("adZipCode", SqlDbType.NVarChar, 10),
            new SqlMetaData("biCity", SqlDbType.NVarChar, 100),
            new SqlMetaData("biCounty", SqlDbType.NVarChar, 100),
            new SqlMetaData("biDate", SqlDbType.DateTime),
            new SqlMetaData("biState", SqlDbType.NVarChar, 100),
            new SqlMetaData("email", SqlDbType.NVarChar, 100),
            new SqlMetaData("firmName", SqlDbType.NVarChar, 100),
            new SqlMetaData("ic", SqlDbType.NVarChar, 20),
            new SqlMetaData("identifier", SqlDbType.NVarChar, 20),
            new SqlMetaData("nationality", SqlDbType.NVarChar, 50),
            new SqlMetaData("registryCode", SqlDbType.NVarChar, 50),
            new SqlMetaData("telNumber", SqlDbType.NVarChar, 50));

        // A null string field sets SQL NULL. A value longer than the declared column size is
        // truncated or rejected by SqlDataRecord.
        radekVysledku.SetSqlString(0, vysledekVlastnik.dbID);
        radekVysledku.SetSqlString(1, vysledekVlastnik.dbState);
        // Nullable fields are set only when they have a value; a new record's columns default to
        // NULL.
        if (vysledekVlastnik.dbType != null) {
            // Writes the enum member name, for example "PO_ZAK", which matches the strings
            // accepted by FindDataBoxDetailWs.
            radekVysledku.SetSqlString(2, vysledekVlastnik.dbType.Value.ToString());
        }
        if (vysledekVlastnik.dbOpenAddressing != null) {
            radekVysledku.SetSqlBoolean(3, vysledekVlastnik.dbOpenAddressing.Value);
        }
        if (vysledekVlastnik.dbEffectiveOVM != null) {
            radekVysledku.SetSqlBoolean(4, vysledekVlastnik.dbEffectiveOVM.Value);
        }
        radekVysledku.SetSqlString(5, vysledekVlastnik.pnFirstName);
        radekVysledku.SetSqlString(6, vysledekVlastnik.pnLastName);
        radekVysledku.SetSqlString(7, vysledekVlastnik.pnLastNameAtBirth);
        radekVysledku.SetSqlString(8, vysledekVlastnik.pnMiddleName);
        radekVysledku.SetSqlString(9, vysledekVlastnik.adCity);
        radekVysledku.SetSqlString(10, vysledekVlastnik.adNumberInMunicipality);
        radekVysledku.SetSqlString(11, vysledekVlastnik.adNumberInStreet);
        radekVysledku.SetSqlString(12, vysledekVlastnik.adState);
        radekVysledku.SetSqlString(13, vysledekVlastnik.adStreet);
        radekVysledku.SetSqlString(14, vysledekVlastnik.adZipCode);
        radekVysledku.SetSqlString(15, vysledekVlastnik.biCity);
        radekVysledku.SetSqlString(16, vysledekVlastnik.biCounty);
        if (vysledekVlastnik.biDate != null) {
            radekVysledku.SetSqlDateTime(17, vysledekVlastnik.biDate.Value);
        }
        radekVysledku.SetSqlString(18, vysledekVlastnik.biState);
        radekVysledku.SetSqlString(19, vysledekVlastnik.email);
        radekVysledku.SetSqlString(20, vysledekVlastnik.firmName);
        radekVysledku.SetSqlString(21, vysledekVlastnik.ic);
        radekVysledku.SetSqlString(22, vysledekVlastnik.identifier);
        radekVysledku.SetSqlString(23, vysledekVlastnik.nationality);
        radekVysledku.SetSqlString(24, vysledekVlastnik.registryCode);
        radekVysledku.SetSqlString(25, vysledekVlastnik.telNumber);
        return radekVysledku;
    }
    /// <summary>
    /// Vytvoří instanci reprezentující jeden řádek výsledku vracený z SQL.
    /// </summary>
    /// <param name="vysledekPodpis">Výsledek.</param>
    /// <returns>Instance SqlDataRecord.</returns>
    private static SqlDataRecord VytvoritRadekVysledku(byte[] vysledekPodpis) {
        // Length -1 declares varbinary(max), so the signature has no size limit.
        SqlDataRecord radekVysledku = new SqlDataRecord(
            new SqlMetaData("dmSignature", SqlDbType.VarBinary, -1));

        radekVysledku.SetSqlBinary(0, vysledekPodpis);
        return radekVysledku;
    }
    #endregion
}
