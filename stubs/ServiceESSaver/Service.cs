// Part of the stand-in for the ESSaver web service: the operations that the monitor's proxy
// ESSaverMonitor.Obrino.ServiceESSaver calls, with the proxy's parameter names.
using System.Globalization;
using System.ServiceModel;
using System.Text.Json.Nodes;
using System.Xml.Linq;

namespace ServiceESSaver;

[ServiceContract(Namespace = "http://tempuri.org/")]
public interface IServiceESSaver
{
    [OperationContract(Action = "http://tempuri.org/InsertUserStatistics")]
    string InsertUserStatistics(string sentusage, string machineGUID);
    [OperationContract(Action = "http://tempuri.org/GetRights")]
    string GetRights(string machineGUID);
    [OperationContract(Action = "http://tempuri.org/GetMinMaxSaveValue")]
    string GetMinMaxSaveValue(string organisationName);
    [OperationContract(Action = "http://tempuri.org/CheckVersion")]
    string CheckVersion(string regcode);
    [OperationContract(Action = "http://tempuri.org/GetCharacteristics")]
    string GetCharacteristics(string regcode, string machineGUID, string hardwareType, string name);
    [OperationContract(Action = "http://tempuri.org/GetESSaverDownloadLink")]
    string GetESSaverDownloadLink(string machineCode);
    [OperationContract(Action = "http://tempuri.org/ReportESSaver")]
    void ReportESSaver(string machineCode, string version, string computerName, string ipAddress, string emailAddress, string application);
    [OperationContract(Action = "http://tempuri.org/RegisterFuze")]
    bool RegisterFuze(string emailaddress, string licensecode, string machineCode, string application);
    [OperationContract(Action = "http://tempuri.org/Register")]
    string Register(string regcode, string machineGUID, string userName);
    [OperationContract(Action = "http://tempuri.org/CheckConnection")]
    string CheckConnection();
}

public class Service : IServiceESSaver
{
    /// <summary>The 21 '|'-separated fields of sentusage, in the order WebServiceCaller joins them.</summary>
    public static readonly string[] UsageFields =
    {
        "UserName", "Organisation", "ESSaverSerialNumber", "MachineID", "ESSaverDate", "MonitorTime", "SavingsTime",
        "IdleTime", "KWH", "Carbon", "Euro", "KWHSaved", "CarbonSaved", "EuroSaved", "SaveSetting", "KWHHardware",
        "KWHProcess", "KWHUserIdle", "KWHHardwareSaved", "KWHProcessSaved", "KWHUserIdleSaved"
    };

    readonly Store store;
    readonly IHttpContextAccessor http;

    public Service(Store store, IHttpContextAccessor http)
    {
        this.store = store;
        this.http = http;
    }

    public string InsertUserStatistics(string sentusage, string machineGUID)
    {
        string[] values = (sentusage ?? "").Split('|');
        if (values.Length != UsageFields.Length)
            return "Error: " + UsageFields.Length + " fields expected, " + values.Length + " received";
        var fields = new JsonObject();
        for (int i = 0; i < values.Length; i++)
        {
            // Fields 6-8 are whole seconds, the rest from 9 on are numbers with a '.' decimal mark.
            bool ok = i < 5 || (i < 8 ? int.TryParse(values[i], NumberStyles.Integer, CultureInfo.InvariantCulture, out _)
                                      : double.TryParse(values[i], NumberStyles.Float, CultureInfo.InvariantCulture, out _));
            if (!ok)
                return "Error: " + UsageFields[i] + " is not a number: '" + values[i] + "'";
            fields[UsageFields[i]] = values[i];
        }
        store.Keep("statistics", new JsonObject { ["MachineGUID"] = machineGUID, ["Fields"] = fields });
        return "Inserted OK";
    }

    public string GetRights(string machineGUID) => (string)store.Lookup("rights.json", machineGUID) ?? "USER";

    public string GetMinMaxSaveValue(string organisationName)
    {
        var minmax = store.Lookup("minmax.json", organisationName);
        return minmax == null ? "" : (int)minmax["Min"] + "|" + (int)minmax["Max"];
    }

    public string CheckVersion(string regcode) => (string)store.Lookup("version.json", "Version");

    public string GetCharacteristics(string regcode, string machineGUID, string hardwareType, string name)
    {
        // One Characteristics element per CPU name; the one named "*" serves the CPUs it does not know.
        if (hardwareType != "CPU")
            return "";
        var sets = XDocument.Load(store.PathOf("characteristics.xml")).Root.Elements("Characteristics").ToList();
        var set = sets.FirstOrDefault(s => string.Equals((string)s.Attribute("Cpu"), (name ?? "").Trim(), StringComparison.OrdinalIgnoreCase))
                  ?? sets.FirstOrDefault(s => (string)s.Attribute("Cpu") == "*");
        return set == null ? "" : set.ToString();
    }

    public string GetESSaverDownloadLink(string machineCode)
    {
        var request = http.HttpContext.Request;
        return request.Scheme + "://" + request.Host + "/downloads/" + (string)store.Lookup("version.json", "Installer");
    }

    public void ReportESSaver(string machineCode, string version, string computerName, string ipAddress, string emailAddress, string application)
    {
        store.Keep("reports", new JsonObject
        {
            ["MachineCode"] = machineCode, ["Version"] = version, ["ComputerName"] = computerName,
            ["IpAddress"] = ipAddress, ["EmailAddress"] = emailAddress, ["Application"] = application
        });
    }

    /// <summary>A licence server: no licence code is accepted here.</summary>
    public bool RegisterFuze(string emailaddress, string licensecode, string machineCode, string application) => false;

    public string Register(string regcode, string machineGUID, string userName)
    {
        store.Keep("registrations", new JsonObject { ["Regcode"] = regcode, ["MachineGUID"] = machineGUID, ["UserName"] = userName });
        return "Registered OK";
    }

    public string CheckConnection() => "OK";
}
