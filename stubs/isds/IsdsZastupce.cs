// Zástupce webové služby vyhledávání datových schránek (DataBoxSearchWebService): SOAP 1.1,
// document/literal bare, jmenný prostor http://isds.czechpoint.cz/v20, přihlášení HTTP Basic.
// Účty a schránky čte ze souboru schranky.xml vedle sebe; pro každý požadavek vytiskne cestu,
// login a operaci.
//   mono Isds.exe [adresa, výchozí http://127.0.0.1:8731/]
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Xml.Linq;

/// <summary>
/// Zástupce webové služby datových schránek s operacemi FindDataBox a CheckDataBox.
/// </summary>
public static class IsdsZastupce {

    private static readonly XNamespace Soap = "http://schemas.xmlsoap.org/soap/envelope/";
    private static readonly XNamespace Isds = "http://isds.czechpoint.cz/v20";

    /// <summary>
    /// Naslouchá na zadané adrese a odpovídá na požadavky, dokud není ukončen.
    /// </summary>
    /// <param name="argumenty">Adresa (prefix HttpListeneru).</param>
    public static void Main(string[] argumenty) {
        string adresa = argumenty.Length > 0 ? argumenty[0] : "http://127.0.0.1:8731/";
        XElement data = XElement.Load(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "schranky.xml"));
        HttpListener naslouchac = new HttpListener();
        naslouchac.Prefixes.Add(adresa);
        // Požadavek bez přihlašovacích údajů dostane od HttpListeneru 401 s WWW-Authenticate: Basic.
        naslouchac.AuthenticationSchemes = AuthenticationSchemes.Basic;
        naslouchac.Start();
        Console.WriteLine("Naslouchám na {0}", adresa);
        while (true) {
            HttpListenerContext kontext = naslouchac.GetContext();
            try {
                Obslouzit(kontext, data);
            }
            catch (Exception ex) {
                Console.WriteLine(ex.Message);
                kontext.Response.StatusCode = 500;
            }
            finally {
                kontext.Response.Close();
            }
        }
    }

    private static void Obslouzit(HttpListenerContext kontext, XElement data) {
        HttpListenerBasicIdentity identita = (HttpListenerBasicIdentity) kontext.User.Identity;
        XElement telo = XElement.Load(kontext.Request.InputStream).Element(Soap + "Body").Elements().First();
        Console.WriteLine("{0} {1} {2}", kontext.Request.Url.AbsolutePath, identita.Name, telo.Name.LocalName);

        if (!data.Elements(Isds + "ucet").Any(u => (string) u.Attribute("login") == identita.Name && (string) u.Attribute("heslo") == identita.Password)) {
            kontext.Response.StatusCode = 401;
            kontext.Response.AddHeader("WWW-Authenticate", "Basic realm=\"ISDS\"");
            return;
        }

        XElement odpoved;
        switch (telo.Name.LocalName) {
            case "FindDataBox":
                // Kritériem je každý zadaný prvek dbOwnerInfo; prvek s xsi:nil nebo prázdný se nepočítá.
                XElement[] kriteria = telo.Elements(Isds + "dbOwnerInfo").Elements().Where(k => k.Value != "").ToArray();
                XElement[] nalezene = data.Elements(Isds + "dbOwnerInfo").Where(s => kriteria.All(k => (string) s.Element(k.Name) == k.Value)).ToArray();
                odpoved = new XElement(Isds + "FindDataBoxResponse",
                    new XElement(Isds + "dbResults", nalezene),
                    nalezene.Length > 0 ? Stav("0000", "Provedeno úspěšně.") : Stav("5001", "Zadaným údajům neodpovídá žádná schránka."));
                break;
            case "CheckDataBox":
                XElement schranka = data.Elements(Isds + "dbOwnerInfo").FirstOrDefault(s => (string) s.Element(Isds + "dbID") == (string) telo.Element(Isds + "dbID"));
                odpoved = schranka == null
                    ? new XElement(Isds + "CheckDataBoxResponse", Stav("5001", "Schránka nebyla nalezena."))
                    : new XElement(Isds + "CheckDataBoxResponse", schranka.Element(Isds + "dbState"), Stav("0000", "Provedeno úspěšně."));
                break;
            default:
                kontext.Response.StatusCode = 500;
                odpoved = new XElement(Soap + "Fault",
                    new XElement("faultcode", "soap:Client"),
                    new XElement("faultstring", "Neznámá operace " + telo.Name.LocalName));
                break;
        }

        byte[] obsah = Encoding.UTF8.GetBytes(new XElement(Soap + "Envelope", new XAttribute(XNamespace.Xmlns + "soap", Soap), new XElement(Soap + "Body", odpoved)).ToString(SaveOptions.DisableFormatting));
        kontext.Response.ContentType = "text/xml; charset=utf-8";
        kontext.Response.OutputStream.Write(obsah, 0, obsah.Length);
    }

    private static XElement Stav(string kod, string zprava) {
        return new XElement(Isds + "dbStatus", new XElement(Isds + "dbStatusCode", kod), new XElement(Isds + "dbStatusMessage", zprava));
    }
}
