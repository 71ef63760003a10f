namespace Belvanor.PDSNet.ISDSWS {
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System;
    using System.Web.Services.Protocols;
    using System.Xml.Schema;
    using System.ComponentModel;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://isds.czechpoint.cz/v20")]
    public partial class tFindDBInput {

        private tDbOwnerInfo dbOwnerInfoField;

        /// <remarks/>
        public tDbOwnerInfo dbOwnerInfo {
            get {
                return this.dbOwnerInfoField;
            }
            set {
                this.dbOwnerInfoField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://isds.czechpoint.cz/v20")]
    public enum tDbType {
        
        /// <remarks/>
        FO,
        
        /// <remarks/>
        PFO,
        
        /// <remarks/>
        PFO_ADVOK,
        
        /// <remarks/>
        PFO_DANPOR,
        
        /// <remarks/>
        PFO_INSSPR,
        
        /// <remarks/>
        PO,
        
        /// <remarks/>
        PO_ZAK,
        
        /// <remarks/>
        PO_REQ,
        
        /// <remarks/>
        OVM,
        
        /// <remarks/>
        OVM_NOTAR,
        
        /// <remarks/>
        OVM_EXEKUT,
        
        /// <remarks/>
        OVM_REQ,

        /// <remarks/>
        OVM_PFO,

        /// <remarks/>
        OVM_PO,

        /// <remarks/>
        OVM_FO,

        /// <remarks/>
        PFO_AUDITOR,
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://isds.czechpoint.cz/v20")]
    public partial class tDbOwnerInfo {

        private string dbIDField;

        private System.Nullable<tDbType> dbTypeField;

        private string icField;

        private string pnFirstNameField;

        private string pnMiddleNameField;

        private string pnLastNameField;

        private string pnLastNameAtBirthField;

        private string firmNameField;

        private System.Nullable<System.DateTime> biDateField;

        private string biCityField;

        private string biCountyField;

        private string biStateField;

        private string adCityField;

        private string adStreetField;

        private string adNumberInStreetField;

        private string adNumberInMunicipalityField;

        private string adZipCodeField;

        private string adStateField;

        private string nationalityField;

        private string emailField;

        private string telNumberField;

        private string identifierField;

        private string registryCodeField;

        private string dbStateField;

        private System.Nullable<bool> dbEffectiveOVMField;

        private System.Nullable<bool> dbOpenAddressingField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string dbID {
            get {
                return this.dbIDField;
            }
            set {
                this.dbIDField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<tDbType> dbType {
            get {
                return this.dbTypeField;
            }
            set {
                this.dbTypeField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string ic {
            get {
                return this.icField;
            }
            set {
                this.icField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string pnFirstName {
            get {
                return this.pnFirstNameField;
            }
            set {
                this.pnFirstNameField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string pnMiddleName {
            get {
                return this.pnMiddleNameField;
            }
            set {
                this.pnMiddleNameField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string pnLastName {
            get {
                return this.pnLastNameField;
            }
            set {
                this.pnLastNameField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string pnLastNameAtBirth {
            get {
                return this.pnLastNameAtBirthField;
            }
            set {
                this.pnLastNameAtBirthField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string firmName {
            get {
                return this.firmNameField;
            }
            set {
                this.firmNameField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="date", IsNullable=true)]
        public System.Nullable<System.DateTime> biDate {
            get {
                return this.biDateField;
            }
            set {
                this.biDateField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string biCity {
            get {
                return this.biCityField;
            }
            set {
                this.biCityField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string biCounty {
            get {
                return this.biCountyField;
            }
            set {
                this.biCountyField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string biState {
            get {
                return this.biStateField;
            }
            set {
                this.biStateField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string adCity {
            get {
                return this.adCityField;
            }
            set {
                this.adCityField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string adStreet {
            get {
                return this.adStreetField;
            }
            set {
                this.adStreetField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string adNumberInStreet {
            get {
                return this.adNumberInStreetField;
            }
            set {
                this.adNumberInStreetField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string adNumberInMunicipality {
            get {
                return this.adNumberInMunicipalityField;
            }
            set {
                this.adNumberInMunicipalityField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string adZipCode {
            get {
                return this.adZipCodeField;
            }
            set {
                this.adZipCodeField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string adState {
            get {
                return this.adStateField;
            }
            set {
                this.adStateField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string nationality {
            get {
                return this.nationalityField;
            }
            set {
                this.nationalityField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string email {
            get {
                return this.emailField;
            }
            set {
                this.emailField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string telNumber {
            get {
                return this.telNumberField;
            }
            set {
                this.telNumberField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string identifier {
            get {
                return this.identifierField;
            }
            set {
                this.identifierField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string registryCode {
            get {
                return this.registryCodeField;
            }
            set {
                this.registryCodeField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer", IsNullable=true)]
        public string dbState {
            get {
                return this.dbStateField;
            }
            set {
                this.dbStateField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<bool> dbEffectiveOVM {
            get {
                return this.dbEffectiveOVMField;
            }
            set {
                this.dbEffectiveOVMField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<bool> dbOpenAddressing {
            get {
                return this.dbOpenAddressingField;
            }
            set {
                this.dbOpenAddressingField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://isds.czechpoint.cz/v20")]
    public partial class tCheckDBOutput {

        private int dbStateField;

        private bool dbStateFieldSpecified;

        private tDbReqStatus dbStatusField;

        /// <remarks/>
        public int dbState {
            get {
                return this.dbStateField;
            }
            set {
                this.dbStateField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool dbStateSpecified {
            get {
                return this.dbStateFieldSpecified;
            }
            set {
                this.dbStateFieldSpecified = value;
            }
        }

        /// <remarks/>
        public tDbReqStatus dbStatus {
            get {
                return this.dbStatusField;
            }
            set {
                this.dbStatusField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://isds.czechpoint.cz/v20")]
    public partial class tDbReqStatus {

        private string dbStatusCodeField;

        private string dbStatusMessageField;

        private string dbStatusRefNumberField;

        /// <remarks/>
        public string dbStatusCode {
            get {
                return this.dbStatusCodeField;
            }
            set {
                this.dbStatusCodeField = value;
            }
        }

        /// <remarks/>
        public string dbStatusMessage {
            get {
                return this.dbStatusMessageField;
            }
            set {
                this.dbStatusMessageField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string dbStatusRefNumber {
            get {
                return this.dbStatusRefNumberField;
            }
            set {
                this.dbStatusRefNumberField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.3038")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class FindDataBoxCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal FindDataBoxCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public tFindDBOuput Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((tFindDBOuput)(this.results[0]));
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://isds.czechpoint.cz/v20")]
    public partial class tIdDbInput {

        private string dbIDField;

        private System.Nullable<bool> dbApprovedField;

        private bool dbApprovedFieldSpecified;

        private string dbExternRefNumberField;

        /// <remarks/>
        public string dbID {
            get {
                return this.dbIDField;
            }
            set {
                this.dbIDField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<bool> dbApproved {
            get {
                return this.dbApprovedField;
            }
            set {
                this.dbApprovedField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool dbApprovedSpecified {
            get {
                return this.dbApprovedFieldSpecified;
            }
            set {
                this.dbApprovedFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string dbExternRefNumber {
            get {
                return this.dbExternRefNumberField;
            }
            set {
                this.dbExternRefNumberField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.3038")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class CheckDataBoxCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal CheckDataBoxCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public tCheckDBOutput Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((tCheckDBOutput)(this.results[0]));
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://isds.czechpoint.cz/v20")]
    public partial class tDbOwnersArray {

        private tDbOwnerInfo[] dbOwnerInfoField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("dbOwnerInfo")]
        public tDbOwnerInfo[] dbOwnerInfo {
            get {
                return this.dbOwnerInfoField;
            }
            set {
                this.dbOwnerInfoField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://isds.czechpoint.cz/v20")]
    public partial class tFindDBOuput {

        private tDbOwnersArray dbResultsField;

        private tDbReqStatus dbStatusField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public tDbOwnersArray dbResults {
            get {
                return this.dbResultsField;
            }
            set {
                this.dbResultsField = value;
            }
        }

        /// <remarks/>
        public tDbReqStatus dbStatus {
            get {
                return this.dbStatusField;
            }
            set {
                this.dbStatusField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.3038")]
    public delegate void FindDataBoxCompletedEventHandler(object sender, FindDataBoxCompletedEventArgs e);

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.3038")]
    public delegate void CheckDataBoxCompletedEventHandler(object sender, CheckDataBoxCompletedEventArgs e);

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.3038")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="DataBoxSearchBinding", Namespace="http://isds.czechpoint.cz/v20")]
    public partial class DataBoxSearchWebService : ISDSService {
        
        private System.Threading.SendOrPostCallback FindDataBoxOperationCompleted;

        private System.Threading.SendOrPostCallback CheckDataBoxOperationCompleted;

        /// <remarks/>
        public DataBoxSearchWebService() {
            System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls12;

            this.Url = "https://www.mojedatovaschranka.cz/DS/df";
        }
        
        /// <remarks/>
        public event FindDataBoxCompletedEventHandler FindDataBoxCompleted;

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("FindDataBoxResponse", Namespace="http://isds.czechpoint.cz/v20")]
        public tFindDBOuput FindDataBox([System.Xml.Serialization.XmlElementAttribute("FindDataBox", Namespace="http://isds.czechpoint.cz/v20")] tFindDBInput FindDataBox1) {
            object[] results = this.Invoke("FindDataBox", new object[] {
                        FindDataBox1});
            return ((tFindDBOuput)(results[0]));
        }

        /// <remarks/>
        public System.IAsyncResult BeginFindDataBox(tFindDBInput FindDataBox1, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("FindDataBox", new object[] {
                        FindDataBox1}, callback, asyncState);
        }
        
        /// <remarks/>
        public tFindDBOuput EndFindDataBox(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((tFindDBOuput)(results[0]));
        }

        /// <remarks/>
        public void FindDataBoxAsync(tFindDBInput FindDataBox1) {
            this.FindDataBoxAsync(FindDataBox1, null);
        }

        /// <remarks/>
        public void FindDataBoxAsync(tFindDBInput FindDataBox1, object userState) {
            if ((this.FindDataBoxOperationCompleted == null)) {
                this.FindDataBoxOperationCompleted = new System.Threading.SendOrPostCallback(this.OnFindDataBoxOperationCompleted);
            }
            this.InvokeAsync("FindDataBox", new object[] {
                        FindDataBox1}, this.FindDataBoxOperationCompleted, userState);
        }
        
        private void OnFindDataBoxOperationCompleted(object arg) {
            if ((this.FindDataBoxCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.FindDataBoxCompleted(this, new FindDataBoxCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        public event CheckDataBoxCompletedEventHandler CheckDataBoxCompleted;
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("CheckDataBoxResponse", Namespace="http://isds.czechpoint.cz/v20")]
        public tCheckDBOutput CheckDataBox([System.Xml.Serialization.XmlElementAttribute("CheckDataBox", Namespace="http://isds.czechpoint.cz/v20")] tIdDbInput CheckDataBox1) {
            object[] results = this.Invoke("CheckDataBox", new object[] {
                        CheckDataBox1});
            return ((tCheckDBOutput)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginCheckDataBox(tIdDbInput CheckDataBox1, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("CheckDataBox", new object[] {
                        CheckDataBox1}, callback, asyncState);
        }
        
        /// <remarks/>
        public tCheckDBOutput EndCheckDataBox(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((tCheckDBOutput)(results[0]));
        }
        
        /// <remarks/>
        public void CheckDataBoxAsync(tIdDbInput CheckDataBox1) {
            this.CheckDataBoxAsync(CheckDataBox1, null);
        }
        
        /// <remarks/>
        public void CheckDataBoxAsync(tIdDbInput CheckDataBox1, object userState) {
            if ((this.CheckDataBoxOperationCompleted == null)) {
                this.CheckDataBoxOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCheckDataBoxOperationCompleted);
            }
            this.InvokeAsync("CheckDataBox", new object[] {
                        CheckDataBox1}, this.CheckDataBoxOperationCompleted, userState);
        }
        
        private void OnCheckDataBoxOperationCompleted(object arg) {
            if ((this.CheckDataBoxCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CheckDataBoxCompleted(this, new CheckDataBoxCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        public new void CancelAsync(object userState) {
            base.CancelAsync(userState);
        }
    }
}
