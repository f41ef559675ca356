/*
 * Reports the state of SIF event processing for one school year through a GET endpoint. It
 * combines counts and the oldest date read from the SIF_Events table with agent monitoring values
 * kept as stored preferences. The route handler passes the raw year text to the private builder.
 * The builder fills a nested SIFState object one field at a time and returns it for Web API to
 * serialize.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Web.Http;
using PrireTia;
using System.Data;
using BririVio.Sif;

public class SIFStateController : ApiController
{

    [Route("~/api/v1/SIFState/{yearAsOfSpring}")]
    public IHttpActionResult GetSIFState(string yearAsOfSpring)
    {
        return Ok(_GetSIFState(yearAsOfSpring));
    }
    #region Private methods

    private SIFState _GetSIFState(string yearAsOfSpring)
    {
        int yearValue;
        // If the text is not an integer, TryParse leaves yearValue at 0 and the queries below
        // still run, filtering on year 0.
        int.TryParse(yearAsOfSpring, out yearValue);

        SIFState sifState = new SIFState();
        // Rows with status 'A' are counted as unprocessed and rows with 'P' as processed. A COUNT
        // query returns one row even when nothing matches, so Rows[0] is present.
        DataTable dataTable = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT COUNT(*) AS count FROM SIF_Events WHERE YearAsOfSpring=" + yearValue + " AND Status='A';");
        sifState.unprocessed_count = dataTable.Rows[0]["count"].ToString();

        dataTable = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT COUNT(*) AS count FROM SIF_Events WHERE YearAsOfSpring=" + yearValue + " AND Status='P';");
        sifState.processed_count = dataTable.Rows[0]["count"].ToString();

        // MIN over no matching rows yields NULL, and DBNull renders as an empty string here
        // instead of a date.
        dataTable = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT MIN(UpdateDate) AS OldestDate FROM SIF_Events WHERE YearAsOfSpring=" + yearValue + " AND Status='A';");
        sifState.oldest_unprocessed = dataTable.Rows[0]["OldestDate"].ToString();

        // Every preference below is read with the same 0 and -1 arguments and an empty default,
        // keyed by the name of the enum member.
        sifState.agentLastLogMessage = Common.LoadKeyValueFromPreference(0, - 1, Agent_API_monitoring_keys.agentLastLogMessage.ToString(), "");
        sifState.agentStatus = Common.LoadKeyValueFromPreference(0, -1, Agent_API_monitoring_keys.agentStatus.ToString(), "");
        sifState.agentVersionNum = Common.LoadKeyValueFromPreference(0, -1, Agent_API_monitoring_keys.agentVersionNum.ToString(), "");
        sifState.eventMonitorLastHeartBeat = Common.LoadKeyValueFromPreference(0, -1, Agent_API_monitoring_keys.eventMonitorLastHeartBeat.ToString(), "");
        sifState.versionInstallDate = Common.LoadKeyValueFromPreference(0, -1, Agent_API_monitoring_keys.versionInstallDate.ToString(), "");
        sifState.yearAsOfFall = Common.LoadKeyValueFromPreference(0, -1, Agent_API_monitoring_keys.yearAsOfFall.ToString(), "");
        // A missing or empty preference splits into a one-element list holding an empty string,
        // not an empty list.
        sifState.ValidationFlags = Common.LoadKeyValueFromPreference(0, -1, Agent_API_monitoring_keys.ValidationFlags.ToString(), "").Split(',').ToList();
        sifState.LastException = Common.LoadKeyValueFromPreference(0, -1, Agent_API_monitoring_keys.LastException.ToString(), "");

        return sifState;
    }
    
    #endregion

    #region Return Structure Classes

    /// <summary>
    /// Shape of the endpoint's response; every value except ValidationFlags is carried as a string,
    /// including the counts and the date.
    /// </summary>
    public class SIFState
    {
        //Added 2018-07-01 to give agent monitoring ability
        public string unprocessed_count, processed_count, oldest_unprocessed;
        public string agentLastLogMessage, agentStatus, agentVersionNum, eventMonitorLastHeartBeat, versionInstallDate, yearAsOfFall;
        //Added 2018-10-18 to go "full bore" on monitoring
        public List<string> ValidationFlags; 
        public string LastException;

    }
    #endregion
}
