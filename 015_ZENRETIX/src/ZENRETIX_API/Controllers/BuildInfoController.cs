/*
 * Web API endpoint at api/v1/BuildInfo that reports the application build date and the MySQL
 * server version. The build date is read from the BuildDate entry in application state. The
 * version is read from ServerVersion on a new connection opened with the shared connection string
 * and closed again before the result is returned.
 */
using System;
using System.Web.Http;
using MySql.Data.MySqlClient;
using TelmeLio;

namespace ZENRETIX_API.Controllers {

public class BuildInfoController : ApiController {

    [Serializable]
    public class BuildInfo {
        public string build_date;
        public string mysql_server_version;
    }

    /// <summary>
    /// Returns build info
    /// </summary>
    /// <response code="200">Returns build info</response>
    [System.Web.Http.Route("~/api/v1/BuildInfo")]
    public object GetBuildInfo() {
        var info = new BuildInfo {
            build_date = Convert.ToString(System.Web.HttpContext.Current.Application["BuildDate"].ToString()),
        };
        var db_conn = new MySqlConnection(TelmeLio.DataAccess.ConnectionString());
        db_conn.Open();
        info.mysql_server_version = db_conn.ServerVersion;
        db_conn.Close();
        return Ok<BuildInfo>(info);
    }
}

} //--namespace ZENRETIX_API.Controllers
