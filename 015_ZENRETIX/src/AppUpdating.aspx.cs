/*
 * Holds users on a waiting page while database schema updates run, or sends them on when none are
 * needed. When an update is required and none is in progress, the page starts one background
 * worker. The worker walks every configured connection string except hangfire and applies pending
 * updates. It is stored in application state so the static GetProgress page method can report its
 * percentage to polling clients. When no update is required, the session is ended and the user
 * goes to the default forms-authentication page.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using MySql.Data.MySqlClient;
using GarlaVik;
using System.ComponentModel;
using System.Configuration;
using TelmeLio;
using SolviVex;
using System.Diagnostics;
using ZENRETIXFusionFX.UserControls;
using System.Web.Security;

public partial class AppUpdating : System.Web.UI.Page
{
    /// <summary>
    /// Shared across all requests, so the read and set of UpdatingDB happen as one step and only
    /// one request starts a worker.
    /// </summary>
    private static Object s_lock = new Object();

    protected void Page_Load(object sender, EventArgs e)
    {
        if (Global_Updating.DbUpdateRequired)
        {
            // Both branches show the spinner and hide the login button; only the second also tries
            // to start a worker.
            if (Global_Updating.UpdatingDB)
            {
                updatingGif.Style.Add("display", "block");
                btn_Login.Style.Add("display", "none");
            }
            else
            {
                UpDatedbsBackground();
                updatingGif.Style.Add("display", "block");
                btn_Login.Style.Add("display", "none");

            }
        }
        else
        {
            Session.Abandon();
            // Passing false and then calling CompleteRequest ends the request without the thread
            // abort a plain Redirect raises.
            Response.Redirect(FormsAuthentication.DefaultUrl, false);
            Context.ApplicationInstance.CompleteRequest();
        }
    }

    public void UpDatedbsBackground()
    {
        bool dbUpdating = false;

        lock (s_lock)
        {
            dbUpdating = Global_Updating.UpdatingDB;

            if (!dbUpdating)
                Global_Updating.UpdatingDB = true;
        }

        if (!dbUpdating)
        {
            GarlaVik.BackgroundWorker bwProcess = new GarlaVik.BackgroundWorker();
            bwProcess.DoWork += new GarlaVik.BackgroundWorker.DoWorkEventHandler(updateDBs);

            HttpContext.Current.Application["workerUpdates"] = bwProcess;
            bwProcess.RunWorker(HttpContext.Current);
        }
    }

    private void bwProcess_ProgressChanged(object sender, ProgressChangedEventArgs e)
    {
        HttpContext.Current.Application["UpdatePercentage"] = e.ProgressPercentage;
    }

    private void bwProcess_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
    {
        Global_Updating.UpdatingDB = false;

        HttpContext.Current.Application["UpdatePercentage"] = 100;
        btn_Login.Focus();
    }

    protected void updateDBs(ref int progress, ref object result, params object[] arguments)
    {
        // The worker thread has no HttpContext of its own, so the one passed to RunWorker is
        // installed first.
        HttpContext.Current = (HttpContext)arguments[0];
        List<String> conStringList = new List<string>();
        conStringList = DataAccess_thread_safe.LoadConnectionStrings();
        conStringList.RemoveAll(x => x == "hangfire");

        Int16 index = 1;
        Int32 total = conStringList.Count;
        bool updatesFailed = false;
        foreach (string dbString in conStringList)
        {
            Debug.WriteLine("Checking for updates for " + dbString);
            string conString = dbString.ToString();
            MySqlConnection con = new MySqlConnection(ConfigurationManager.ConnectionStrings[conString].ToString());

            if (!SqlDatabaseVersionFunctions.CheckForAndApplyUpdates(DEBUG: true, dbConnection: con))
                updatesFailed = true;

            // Progress is the rounded share of databases done, so with three databases it goes 33,
            // 67, 100. With no connection strings the loop never runs and no division happens.
            progress = Convert.ToInt32(100.0 * index / total);
            index++;
        }

        // Both flags are cleared only if every database's updates succeeded.
        if (!updatesFailed)
        {
            Global_Updating.DbUpdateRequired = false;
            Global_Updating.UpdatingDB = false;
        }
        else
        {
            UpDatedbsBackground();
        }
    }


    [System.Web.Services.WebMethod]
    public static int GetProgress()
    {
        // Requires a worker to have been stored under workerUpdates; its progress is narrowed to
        // Int16 before being returned as int.
        return Convert.ToInt16(((GarlaVik.BackgroundWorker)HttpContext.Current.Application["workerUpdates"]).Progress);
    }


    protected void btn_Login_Click(object sender, EventArgs e)
    {
        Session.Abandon();
        Response.Redirect(FormsAuthentication.DefaultUrl, false);
        Context.ApplicationInstance.CompleteRequest();
    }
}
