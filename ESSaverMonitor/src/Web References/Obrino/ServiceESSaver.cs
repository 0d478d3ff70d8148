// Client proxy of the ESSaver web service (the web reference "Obrino"): SOAP 1.1, document/literal,
// namespace http://tempuri.org/. Its address is the setting ESSaverMonitor_Obrino_ServiceESSaver.
using System.ComponentModel;
using System.Web.Services;
using System.Web.Services.Description;
using System.Web.Services.Protocols;

namespace ESSaverMonitor.Obrino
{
    [WebServiceBinding(Name = "ServiceESSaverSoap", Namespace = "http://tempuri.org/")]
    [DesignerCategory("code")]
    public class ServiceESSaver : SoapHttpClientProtocol
    {
        const string Ns = "http://tempuri.org/";

        public ServiceESSaver()
        {
            this.Url = global::ESSaverMonitor.Properties.Settings.Default.ESSaverMonitor_Obrino_ServiceESSaver;
        }

        [SoapDocumentMethod(Ns + "InsertUserStatistics", RequestNamespace = Ns, ResponseNamespace = Ns, Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public string InsertUserStatistics(string sentusage, string machineGUID)
        {
            return (string)this.Invoke("InsertUserStatistics", new object[] { sentusage, machineGUID })[0];
        }

        [SoapDocumentMethod(Ns + "GetRights", RequestNamespace = Ns, ResponseNamespace = Ns, Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public string GetRights(string machineGUID)
        {
            return (string)this.Invoke("GetRights", new object[] { machineGUID })[0];
        }

        [SoapDocumentMethod(Ns + "GetMinMaxSaveValue", RequestNamespace = Ns, ResponseNamespace = Ns, Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public string GetMinMaxSaveValue(string organisationName)
        {
            return (string)this.Invoke("GetMinMaxSaveValue", new object[] { organisationName })[0];
        }

        [SoapDocumentMethod(Ns + "CheckVersion", RequestNamespace = Ns, ResponseNamespace = Ns, Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public string CheckVersion(string regcode)
        {
            return (string)this.Invoke("CheckVersion", new object[] { regcode })[0];
        }

        [SoapDocumentMethod(Ns + "GetCharacteristics", RequestNamespace = Ns, ResponseNamespace = Ns, Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public string GetCharacteristics(string regcode, string machineGUID, string hardwareType, string name)
        {
            return (string)this.Invoke("GetCharacteristics", new object[] { regcode, machineGUID, hardwareType, name })[0];
        }

        [SoapDocumentMethod(Ns + "GetESSaverDownloadLink", RequestNamespace = Ns, ResponseNamespace = Ns, Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public string GetESSaverDownloadLink(string machineCode)
        {
            return (string)this.Invoke("GetESSaverDownloadLink", new object[] { machineCode })[0];
        }

        [SoapDocumentMethod(Ns + "ReportESSaver", RequestNamespace = Ns, ResponseNamespace = Ns, Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public void ReportESSaver(string machineCode, string version, string computerName, string ipAddress, string emailAddress, string application)
        {
            this.Invoke("ReportESSaver", new object[] { machineCode, version, computerName, ipAddress, emailAddress, application });
        }

        [SoapDocumentMethod(Ns + "RegisterFuze", RequestNamespace = Ns, ResponseNamespace = Ns, Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public bool RegisterFuze(string emailaddress, string licensecode, string machineCode, string application)
        {
            return (bool)this.Invoke("RegisterFuze", new object[] { emailaddress, licensecode, machineCode, application })[0];
        }

        [SoapDocumentMethod(Ns + "Register", RequestNamespace = Ns, ResponseNamespace = Ns, Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public string Register(string regcode, string machineGUID, string userName)
        {
            return (string)this.Invoke("Register", new object[] { regcode, machineGUID, userName })[0];
        }

        [SoapDocumentMethod(Ns + "CheckConnection", RequestNamespace = Ns, ResponseNamespace = Ns, Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public string CheckConnection()
        {
            return (string)this.Invoke("CheckConnection", new object[0])[0];
        }
    }
}
