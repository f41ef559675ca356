/*
 * Switches the transcript linker setting on or off and, when switching it on, reconciles
 * cumulative transcript totals. Turning it on calls Grades.RectifyCumulTranscriptDiffs, which
 * returns a summary table and a per-student detail table. If the summary shows differences, the
 * admin chooses between btn_transcript and btn_previous; otherwise the setting is turned on at
 * once. The DataSet is kept in session between the first click and that choice, and
 * SetTranscriptLinkerValue writes the flag, reloads the checkbox from the database and logs the
 * change.
 */
using System;
using System.Web.UI;
using System.Web.UI.WebControls;
using ZENRETIXMsSqlData;
using TelmeLio;
using DorneNia;
using PrireTiaUtilities;
using PrireTia;
using GalmeNia;
using System.Data;
using System.Web;
using LoginSecurity;

public class transcript_linker : System.Web.UI.Page
{
    protected Panel pnl_indistrict;
    protected Label lbl_indistrict;
    protected Panel pnl_notindistrict;
    protected UpdatePanel update_panel_main;
    protected CheckBox cb_useTranscriptLinker;
    protected Button btn_update;
    protected progress ucProgress;
    protected UpdatePanel update_panel_overall;
    protected Panel pnl_transcript_rpt;
    protected Repeater rpt_summary;
    protected Panel pnl_complete;
    protected Label lbl_transcript;
    protected Button btn_print;
    protected Panel pnl_transcript_buttons;
    protected Button btn_transcript;
    protected Button btn_previous;
    protected Button btn_cancel;
    protected Panel pnl_transcript_detail;
    protected Repeater rpt_detail;

    protected void Page_Load(object sender, EventArgs e)
    {
        // When the user is logged into the district, the in-district panel is shown and the method
        // returns at once. The privilege check and settings load therefore run only outside the
        // district.
        if (!this.Page.IsPostBack)
        {
            if (!Lic_Specs.LoggedIntoDistrict())
            {
                this.pnl_notindistrict.Visible = true;
                this.pnl_indistrict.Visible = false;
            }
            else
            {
                this.pnl_notindistrict.Visible = false;
                this.pnl_indistrict.Visible = true;
                return;
            }
            // Security Checking Here
            if (CurrentUserSettings.GetCurrentUserPriv(3))
            {
                LoadAdminOptionsData();
                pnl_transcript_rpt.Visible = false;
                pnl_complete.Visible = false;
                pnl_transcript_buttons.Visible = false;
                pnl_transcript_detail.Visible = false;
            }
            else
            {
                Response.Redirect("~/NotAuth.aspx");
            }
        }

    }
    protected void btn_update_Click(object sender, EventArgs e)
    {
        // Unchecking only writes 0 to the setting; no reconciliation runs.
        if (cb_useTranscriptLinker.Checked == false)
        {
            SetTranscriptLinkerValue(0);
        }
        else
        {
            DataSet MyDS = new DataSet();
            MyDS = Grades.RectifyCumulTranscriptDiffs();

            DataTable MyDT_cumul = MyDS.Tables[0];
            // The sum of the three difference counts on the first summary row picks the path. For
            // example, AttDiff 2, EarnDiff 0 and GPDiff 1 give 3, so the admin must choose; a sum
            // of 0 turns the linker on directly.
            int Cumul_Rows_with_data = (Convert.ToInt32(MyDT_cumul.Rows[0]["AttDiff"]) + Convert.ToInt32(MyDT_cumul.Rows[0]["EarnDiff"]) + Convert.ToInt32(MyDT_cumul.Rows[0]["GPDiff"]));


            pnl_transcript_rpt.Visible = true;
            if (Cumul_Rows_with_data > 0)
            {
                pnl_transcript_buttons.Visible = true;
            }
            else
            {
                pnl_complete.Visible = true;
                SetTranscriptLinkerValue(1);
            }
            btn_print.Visible = true;
            rpt_summary.DataSource = MyDS.Tables[0];
            rpt_summary.DataBind();
            rpt_detail.DataSource = MyDS.Tables[1];
            rpt_detail.DataBind();

            // Kept for btn_previous_Click, which reads Tables[1] back out of session.
            Session["CumulTranscriptSet"] = MyDS;
        }
        update_panel_overall.Update();
    }
    protected void LoadAdminOptionsData()
    {
        DataTable MyDT = Common.LoadAdminSettings();

        cb_useTranscriptLinker.Checked = Convert.ToBoolean(MyDT.Rows[0]["IsEnableTransCumLink"]);

        update_panel_main.Update();
    }
    protected void btn_transcript_Click(object sender, EventArgs e)
    {
        // Same closing steps as btn_previous_Click, but without adjusting Transcript_Base first.
        // The session entry is replaced with an empty string, which drops the stored DataSet.
        Grades.UseTranscriptDataAll(0, "0", "0");
        Session["CumulTranscriptSet"] = "";

        pnl_transcript_buttons.Visible = false;
        pnl_transcript_rpt.Visible = false;
        SetTranscriptLinkerValue(1);
        update_panel_overall.Update();
    }

