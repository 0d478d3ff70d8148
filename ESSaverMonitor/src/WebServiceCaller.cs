/*
 * Wraps the calls the monitor makes to the ESSaver web service, with a few helpers around them.
 * Most public methods create a new Obrino.ServiceESSaver proxy for each call, pass their arguments
 * on, and on an exception write to the error log and return a default (empty string, false or
 * "USER") instead of throwing; SendRegistration and ReportEssaverUse have no such guard. The
 * constructor captures the machine name, the user's email and the entry assembly's version once,
 * and ReportEssaverUse sends them together with a public IP read from a web page. CheckVersion
 * compares the server and local versions as numbers with two digits per part. SendNotSentUsages
 * reads unsent rows from the local SQLite database, uploads one through UploadStatistics, and
 * marks it sent only when the server answers "Inserted OK".
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Data;
using System.Data.SQLite;
using System.Globalization;
using System.Net;
using System.DirectoryServices.AccountManagement;
using System.Runtime.InteropServices;
using ESSaverInfo;
using ESSaverBase;
using ESSaverProcess;

namespace ESSaverMonitor
{
    /// <summary>
    /// Methods to communicate with the ESSaver webserver.
    /// </summary>
    public class WebServiceCaller
    {
       

        #region Windows API
        /// <summary>
        /// Native wininet call that fills the flags argument with bits from
        /// InternetConnectionState_e; only connectingThroughProxy calls it.
        /// </summary>
        [DllImport("wininet.dll", CharSet = CharSet.Auto)]
        static extern bool InternetGetConnectedState(ref InternetConnectionState_e lpdwFlags, int dwReserved);
        #endregion

        #region Variables

        /// <summary>
        /// Identification of the machine, taken from the machine's name.
        /// </summary>
        string MachineCode;

        /// <summary>
        /// The emailaddress of the logged on user.
        /// </summary>
        string EmailAddress;

        /// <summary>
        /// The current version of ESSaver (the part which was installed on the client's system)
        /// </summary>
        string Version;

        /// <summary>
        /// The versionstring retrieved from the webserver.
        /// </summary>
        public string RetrievedVersionString;
        #endregion

        /// <summary>
        /// Names the same three levels that GetRights returns, but GetRights works with upper-case
        /// strings rather than this enum.
        /// </summary>
        public enum ESSaverRights
        {
            User,
            Manager,
            Administrator
        }

        /// <summary>
        /// Bit values as wininet reports them, so several can be set at once and must be tested
        /// with a bitwise AND rather than compared for equality.
        /// </summary>
        [Flags]
        enum InternetConnectionState_e : int
        {
            INTERNET_CONNECTION_MODEM = 0x1,
            INTERNET_CONNECTION_LAN = 0x2,
            INTERNET_CONNECTION_PROXY = 0x4,
            INTERNET_RAS_INSTALLED = 0x10,
            INTERNET_CONNECTION_OFFLINE = 0x20,
            INTERNET_CONNECTION_CONFIGURED = 0x40,
        }

        

        /// <summary>
        /// Constructor
        /// </summary>
        public WebServiceCaller()
        {
            // These three values are read once here and reused by ReportEssaverUse for every
            // report.
            this.MachineCode = System.Environment.MachineName;
            this.EmailAddress = UserPrincipal.Current.EmailAddress;
            this.Version = System.Reflection.Assembly.GetEntryAssembly().GetName().Version.ToString();
        }


        public string AssemblyVersion
        {
            get
            {
                string vermajor, verminor, verbuild, verrevision;
                Int32 vm = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.Major;
                vermajor = vm.ToString("00");
                Int32 vmin = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.Minor;
                verminor = vmin.ToString("00");
                Int32 vb = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.Build;
                verbuild = vb.ToString("00");
                Int32 vr = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.Revision;
                verrevision = vr.ToString("00");
                return string.Format("{0}{1}{2}{3}", vermajor, verminor, verbuild, verrevision);

            }
        }

        /// <summary>
        /// No try/catch here, so a failure in the service call reaches the caller as an exception.
        /// </summary>
        public bool SendRegistration(string emailaddress, string licensecode)
        {

            Obrino.ServiceESSaver ESSaverService = new Obrino.ServiceESSaver();
            bool resultsave = ESSaverService.RegisterFuze(emailaddress, licensecode, this.MachineCode, "ESSaver");
            return resultsave;
        }

        /// <summary>
        /// Sends one usage record as a single pipe-separated string and returns the server's reply
        /// text. Callers treat only the exact reply "Inserted OK" as success; any other reply, or
        /// the exception message on failure, means the record was not stored.
        /// </summary>
        public string UploadStatistics(ESSaverReportFields erf, string machineGUID)
        {
            string result = string.Empty;
            try
            {
                result = string.Empty;
                Obrino.ServiceESSaver ESSaverService = new Obrino.ServiceESSaver();

                // Field order is the record format the server reads, so reordering or adding a
                // field changes what it parses. Numbers use the invariant culture so the decimal
                // mark is always '.', whatever the machine's locale; 0.5 kWh becomes
                // "0.500000000", while the carbon fields keep seven decimals.
                string sentusage = erf.UserName + '|' + erf.Organisation + '|' + erf.ESSaverSerialNumber + '|' + erf.MachineID + '|' + erf.ESSaverDate + '|' + erf.MonitorTime + '|' +
                erf.SavingsTime + '|' + erf.IdleTime + '|' + erf.KWH.ToString("0.000000000", CultureInfo.InvariantCulture) + '|' + erf.Carbon.ToString("0.0000000", CultureInfo.InvariantCulture) + '|' +
                erf.Euro.ToString("0.000000000", CultureInfo.InvariantCulture) + '|' +
                erf.KWHSaved.ToString("0.000000000", CultureInfo.InvariantCulture) + '|' + erf.CarbonSaved.ToString("0.0000000", CultureInfo.InvariantCulture) + '|' +
                erf.EuroSaved.ToString("0.000000000", CultureInfo.InvariantCulture) + '|' + erf.SaveSetting.ToString() + '|' +
                
                erf.KWHHardware.ToString("0.000000000", CultureInfo.InvariantCulture) + '|' + erf.KWHProcess.ToString("0.000000000", CultureInfo.InvariantCulture) + '|' +
                erf.KWHUserIdle.ToString("0.000000000", CultureInfo.InvariantCulture) + '|' + erf.KWHHardwareSaved.ToString("0.000000000", CultureInfo.InvariantCulture) + '|' +
                erf.KWHProcessSaved.ToString("0.000000000", CultureInfo.InvariantCulture) + '|' + erf.KWHUserIdleSaved.ToString("0.000000000", CultureInfo.InvariantCulture);
              
                
                // An exact, case-sensitive match with "Inserted OK" is the only success check;
                // every other reply is logged.
                result = ESSaverService.InsertUserStatistics(sentusage, machineGUID);
                if (result != "Inserted OK")
                {
                    ErrorLogger.ErrorLogger error = new ErrorLogger.ErrorLogger();
                    error.WriteToErrorLog("Upload to webserver failed", result, "Upload failed");
                    ESSaverSingleton ess = ESSaverSingleton.Instance;

                    // In test mode the server's reply is also shown to the user, not only written
                    // to the log.
                    if (ess.TestMode)
                    {
                        MessageBox.Show(result, "ESSaver Error Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        
                        
                    }
                }
                return result;

            }
            catch (Exception exc)
            {
                ErrorLogger.ErrorLogger error = new ErrorLogger.ErrorLogger();
                error.WriteToErrorLog(exc.Message, exc.StackTrace, exc.InnerException + "WebserviceCaller>UploadStatistics");

                // Returning the exception text instead of throwing makes a failed call look like
                // any other non-"Inserted OK" reply to SendNotSentUsages.
                return exc.Message;

            }
        }

        /// <summary>
        /// The public IP may be empty when GetPublicIP fails; the report is still sent. MachineCode
        /// fills two argument positions of the service call.
        /// </summary>
        public void ReportEssaverUse()
        {
            Obrino.ServiceESSaver ESSaverService = new Obrino.ServiceESSaver();
            string ip = GetPublicIP();
            ESSaverService.ReportESSaver(MachineCode, Version, MachineCode, ip, EmailAddress, "ESSaver");
        }

        /// <summary>
        /// Downloads the page at the CheckIPAddress setting and keeps the text between "Address: "
        /// and "&lt;/body&gt;".
        /// </summary>
        private string GetPublicIP()
        {
            string ip = "";
            try
            {
                string url = Properties.Settings.Default.CheckIPAddress;
                WebRequest req = WebRequest.Create(url);
                using (WebResponse resp = req.GetResponse())
                {
                    using (StreamReader sr = new StreamReader(resp.GetResponseStream()))
                    {
                        ip = sr.ReadToEnd();
                    }
                }
                // Adding 9 skips the length of "Address: ". If that marker is absent, IndexOf
                // gives -1 and the cut starts at index 8 of the page.
                int first = ip.IndexOf("Address: ") + 9;
                // If "</body>" is absent, last is -1, so the length passed to Substring is
                // negative; Substring throws and the catch below returns an empty string.
                int last = ip.LastIndexOf("</body>");
                ip = ip.Substring(first, last - first);
            }
            catch (Exception)
            {
                ip = "";
            }
            // Exceptions are swallowed, so an empty string comes back when the request or the
            // cutting out of the address fails.
            return ip;

        }

        /// <summary>
        /// Returns true only when the server reports a higher version than AssemblyVersion; an
        /// empty answer, a parse error or a connection failure all give false.
        /// </summary>
        public bool CheckVersion(string regcode)
        {
            bool UpdateAvailable = false;
            try
            {
                Obrino.ServiceESSaver ESSaverService = new Obrino.ServiceESSaver();
                string version = ESSaverService.CheckVersion(regcode);
                // Stored exactly as the server sent it, before the reformatting below, so other
                // code can read the dotted form.
                RetrievedVersionString = version;
                if (version != string.Empty)
                {
                    // Each part in two digits, as AssemblyVersion gives the local version, so
                    // "1.2.0.1" becomes "01020001"
                    version = string.Concat(Array.ConvertAll(version.Split('.'), part => Convert.ToInt32(part).ToString("00")));
                    long webversion = Convert.ToInt64(version);
                    // The AssemblyVersion string has no dots, so this Replace leaves it as is
                    // before the conversion.
                    string mine = AssemblyVersion.Replace(".", "");
                    long myVer = Convert.ToInt64(mine);
                    UpdateAvailable = (myVer < webversion);

                }
            }
            catch (Exception exc)
            {
                ErrorLogger.ErrorLogger error = new ErrorLogger.ErrorLogger();
                error.WriteToErrorLog(exc.Message, exc.StackTrace, exc.InnerException + "WebserviceCaller>CheckVersion");
                // Set to false, because we probably couldn't connect
                UpdateAvailable = false;

            }
            return UpdateAvailable;
        }

        // hardwaretype = Monitor or hardware or process or user
        // name = name of the hardware or process or name for monitor or user
        public string GetCharacteristics(string regcode, string machineGUID, string hardwareType, string name)
        {
            string powerInfo = string.Empty;
            try
            {

                Obrino.ServiceESSaver ESSaverService = new Obrino.ServiceESSaver();
                // hardwareType and name are passed through unchanged; the reply is returned raw
                // for the caller to parse.
                powerInfo = ESSaverService.GetCharacteristics(regcode, machineGUID, hardwareType, name);


            }
            catch (Exception exc)
            {
                ErrorLogger.ErrorLogger error = new ErrorLogger.ErrorLogger();
                error.WriteToErrorLog(exc.Message, exc.StackTrace, exc.InnerException + "WebserviceCaller>GetCharacteristics");
            }

            // Empty here means either that the service returned nothing or that the call failed
            // and was logged; the caller cannot tell which.
            return powerInfo;


        }
        
        public string CheckConnection()
        {
            string connectionOk = string.Empty;
            try
            {
                Obrino.ServiceESSaver ESSaverService = new Obrino.ServiceESSaver();
                // Whatever string the service returns is passed back as is; an empty string is the
                // only sign of an exception.
                connectionOk = ESSaverService.CheckConnection();
            }
            catch (Exception exc)
            {
                // Connection not ok
                ErrorLogger.ErrorLogger error = new ErrorLogger.ErrorLogger();
                error.WriteToErrorLog(exc.Message, exc.StackTrace, exc.InnerException + "WebserviceCaller>CheckConnection");
            }

            return connectionOk;
        }

        /// <summary>
        /// Gives the install-package location for the used ESSaver-Version.
        /// </summary>
        public string GetESSaverDownloadLink(string machineCode)
        {
            string link = string.Empty;
            try
            {
                Obrino.ServiceESSaver ESSaverService = new Obrino.ServiceESSaver();
                // The machineCode argument is sent as given; the constructor's MachineCode field
                // is not used here.
                link = ESSaverService.GetESSaverDownloadLink(machineCode);
            }
            catch (Exception exc)
            {
                ErrorLogger.ErrorLogger error = new ErrorLogger.ErrorLogger();
                error.WriteToErrorLog(exc.Message, exc.StackTrace, exc.InnerException + "WebserviceCaller>GetESSaverDownloadLink");
            }

            return link;
        }

        /// <summary>
        /// Retrieve the rights of this machine from the webserver: ADMINISTRATOR, MANAGER or USER.
        /// </summary>
        public string GetRights(string machineGUID)
        {
            // USER is the fallback: it stays when the server cannot be reached, when the call
            // throws, or when the reply is any other text.
            string rights = "USER";
            try
            {
                if (IsAbleToCommunicate())
                {
                    Obrino.ServiceESSaver ESSaverService = new Obrino.ServiceESSaver();
                    string connectionResult = ESSaverService.GetRights(machineGUID);
                    // Matches are exact and case-sensitive, so "Manager" or a reply with spaces
                    // around it is treated as USER.
                    if (connectionResult == "ADMINISTRATOR")
                    {
                        rights = "ADMINISTRATOR";
                    }
                    else if (connectionResult == "MANAGER")
                    {
                        rights = "MANAGER";
                    }
                    else
                    {
                        rights = "USER";
                    }
                 }
            }
            catch (Exception  exc)
            {
                ErrorLogger.ErrorLogger error = new ErrorLogger.ErrorLogger();
                error.WriteToErrorLog(exc.Message, exc.StackTrace, exc.InnerException + "WebserviceCaller>GetRights");
            }
            return rights;
        }
        public string GetESSaverOrganisations(string key)
        {
            string organisations = string.Empty;

            try
            {
                Obrino.ServiceESSaver ESSaverService = new Obrino.ServiceESSaver();
            }
            catch (Exception exc)
            {
                // Error
                ErrorLogger.ErrorLogger error = new ErrorLogger.ErrorLogger();
                error.WriteToErrorLog(exc.Message, exc.StackTrace, exc.InnerException + "WebserviceCaller>GetOrganisations");
                organisations = string.Empty;
            }
            // Only the catch assigns organisations, and it assigns string.Empty, so every call
            // returns an empty string.
            return organisations;
        }
        public string GetMinMaxSaveValue(string organisationName)
        {
            string minMaxValues = string.Empty;

            try
            {
                Obrino.ServiceESSaver ESSaverService = new Obrino.ServiceESSaver();
                // The organisation name is passed on as given; the raw min/max text is returned
                // for the caller to split.
                minMaxValues = ESSaverService.GetMinMaxSaveValue(organisationName);
            }
            catch (Exception exc)
            {
                // Error
                ErrorLogger.ErrorLogger error = new ErrorLogger.ErrorLogger();
                error.WriteToErrorLog(exc.Message, exc.StackTrace, exc.InnerException + "WebserviceCaller>GetMinMaxSaveValue");
                
            }
            return minMaxValues;
        }
        /// <summary>
        /// Returns the default proxy only when a request to url through it answers 200 OK; any
        /// other status or an exception gives null.
        /// </summary>
        IWebProxy FetchURL(string url)
        {
            IWebProxy prox = null;
            try
            {
                WebRequest request = WebRequest.Create(url);
                request.Proxy = WebRequest.DefaultWebProxy;
    
                HttpWebResponse httpResponse = (HttpWebResponse)request.GetResponse();
                
                // Check to see if the proxyinforequest was successful, an exception is not thrown when not
                if (httpResponse.StatusCode == HttpStatusCode.OK)
                {
                    prox = WebRequest.DefaultWebProxy;      
                }
                else
                {
                    prox = null;
                }
            }
            catch (Exception exp)
            {
                ErrorLogger.ErrorLogger error = new ErrorLogger.ErrorLogger();
                error.WriteToErrorLog(exp.Message, exp.StackTrace, exp.InnerException + "FetchProxy");
                 
            }
            return prox;
        }

        /// <summary>
        /// Reports whether Windows sees the internet connection as going through a proxy. Example:
        /// flags 0x6 (LAN and PROXY) AND 0x4 gives 4, so the result is true.
        /// </summary>
        public bool connectingThroughProxy()
        {
            InternetConnectionState_e state = 0;
            // The native return value is not read. If the call leaves the flags unset, state stays
            // 0 and the method returns false.
            InternetGetConnectedState(ref state, 0);
            bool proxybool = false;
            if ((state & InternetConnectionState_e.INTERNET_CONNECTION_PROXY) != 0)
            {
                proxybool = true;
            }
            else
            {
                proxybool = false;
            }

            return proxybool;
        }

        /// <summary>
        /// Can we talk to the webserver?
        /// </summary>
        /// <returns></returns>
        public bool IsAbleToCommunicate()
        {
            
            try
            {
                return true;
            }
            catch (Exception exc)
            {
                // No Internetconnection? !
                ErrorLogger.ErrorLogger error = new ErrorLogger.ErrorLogger();
                error.WriteToErrorLog(exc.Message, exc.StackTrace, exc.InnerException + "WebserviceCaller.IsAbleToCommunicate");

                return false;

            }
        }
        /// <summary>
        /// Returns the service's reply text for registering this machine, or an empty string when
        /// the call throws.
        /// </summary>
        public string RegisterMachineAtWebserver(string regcode, string machineGUID, string userName)
        {
            string conresult = string.Empty;
            try
            {
                Obrino.ServiceESSaver ESSaverService = new Obrino.ServiceESSaver();
                conresult =  ESSaverService.Register(regcode, machineGUID, userName);                
            }
            catch (Exception exc)
            {
                // Error
                ErrorLogger.ErrorLogger error = new ErrorLogger.ErrorLogger();
                error.WriteToErrorLog(exc.Message, exc.StackTrace, exc.InnerException + "WebserviceCaller>RegisterMachineAtWebserver");
                conresult = string.Empty;
            }
            return conresult;

        }

        /// <summary>
        /// Sends the not-yet-sent usages to the ESSaver-webserver. Not all usages
        /// are sent because the computer may be turned off and unable to sent
        /// the usages in a certain period.
        /// 
        /// Only sends out the first usage, the rest waits until the next save.
        /// </summary>
        public void SendNotSentUsages()
        {
            // The singleton supplies the database folder, the user and organisation fields, and
            // the date formatting used below.
            ESSaverSingleton essSingleton = ESSaverSingleton.Instance;
          
            SQLiteConnection cnn = new SQLiteConnection();
            try
            {

                // Read from database

                string strFile = System.IO.Path.Combine(System.IO.Path.GetDirectoryName(essSingleton.DatabaseLocation), "essaver.sqlite");
                // The database file is essaver.sqlite in the folder of the configured
                // DatabaseLocation, not the file that setting names.
                cnn.ConnectionString = "Data Source=" + strFile + ";New=True;Compress=True;Synchronous=Off";
                cnn.Open();
                string tmpsql;
                essSingleton.FormatESSaverDatetime(System.DateTime.Now, true);
                // Rows with senttoweb = 0 are the ones still waiting; the query has no ORDER BY,
                // so Rows[0] is whichever row SQLite returns first.
                tmpsql = "SELECT * from tblusages " +
                    "where senttoweb = 0";
                System.Data.SQLite.SQLiteDataAdapter adapter = new System.Data.SQLite.SQLiteDataAdapter(tmpsql, cnn);
                System.Data.DataTable dataTable = new DataTable();
                adapter.Fill(dataTable);
                if (dataTable.Rows.Count > 0)
                {
                    if (dataTable.Rows.Count > 0)
                    {
                        // Select the oldest row to write to the server, and set to sent when done
                        ESSaverReportFields erf = new ESSaverReportFields();

                        // The report is stamped with the time of sending; the row's own Datum is
                        // used only later, to mark it sent.
                        string date = essSingleton.FormatESSaverDatetime(System.DateTime.Now, true);
                        WMIEvent mwmiEvent = WMIEvent.Instance;
                        string machineGUID = mwmiEvent.GetMachineGUID();

                        erf.UserName = essSingleton.UserName;
                        erf.Organisation = essSingleton.Organisation;
                        erf.ESSaverSerialNumber = essSingleton.ESSaverSerialNumber;
                        erf.MachineID = machineGUID;
                        erf.ESSaverDate = date;
                        erf.MonitorTime = Convert.ToInt32(dataTable.Rows[0]["monitortime"]);
                        erf.SavingsTime = Convert.ToInt32(dataTable.Rows[0]["Savingstime"]);
                        erf.IdleTime = Convert.ToInt32(dataTable.Rows[0]["Idletime"]);
                        erf.KWH = Convert.ToDouble(dataTable.Rows[0]["UsageHardware"]);
                        ESSaverFunctions usagesaver = ESSaverFunctions.Instance;
                        // Carbon and euro are not stored in the row; they are derived from the kWh
                        // value through ConvertUsages, once for usage and again for savings.
                        KWHCarbonEuro values = usagesaver.ConvertUsages(erf.KWH);

                        erf.Carbon = values.Carbon;

                        erf.Euro = values.Euro;
                        erf.KWHSaved = Convert.ToDouble(dataTable.Rows[0]["SaveHardware"]);

                        values = usagesaver.ConvertUsages(erf.KWHSaved);

                        erf.CarbonSaved = values.Carbon;
                        erf.EuroSaved = values.Euro;
                        erf.SaveSetting = essSingleton.SaveValuesAmount;
                        // UsageHardware fills both KWH and KWHHardware, and SaveHardware both
                        // KWHSaved and KWHHardwareSaved, so each value is sent twice in the
                        // record.
                        erf.KWHHardware = Convert.ToDouble(dataTable.Rows[0]["UsageHardware"]);
                        erf.KWHProcess = Convert.ToDouble(dataTable.Rows[0]["UsageProcess"]);
                        erf.KWHUserIdle = Convert.ToDouble(dataTable.Rows[0]["UsageUsers"]);
                        erf.KWHHardwareSaved = Convert.ToDouble(dataTable.Rows[0]["SaveHardware"]);
                        erf.KWHProcessSaved = Convert.ToDouble(dataTable.Rows[0]["SaveProcesses"]);
                        erf.KWHUserIdleSaved = Convert.ToDouble(dataTable.Rows[0]["SaveUsers"]);
                        // A row that did not reach the server stays unsent, for the next call.
                        if (UploadStatistics(erf, machineGUID) != "Inserted OK")
                            return;
                        // The row's Datum is parsed back to a DateTime because SetUsagesSend
                        // identifies the usage by its date.
                        DateTime datumWhenSent = essSingleton.GetESSaverDateTime(dataTable.Rows[0]["Datum"].ToString(),false);
                        Usages essUsages = Usages.Instance;
                        essUsages.SetUsagesSend(datumWhenSent);
                        

                    }
                }
            }
            catch (System.Data.SQLite.SQLiteException sqlexc)
            {
                ErrorLogger.ErrorLogger error = new ErrorLogger.ErrorLogger();
                error.WriteToErrorLog(sqlexc.Message, sqlexc.StackTrace, sqlexc.InnerException + "sqlite SendNotSentUsages");
            }
            catch (Exception exc)
            {
                ErrorLogger.ErrorLogger error = new ErrorLogger.ErrorLogger();
                error.WriteToErrorLog(exc.Message, exc.StackTrace, exc.InnerException + "sqlite SendNotSentUsages");
            }
            finally
            {
                // Runs on every exit, including the early return after a failed upload, so the
                // connection is closed on each path once it has been opened.
                cnn.Close();
            }
        
        }
     
       
    }


  

}
