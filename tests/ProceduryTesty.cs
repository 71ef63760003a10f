using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Threading;
using Belvanor.PDSNet.ISDSWS;
using Xunit;

/// <summary>
/// Zástupce webové služby (stubs/isds) spuštěný po dobu testů; sbírá řádky, které tiskne za každý požadavek.
/// </summary>
public sealed class SpustenaSluzba : IDisposable {

    private readonly Process proces;
    /// <summary>
    /// Filled on the output-reader thread and read from test threads, so every access locks on the
    /// list.
    /// </summary>
    private readonly List<string> radky = new List<string>();

    public SpustenaSluzba() {
        proces = Process.Start(new ProcessStartInfo("mono", "\"" + Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Isds.exe") + "\"") {
            UseShellExecute = false,
            RedirectStandardOutput = true
        });
        proces.OutputDataReceived += (odesilatel, radek) => {
            lock (radky) {
                // A null Data marks the end of the stream and is not stored.
                if (radek.Data != null) {
                    radky.Add(radek.Data);
                }
            }
        };
        proces.BeginOutputReadLine();
        CekatNaRadek(0);
    }

    public int PocetRadku {
        get {
            lock (radky) {
                return radky.Count;
            }
        }
    }

    /// <summary>
    /// Počká, až služba vytiskne řádek s indexem index, a vrátí jej.
    /// </summary>
    public string CekatNaRadek(int index) {
        // Polls at most 100 times at 100 ms, about 10 seconds; if the line never arrives,
        // radky[index] throws and the test fails.
        for (int pokus = 0; pokus < 100 && PocetRadku <= index; pokus++) {
            Thread.Sleep(100);
        }
        lock (radky) {
            return radky[index];
        }
    }

    public void Dispose() {
        proces.Kill();
        proces.Dispose();
    }
}

/// <summary>
/// Uložené procedury spouštěné zástupcem SQL Serveru proti databázi ze stubs/sqlserver/schema.sql
/// a zástupci webové služby.
/// </summary>
public class ProceduryTesty : IClassFixture<SpustenaSluzba> {

    private const string UzivatelHeslo = "A1000000-0000-0000-0000-000000000001";
    private const string UzivatelSifrovaneHeslo = "A1000000-0000-0000-0000-000000000002";
    private const string UzivatelCertifikat = "A1000000-0000-0000-0000-000000000003";
    private const string DruhaSada = "5ADA0002-0000-0000-0000-000000000002";

    private readonly SpustenaSluzba sluzba;

    public ProceduryTesty(SpustenaSluzba sluzba) {
        this.sluzba = sluzba;
    }

    private sealed class Vysledek {
        public string[] Radky;
        public Dictionary<string, string> Vystupy;
        public string Text;
    }