    protected void btn_previous_Click(object sender, EventArgs e)
    {
        string TableName = SqlTableDefinitions.GetABuildingNumTablename("Transcript_Base");
        // Expects the DataSet stored by btn_update_Click. The cast works only while that entry has
        // not yet been replaced by the empty string.
        DataSet cumul_pull = (DataSet)Session["CumulTranscriptSet"];

        double diff_earned = 0;
        double diff_att = 0;
        double diff_gp = 0;
        string StuRef = "";
        // For each detail row, the previous-minus-calculated difference is added to the student's
        // base totals, so base plus calculated gives back the previous cumulative figure. For
        // example, PrevEarn 24 and CalcEarn 22.5 add 1.5 to CreditsEarned.
        foreach (DataRow MyDR in cumul_pull.Tables[1].Rows)
        {
            diff_att = Convert.ToDouble(MyDR["PrevAtt"]) - Convert.ToDouble(MyDR["CalcAtt"]);
            diff_earned = Convert.ToDouble(MyDR["PrevEarn"]) - Convert.ToDouble(MyDR["CalcEarn"]);
            diff_gp = Convert.ToDouble(MyDR["PrevGP"]) - Convert.ToDouble(MyDR["CalcGP"]);
            StuRef = MyDR["StuRefNum"].ToString();

            DataAccess.RunNonQueryTransaction("UPDATE " + TableName + " SET CreditsEarned=CreditsEarned+" + diff_earned.ToString() + ", CreditsAttempted=CreditsAttempted+" + diff_att.ToString() + ", GradePoints=GradePoints+" + diff_gp.ToString() + " WHERE StuRefNum = " + StuRef + ";");
        }

        // After the adjustment, makes the same call as btn_transcript_Click and turns the linker
        // on.
        Grades.UseTranscriptDataAll(0, "0", "0");
        Session["CumulTranscriptSet"] = "";

        pnl_transcript_buttons.Visible = false;
        pnl_transcript_rpt.Visible = false;
        SetTranscriptLinkerValue(1);
        update_panel_overall.Update();
    }
    protected void btn_cancel_Click(object sender, EventArgs e)
    {
        // Cancel only resets the checkbox and hides the panels; the stored setting and the session
        // DataSet are left as they were.
        cb_useTranscriptLinker.Checked = false;
        pnl_transcript_buttons.Visible = false;
        pnl_transcript_rpt.Visible = false;
        update_panel_main.Update();
        update_panel_overall.Update();
    }
    protected void SetTranscriptLinkerValue(short new_linker_value)
    {
        // The table name is resolved for the current year and building. The UPDATE has no WHERE
        // clause, so every row in that table receives the new flag.
        string AIN_TableName = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_AdminInfo");
        string query = "UPDATE " + AIN_TableName + " SET IsEnableTransCumLink = " + new_linker_value.ToString() + ";";
        DataAccess.RunNonQueryTransaction(query);

        // Reloading from the database makes the checkbox show what was actually written.
        LoadAdminOptionsData();

        string tempStr = "";
        if (new_linker_value == 0)
        {
            tempStr = "OFF";
        }
        else
        {
            tempStr = "ON";
        }

        int year = Convert.ToInt32(HttpContext.Current.Session["schoolSpecsYear"]);
        int year2 = year + 1;
        // Builds a two-digit year span: a session year ending in 24 gives "24-25", and one ending
        // in 99 gives "99-00" because each part is taken modulo 100.
        string SchoolYear = String.Format("{0:00}-{1:00}", year % 100, year2 % 100);

        SqlGenericFunctions.WriteToErrorLogFile(SqlGenericFunctions.BuildGeneralLogPath(), "Admin Options updated for " + SchoolYear + " (Transcript Linker turned " + tempStr + ").");
    }

    protected string FormatNumber(Object vv)
    {
        string mynum = "";
        double vv_2 = Convert.ToDouble(vv.ToString());
        mynum = String.Format("{0:##0.000}", vv_2);

        return mynum;
    }
}
