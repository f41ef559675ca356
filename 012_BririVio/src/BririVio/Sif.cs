/*
 * Declares the SIF agent monitoring keys. They are numbered from 1, and the last key is fixed at
 * 9, so no member has the value 8.
 */
using MySql.Data.MySqlClient;

namespace BririVio
{
    public class Sif
    {
        public enum Agent_API_monitoring_keys { ZENRETIX_SIF_AgentVersionNum = 1, ZENRETIX_SIF_VersionInstallDate, ZENRETIX_SIF_EventMonitorLastHeartBeat, ZENRETIX_SIF_YearAsOfFall, ZENRETIX_SIF_AgentStatus, ZENRETIX_SIF_AgentLastLogMessage, ZENRETIX_SIF_AgentValidationFlags, ZENRETIX_SIF_AgentLastException = 9 };
    }
}
