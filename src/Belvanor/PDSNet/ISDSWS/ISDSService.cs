namespace Belvanor.PDSNet.ISDSWS {
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System;
    using System.Web.Services.Protocols;
    using System.Xml.Schema;
    using System.Data.SqlClient;
    using System.Data.SqlTypes;
    using System.Data;
    using System.Net;
    using System.Security.Cryptography.X509Certificates;
    using System.IO;
    using System.ComponentModel;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.1432")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="sluzba", Namespace="http://isds.czechpoint.cz/v20")]
    public partial class ISDSService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        private string DummySoapRequest = "<?xml version=\"1.0\" encoding=\"utf-8\"?>\r\n<soap:Envelope xmlns:soap=\"http://schemas.xmlsoap.org/soap/envelope/\" xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\">\r\n    <soap:Body>\r\n        <Dummy xmlns=\"http://isds.czechpoint.cz\">\r\n        </Dummy>\r\n    </soap:Body>\r\n</soap:Envelope>";

        /// <remarks/>
        public ISDSService() {
        }

        private void SendDummyRequest() {
            System.Net.WebRequest request = this.GetWebRequest(new System.Uri(this.Url));
            request.Headers.Add("SOAPAction", "");
            request.ContentType = "text/xml;charset=\"utf-8\"";
            request.Method = "POST";
            using (Stream stm = request.GetRequestStream()) {
                using (StreamWriter stmw = new StreamWriter(stm)) {
                    stmw.Write(DummySoapRequest);
                }
            }

            request.GetResponse().Close();
        }
        private void PripojSluzbu(SqlGuid uzivatelId)
        {
            PripojSluzbu(SqlGuid.Null, uzivatelId);
        }

        private void PripojSluzbu(string CestaKSouboruCertifikatu)
        {
            PripojSluzbu(SqlGuid.Null, CestaKSouboruCertifikatu);
        }

        private void PripojSluzbu(string Login, string Heslo)
        {
            PripojSluzbu(SqlGuid.Null, Login, Heslo);
        }

        internal void PripojSluzbu(SqlGuid wsSadaId, SqlGuid uzivatelId)
        {
            string Login;
            string Heslo;
            string CestaKSouboruCertifikatu;

            NacistDsPrihlasovaciUdaje(uzivatelId, out Login, out Heslo, out CestaKSouboruCertifikatu);
            PripojSluzbu(wsSadaId, Login, Heslo, CestaKSouboruCertifikatu);
        }


        private void PripojSluzbu(SqlGuid wsSadaId, string CestaKSouboruCertifikatu)
        {
            PripojSluzbu(wsSadaId, null, null, CestaKSouboruCertifikatu);
        }

        private void PripojSluzbu(SqlGuid wsSadaId, string Login, string Heslo)
        {
            PripojSluzbu(wsSadaId, Login, Heslo, null);
        }

        private void PripojSluzbu(SqlGuid wsSadaId, string Login, string Heslo, string CestaKSouboruCertifikatu)
        {
            string UrlPripojeniHeslo;
            string UrlPripojeniCertifikat;

            NactiAdresyWeboveSluzbyZDatabaze(wsSadaId, out UrlPripojeniHeslo, out UrlPripojeniCertifikat);
            this.UserAgent = "TsPDS";
            this.AllowAutoRedirect = true;
            this.Credentials = new System.Net.NetworkCredential(Login, Heslo);
            this.PreAuthenticate = true;

            if (string.IsNullOrEmpty(CestaKSouboruCertifikatu))
            {
                this.Url = UrlPripojeniHeslo;
            }
            else
            {
                this.Url = UrlPripojeniCertifikat;
                this.ClientCertificates.Add(X509Certificate.CreateFromCertFile(CestaKSouboruCertifikatu));
            }
        }

        private void NactiAdresyWeboveSluzbyZDatabaze(SqlGuid wsSadaId, out string UrlPripojeniHeslo, out string UrlPripojeniCertifikat)
        {
            if (wsSadaId == SqlGuid.Null || wsSadaId.IsNull == SqlBoolean.True)
            {
                wsSadaId = SqlGuid.Parse("E7C7C3BF-455A-4FEE-9684-9DB3435A6854"); // Id sady s přednastavenými adresami pro datové schránky
            }

            UrlPripojeniHeslo = UrlPripojeniCertifikat = null;

            using (SqlConnection spojeni = new SqlConnection("context connection=true"))
            {
                SqlCommand prikaz = new SqlCommand("SELECT UrlAdresa FROM ISDS.DsWeboveSluzby WHERE SadaId = @SadaId AND (NazevMetody LIKE 'ISDS_Url_' + @NazevTypu + '_%') ORDER BY NazevMetody", spojeni);
                prikaz.Parameters.AddWithValue("@SadaId", wsSadaId);
                prikaz.Parameters.AddWithValue("@NazevTypu", this.GetType().Name);

                spojeni.Open();
                SqlDataReader ctecka = prikaz.ExecuteReader();

                if (ctecka.Read() == true)
                {
                    // přístup certifikátem
                    UrlPripojeniCertifikat = ctecka.GetString(0);

                    if (ctecka.Read() == true)
                    {
                        // přístup heslem
                        UrlPripojeniHeslo = ctecka.GetString(0);
                    }
                }

                ctecka.Close();
                spojeni.Close();
            }
        }

        private static void NacistDsPrihlasovaciUdaje(SqlGuid uzivatelId, out string Login, out string Heslo, out string CestaKSouboruCertifikatu)
        {
            using (SqlConnection spojeni = new SqlConnection("context connection=true"))
            {
                SqlCommand prikaz = new SqlCommand("ISDS.NacistDsPrihlasovaciUdaje @UzivatelId", spojeni);
                prikaz.Parameters.AddWithValue("@UzivatelId", uzivatelId.Value);

                spojeni.Open();
                SqlDataReader ctecka = prikaz.ExecuteReader();

                if (ctecka.Read() == true)
                {
                    Login = ctecka[0] as string;
                    Heslo = ctecka[1] as string;
                    CestaKSouboruCertifikatu = ctecka[2] as string;
                }
                else
                {
                    Login = null;
                    Heslo = null;
                    CestaKSouboruCertifikatu = null;
                }

                ctecka.Close();

                if (Belvanor.TISNet.AppLibrary.Obecne.Sifrovani.JeSifrovano(Heslo))
                {
                    var prikaz_verze = new SqlCommand("select Id from Obecne.Verze where Aplikace = 'tisnet' and Aktivita = 10", spojeni);
                    ctecka = prikaz_verze.ExecuteReader();

                    if (ctecka.Read() && ctecka[0] != System.DBNull.Value)
                    {
                        string verze = $"{ctecka[0]}";
                        ctecka.Close();

                        Heslo = Belvanor.TISNet.AppLibrary.Obecne.Sifrovani.Decrypt(Heslo, verze);
                    }
                    else
                    {
                        ctecka.Close();
                        throw new ApplicationException("Nebyl nacten identifikátor aplikace nutný pro šifrování hesel.");
                    }
                }

                spojeni.Close();
            }
        }
    }
}
