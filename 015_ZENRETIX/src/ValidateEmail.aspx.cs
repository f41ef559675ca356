/*
 * Shows and starts an email-validation run. On first load and on each refresh, the page reads the
 * per-database Email_log.txt into txt_log. The run button hands a new MySQL connection to a
 * BackgroundWorker, whose handler looks up the current year and validates emails for it. The log
 * is read from disk only on load and on refresh, so the refresh button is how later log output
 * becomes visible.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.IO;
using System.Web.Hosting;
using GarlaVik;
using MySql.Data.MySqlClient;
using GalmeNia;
using TelmeLio;

public partial class ValidateEmail : System.Web.UI.Page
{
    #region Event Handlers
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!Page.IsPostBack)
        {
            ReadLog();
        }
    }
    #endregion

    protected void btn_runValidation_Click(object sender, EventArgs e)
    {
        MySqlConnection conn = new MySqlConnection(DataAccess.ConnectionString());

        BackgroundWorker worker = new BackgroundWorker();

        worker.DoWork += new BackgroundWorker.DoWorkEventHandler(worker_Run_EmailValidation);
        // The connection travels inside the argument array, and the static handler unpacks it from
        // position 0.
        worker.RunWorker(new object[] { conn });
    }
    #region Helper Methods
    private void ReadLog()
    {
        txt_log.Text = "";
        MySqlConnection conn = new MySqlConnection(DataAccess.ConnectionString());

        // The folder is named after the database in the connection string, so each database keeps
        // its own log file.
        string path = HostingEnvironment.MapPath("~/App_Data/Logs/" + conn.Database.ToString() +"/Email_log.txt");

        if (File.Exists(path))
        {
            using (StreamReader reader = new StreamReader(path))
            {
                string content = reader.ReadToEnd();

                txt_log.Text = content;
            }
        }

        update_main.Update();

    }
    #endregion
    #region BackGround Worker Methods
    /// <summary>
    /// Runs off the request thread, so it works only from its arguments and touches no page
    /// controls.
    /// </summary>
    private static void worker_Run_EmailValidation(ref int progress, ref Object result, params object[] arguments)
    {
        MySqlConnection conn = (MySqlConnection)arguments[0];

        string year;
        Int16 Spring;

        Common_thread_safe.GetCurrentYearVars(out year, out Spring, conn);

        Email_Validation.Validate_Emails(conn, year);
    }
    #endregion
    protected void btn_Refresh_Click(object sender, EventArgs e)
    {
        ReadLog();
    }

}
