// Zástupce SQL Serveru: SqlContext a SqlPipe, které uloženým procedurám dává jen SQL Server.
// Leží v globálním jmenném prostoru, takže StoredProcedures.cs je najde dříve než typy
// z Microsoft.SqlServer.Server. Výsledky tiskne na standardní výstup tak, jak je ukáže klient.
using System;
using System.Globalization;
using System.Linq;
using Microsoft.SqlServer.Server;

/// <summary>
/// Kontext běžící uložené procedury.
/// </summary>
public static class SqlContext {

    /// <summary>
    /// Kanál, kterým procedura posílá výsledky volajícímu.
    /// </summary>
    public static SqlPipe Pipe { get; } = new SqlPipe();
}

/// <summary>
/// Kanál výsledků: tiskne názvy sloupců a řádky oddělené tabulátorem, NULL za prázdnou hodnotu.
/// </summary>
public class SqlPipe {

    /// <summary>
    /// Zahájí sadu výsledků a vytiskne názvy sloupců záznamu.
    /// </summary>
    /// <param name="zaznam">Záznam určující sloupce.</param>
    public void SendResultsStart(SqlDataRecord zaznam) {
        Console.WriteLine(string.Join("\t", Enumerable.Range(0, zaznam.FieldCount).Select(zaznam.GetName)));
    }

    /// <summary>
    /// Vytiskne jeden řádek výsledku.
    /// </summary>
    /// <param name="zaznam">Řádek výsledku.</param>
    public void SendResultsRow(SqlDataRecord zaznam) {
        Console.WriteLine(string.Join("\t", Enumerable.Range(0, zaznam.FieldCount).Select(i => FormatovatHodnotu(zaznam, i))));
    }

    /// <summary>
    /// Ukončí sadu výsledků.
    /// </summary>
    public void SendResultsEnd() {
    }

    private static string FormatovatHodnotu(SqlDataRecord zaznam, int sloupec) {
        if (zaznam.IsDBNull(sloupec)) {
            return "NULL";
        }
        object hodnota = zaznam.GetValue(sloupec);
        if (hodnota is bool) {
            return (bool) hodnota ? "1" : "0";
        }
        if (hodnota is DateTime) {
            return ((DateTime) hodnota).ToString("yyyy-MM-dd HH:mm:ss.fff", CultureInfo.InvariantCulture);
        }
        return hodnota.ToString();
    }
}
