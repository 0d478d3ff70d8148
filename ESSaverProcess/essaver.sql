-- The ESSaver database (essaver.sqlite, in the folder of the INI's DatabaseLocation).
-- build.sh lays an empty one in bin/ from this file. Dates are text as ESSaverSingleton.FormatESSaverDatetime writes them
-- (date and time; Day: date only). Open it with ESSaverBase.Database.Open() (or Execute/Query, values as @p0, @p1, ...).

-- Usage totals, one row per save (Usages.AddUsage, written by FrmMonitorMain.SaveValuesToDB).
-- Read by WebServiceCaller.SendNotSentUsages (senttoweb = 0), flagged by Usages.SetUsagesSend,
-- summed by Usages.CalculateTotals. Day is Datum's date (Usages: GetTodaysUsage, SetUsagesSend).
CREATE TABLE tblusages (
	id INTEGER PRIMARY KEY AUTOINCREMENT,
	Datum TEXT NOT NULL,
	Day TEXT NOT NULL,
	monitortime INTEGER NOT NULL DEFAULT 0,
	Savingstime INTEGER NOT NULL DEFAULT 0,
	Idletime INTEGER NOT NULL DEFAULT 0,
	UsageHardware REAL NOT NULL DEFAULT 0,
	UsageProcess REAL NOT NULL DEFAULT 0,
	UsageUsers REAL NOT NULL DEFAULT 0,
	SaveHardware REAL NOT NULL DEFAULT 0,
	SaveProcesses REAL NOT NULL DEFAULT 0,
	SaveUsers REAL NOT NULL DEFAULT 0,
	SaveSetting REAL NOT NULL DEFAULT 0,
	senttoweb INTEGER NOT NULL DEFAULT 0
);

-- Per-process figures (ProcessMonitor.SaveProcessUsages, KillProcess).
-- FrmShutdownProcess reads KWHSaved, CarbonSaved, EuroSaved and sets shutdowndatum ("" = not shut down).
CREATE TABLE tblProcessUsages (
	processname TEXT PRIMARY KEY COLLATE NOCASE,
	KWHUsed REAL NOT NULL DEFAULT 0,
	CarbonUsed REAL NOT NULL DEFAULT 0,
	EuroUsed REAL NOT NULL DEFAULT 0,
	KWHSaved REAL NOT NULL DEFAULT 0,
	CarbonSaved REAL NOT NULL DEFAULT 0,
	EuroSaved REAL NOT NULL DEFAULT 0,
	RunSeconds INTEGER NOT NULL DEFAULT 0,
	SavedSeconds INTEGER NOT NULL DEFAULT 0,
	shutdowndatum TEXT NOT NULL DEFAULT ''
);

-- USB devices seen (USBMonitor). FrmRealTimeUsagesHardware.LoadUSBDevicesDB reads it.
CREATE TABLE tblUSB (
	USBName TEXT PRIMARY KEY,
	Watt REAL NOT NULL DEFAULT 0,
	TotalKWHUsed REAL NOT NULL DEFAULT 0
);

-- The occurrence log (OccuranceLog.FindAddUpdateOccuranceSQlite, UpdateLockedRecord): one entry per text,
-- added to on every occurrence. Savings = 1 when the figures are savings; Open = 1 while an entry
-- logged without figures (savings false) is still running, e.g. "Windows Locked" until the unlock.
CREATE TABLE tblOccurances (
	id INTEGER PRIMARY KEY AUTOINCREMENT,
	Occurance TEXT NOT NULL UNIQUE,
	Times INTEGER NOT NULL DEFAULT 0,
	Seconds INTEGER NOT NULL DEFAULT 0,
	KWH REAL NOT NULL DEFAULT 0,
	Carbon REAL NOT NULL DEFAULT 0,
	Euro REAL NOT NULL DEFAULT 0,
	Savings INTEGER NOT NULL DEFAULT 0,
	FirstDatum TEXT NOT NULL,
	LastDatum TEXT NOT NULL,
	Open INTEGER NOT NULL DEFAULT 0
);

-- CPU characteristics XML as the web service returns it (Characteristics), read by XmlCharacterisations
-- for this machine's CPU (ESSaverSingleton.CPUType), in the format that XmlCharacterisations describes.
CREATE TABLE tblCharacteristics (
	cpu TEXT PRIMARY KEY,
	xml TEXT NOT NULL,
	Datum TEXT NOT NULL
);
