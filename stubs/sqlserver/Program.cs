// Zástupce SQL Serveru: jeho část příkazu EXEC. Spustí uloženou proceduru z StoredProcedures
// s parametry zadanými jménem, vytiskne její výsledky a pak hodnoty parametrů OUTPUT.
//   mono SqlServer.exe <procedura> [parametr=hodnota ...]
using System;
using System.Collections.Generic;
using System.Data.SqlTypes;
using System.Linq;
using System.Reflection;
using Microsoft.SqlServer.Server;

/// <summary>
/// Spuštění uložené procedury tak, jak ji spouští SQL Server.
/// </summary>
public static class Program {

    /// <summary>
    /// Spustí proceduru. Parametr, který nebyl zadán, má hodnotu NULL.
    /// </summary>
    /// <param name="argumenty">Název procedury a dvojice parametr=hodnota.</param>
    /// <returns>0 po úspěšném běhu, 1 při chybě.</returns>
    public static int Main(string[] argumenty) {
        if (argumenty.Length == 0) {
            Console.WriteLine("Použití: mono SqlServer.exe <procedura> [parametr=hodnota ...]");
            return 1;
        }
        string nazev = argumenty[0];
        MethodInfo procedura = typeof(StoredProcedures).GetMethod(nazev);
        if (procedura == null || !procedura.IsDefined(typeof(SqlProcedureAttribute))) {
            Console.WriteLine("Could not find stored procedure '{0}'.", nazev);
            return 1;
        }

        Dictionary<string, string> zadane = argumenty.Skip(1).Select(a => a.Split(new[] { '=' }, 2)).ToDictionary(d => d[0], d => d.Length > 1 ? d[1] : "");
        ParameterInfo[] parametry = procedura.GetParameters();
        foreach (string neznamy in zadane.Keys.Except(parametry.Select(p => p.Name))) {
            Console.WriteLine("@{0} is not a parameter for procedure {1}.", neznamy, nazev);
            return 1;
        }
        object[] hodnoty = new object[parametry.Length];
        for (int i = 0; i < parametry.Length; i++) {
            Type typ = parametry[i].ParameterType.IsByRef ? parametry[i].ParameterType.GetElementType() : parametry[i].ParameterType;
            string text;
            hodnoty[i] = zadane.TryGetValue(parametry[i].Name, out text) ? PrevestHodnotu(typ, text) : typ.GetField("Null").GetValue(null);
        }

        try {
            procedura.Invoke(null, hodnoty);
        }
        catch (TargetInvocationException ex) {
            Console.WriteLine("Msg 6522, Level 16, State 1, Procedure {0}", nazev);
            Console.WriteLine("A .NET Framework error occurred during execution of user-defined routine or aggregate \"{0}\":", nazev);
            Console.WriteLine("{0}: {1}", ex.InnerException.GetType().FullName, ex.InnerException.Message);
            return 1;
        }
        for (int i = 0; i < parametry.Length; i++) {
            if (parametry[i].ParameterType.IsByRef) {
                INullable hodnota = (INullable) hodnoty[i];
                Console.WriteLine("@{0} = {1}", parametry[i].Name, hodnota.IsNull ? "NULL" : hodnota.ToString());
            }
        }
        return 0;
    }

    private static object PrevestHodnotu(Type typ, string text) {
        if (typ == typeof(SqlGuid)) {
            return SqlGuid.Parse(text);
        }
        if (typ == typeof(SqlBoolean)) {
            return SqlBoolean.Parse(text);
        }
        if (typ == typeof(SqlDateTime)) {
            return SqlDateTime.Parse(text);
        }
        return new SqlString(text);
    }
}
