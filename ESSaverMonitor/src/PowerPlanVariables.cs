namespace ESSaverMonitor
{
    /// <summary>
    /// The power plan timeouts that WinPowerSchema.CallPowerCfg can change (AC and battery).
    /// </summary>
    public enum PowerPlanVariables
    {
        monitortimeoutac,
        monitortimeoutdc,
        disktimeoutac,
        disktimeoutdc,
        standbytimeoutac,
        standbytimeoutdc,
        hibernatetimeoutac,
        hibernatetimeoutdc
    }
}