    /// <summary>
    /// Spustí proceduru jako EXEC zástupce SQL Serveru a rozdělí, co vytiskl: řádky výsledku bez hlavičky a parametry OUTPUT.
    /// </summary>
    private static Vysledek Spustit(params string[] argumenty) {
        // Console.Out is swapped so that both Program and SqlPipe print into the StringWriter;
        // finally restores it even when Main throws.
        StringWriter vystup = new StringWriter();
        TextWriter puvodni = Console.Out;
        Console.SetOut(vystup);
        try {
            Program.Main(argumenty);
        }
        finally {
            Console.SetOut(puvodni);
        }
        string text = vystup.ToString();
        // Example: output "dbID\t…", "x9b4pcd\t…", "@dbStatusCode = 0000" gives Radky with only
        // the data row and Vystupy {dbStatusCode: "0000"}. Skip(1) treats the first line as the
        // header, so error output is checked through Text instead.
        string[] radky = text.Split(new[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries);
        return new Vysledek {
            Radky = radky.Skip(1).Where(r => !r.StartsWith("@")).ToArray(),
            Vystupy = radky.Where(r => r.StartsWith("@")).Select(r => r.Substring(1).Split(new[] { " = " }, 2, StringSplitOptions.None)).ToDictionary(p => p[0], p => p[1]),
            Text = text
        };
    }

    [Fact]
    public void FindDataBox_VratiSchrankuSJejimiUdaji() {
        Vysledek vysledek = Spustit("FindDataBox", "uzivatelId=" + UzivatelHeslo, "dbID=x9b4pcd");

        string[] radek = Assert.Single(vysledek.Radky).Split('\t');
        Assert.Equal(26, radek.Length);
        Assert.Equal(new[] { "x9b4pcd", "1", "PO", "1", "0" }, radek.Take(5));
        Assert.Equal("Stavby Novák s.r.o.", radek[20]);
        Assert.Equal("25596641", radek[21]);
        Assert.Equal("0000", vysledek.Vystupy["dbStatusCode"]);
    }

    [Fact]
    public void FindDataBoxWs_PouzijeAdresyZadaneSady() {
        // The count before the call is the zero-based index of the next line the service prints.
        int pred = sluzba.PocetRadku;
        Vysledek vysledek = Spustit("FindDataBoxWs", "uzivatelId=" + UzivatelHeslo, "dbID=n7k2fa4", "wsSadaId=" + DruhaSada);

        Assert.StartsWith("n7k2fa4\t", Assert.Single(vysledek.Radky));
        Assert.Equal("0000", vysledek.Vystupy["dbStatusCode"]);
        // The path prefix /sada2 shows that the request went to the second set's address, with
        // login novak01.
        Assert.Equal("/sada2/DS/df novak01 FindDataBox", sluzba.CekatNaRadek(pred));
    }

    [Fact]
    public void FindDataBoxDetail_VratiRadekZaKazdouOdpovidajiciSchranku() {
        Vysledek vysledek = Spustit("FindDataBoxDetail", "uzivatelId=" + UzivatelHeslo, "dbType=FO", "pnFirstName=Jan", "pnLastName=Novák");

        Assert.Equal(new[] { "n7k2fa4", "q3m8zt5" }, vysledek.Radky.Select(r => r.Split('\t')[0]));
        Assert.Equal("0000", vysledek.Vystupy["dbStatusCode"]);
    }

    [Fact]
    public void FindDataBoxDetailWs_HledaPresZadanouSadu() {
        int pred = sluzba.PocetRadku;
        Vysledek vysledek = Spustit("FindDataBoxDetailWs", "uzivatelId=" + UzivatelHeslo, "wsSadaId=" + DruhaSada, "dbType=FO", "pnLastName=Novák", "biDate=1975-03-01");

        string[] radek = Assert.Single(vysledek.Radky).Split('\t');
        Assert.Equal("q3m8zt5", radek[0]);
        // SqlPipe prints DateTime columns as yyyy-MM-dd HH:mm:ss.fff in the invariant culture.
        Assert.Equal("1975-03-01 00:00:00.000", radek[17]);
        Assert.Equal("0000", vysledek.Vystupy["dbStatusCode"]);
        Assert.Equal("/sada2/DS/df novak01 FindDataBox", sluzba.CekatNaRadek(pred));
    }

    [Fact]
    public void CheckDataBox_VratiStavSchranky() {
        using (DataBoxSearchWebService ws = new DataBoxSearchWebService()) {
            ws.Url = "http://127.0.0.1:8731/DS/df";
            ws.Credentials = new NetworkCredential("novak01", "Tajne.Heslo1");
            ws.PreAuthenticate = true;

            tCheckDBOutput vystup = ws.CheckDataBox(new tIdDbInput { dbID = "r6u2wha" });

            Assert.Equal(3, vystup.dbState);
            Assert.Equal("0000", vystup.dbStatus.dbStatusCode);
        }
    }

    [Theory]
    [InlineData(UzivatelSifrovaneHeslo, "/DS/df svoboda02 FindDataBox")]
    [InlineData(UzivatelCertifikat, "/cert/DS/df dvorak03 FindDataBox")]
    public void Prihlaseni_SifrovaneHesloACertifikat(string uzivatelId, string pozadavek) {
        int pred = sluzba.PocetRadku;
        Vysledek vysledek = Spustit("FindDataBox", "uzivatelId=" + uzivatelId, "dbID=n7k2fa4");

        Assert.Equal("0000", vysledek.Vystupy["dbStatusCode"]);
        Assert.Equal(pozadavek, sluzba.CekatNaRadek(pred));
    }

    [Theory]
    [InlineData("System.ArgumentNullException", "FindDataBoxDetail", "uzivatelId=" + UzivatelHeslo, "pnLastName=Novák")]
    [InlineData("System.ArgumentOutOfRangeException", "FindDataBoxDetail", "uzivatelId=" + UzivatelHeslo, "dbType=po")]
    [InlineData("System.Data.SqlTypes.SqlNullValueException", "FindDataBox", "uzivatelId=" + UzivatelHeslo)]
    public void ChybnyVstup_VyvolaVyjimku(string vyjimka, params string[] argumenty) {
        // Program prints the exception as "FullName: message" on its own line, so the newline
        // prefix and ": " suffix pin the exact type name. In the last case the missing dbID is
        // passed as its type's Null value.
        Assert.Contains(Environment.NewLine + vyjimka + ": ", Spustit(argumenty).Text);
    }

    [Theory]
    [InlineData("7777", "https://www.mojedatovaschranka.cz/DS/df - Data is Null", "FindDataBox", "dbID=n7k2fa4")]
    [InlineData("8888", "http://127.0.0.1:8731/DS/df - The request failed with HTTP status", "FindDataBox", "uzivatelId=A1000000-0000-0000-0000-000000000009", "dbID=n7k2fa4")]
    public void ChybaSpojeni_VratiPrazdnyRadekAAdresu(string kod, string zprava, params string[] argumenty) {
        Vysledek vysledek = Spustit(argumenty);

        // On a failed connection every column comes back NULL, and the status code and the message
        // carry the address.
        Assert.All(Assert.Single(vysledek.Radky).Split('\t'), hodnota => Assert.Equal("NULL", hodnota));
        Assert.Equal(kod, vysledek.Vystupy["dbStatusCode"]);
        Assert.StartsWith(zprava, vysledek.Vystupy["dbStatusMessage"]);
    }

    [Fact]
    public void NicNenalezeno_VratiPrazdnyRadekAStavSluzby() {
        // No box in schranky.xml has this dbID, so the service's 5001 status and message pass
        // through to the OUTPUT parameters.
        Vysledek vysledek = Spustit("FindDataBox", "uzivatelId=" + UzivatelHeslo, "dbID=zzzzzzz");

        Assert.All(Assert.Single(vysledek.Radky).Split('\t'), hodnota => Assert.Equal("NULL", hodnota));
        Assert.Equal("5001", vysledek.Vystupy["dbStatusCode"]);
        Assert.Equal("Zadaným údajům neodpovídá žádná schránka.", vysledek.Vystupy["dbStatusMessage"]);
    }
}
