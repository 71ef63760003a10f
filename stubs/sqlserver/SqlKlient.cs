// Zástupce SQL Serveru: SqlConnection, SqlCommand a SqlDataReader pro "context connection=true".
// Leží ve jmenném prostoru Belvanor.PDSNet.ISDSWS, takže je ISDSService.cs najde dříve než typy
// z System.Data.SqlClient. Databází zástupce je PostgreSQL (Npgsql) na adrese z proměnné prostředí
// SQLSERVER_PRIPOJENI, jinak na místním serveru.
namespace Belvanor.PDSNet.ISDSWS {
    using System;
    using System.Data.SqlTypes;
    using System.Text.RegularExpressions;
    using Npgsql;

    /// <summary>
    /// Kontextové spojení uložené procedury s databází.
    /// </summary>
    public sealed class SqlConnection : IDisposable {

        internal readonly NpgsqlConnection Spojeni;

        /// <remarks/>
        public SqlConnection(string pripojovaciRetezec)
        {
            // Jediné spojení, které procedury otevírají, je kontextové: vede do databáze zástupce.
            Spojeni = new NpgsqlConnection(Environment.GetEnvironmentVariable("SQLSERVER_PRIPOJENI")
                ?? "Host=localhost;Database=datoveschranky;Username=datoveschranky;Password=datoveschranky");
        }

        /// <remarks/>
        public void Open()
        {
            Spojeni.Open();
        }

        /// <remarks/>
        public void Close()
        {
            Spojeni.Close();
        }

        /// <remarks/>
        public void Dispose()
        {
            Spojeni.Dispose();
        }
    }

    /// <summary>
    /// Příkaz T-SQL; holé volání procedury (název a argumenty) se předá jako SELECT * FROM název(argumenty).
    /// </summary>
    public sealed class SqlCommand {

        private static readonly Regex VolaniProcedury = new Regex(@"^\s*([\w.]+)\s+(@\w+(\s*,\s*@\w+)*)\s*$");

        private readonly NpgsqlCommand prikaz;

        /// <remarks/>
        public SqlCommand(string text, SqlConnection spojeni)
        {
            prikaz = new NpgsqlCommand(VolaniProcedury.Replace(text, "SELECT * FROM $1($2)"), spojeni.Spojeni);
        }

        /// <remarks/>
        public NpgsqlParameterCollection Parameters
        {
            get { return prikaz.Parameters; }
        }

        /// <remarks/>
        public SqlDataReader ExecuteReader()
        {
            // Hodnoty Sql* (SqlGuid) se předají jako své hodnoty, NULL jako DBNull.
            foreach (NpgsqlParameter parametr in prikaz.Parameters)
            {
                INullable hodnota = parametr.Value as INullable;
                if (hodnota != null)
                {
                    parametr.Value = hodnota.IsNull ? DBNull.Value : hodnota.GetType().GetProperty("Value").GetValue(hodnota);
                }
            }
            return new SqlDataReader(prikaz.ExecuteReader());
        }
    }

    /// <summary>
    /// Čtení výsledku příkazu po řádcích.
    /// </summary>
    public sealed class SqlDataReader {

        private readonly NpgsqlDataReader ctecka;

        internal SqlDataReader(NpgsqlDataReader ctecka)
        {
            this.ctecka = ctecka;
        }

        /// <remarks/>
        public object this[int sloupec]
        {
            get { return ctecka[sloupec]; }
        }

        /// <remarks/>
        public bool Read()
        {
            return ctecka.Read();
        }

        /// <remarks/>
        public string GetString(int sloupec)
        {
            return ctecka.GetString(sloupec);
        }

        /// <remarks/>
        public void Close()
        {
            ctecka.Close();
        }
    }
}
