/*
 * Resets the midterm grades and midterm comment flag for every student in the current building, in
 * the current year's tables. Page_Load runs only on the first request: it shows the district or
 * building panel, then redirects users without privilege 3. btn_proceed_Click builds one UPDATE
 * that joins the year's ScheduleGrades and Students tables, runs it, and shows a browser alert.
 */
using System;
using System.Transactions;
using System.Web;
using System.Web.UI;

using PrireTia;
using TelmeLio;
using ZENRETIXSecurity;
using NorleTro;


public partial class delete_midterms : System.Web.UI.Page
{
    protected progress ucProgress; // web user control

    /// <summary>
    /// On the first GET it picks which panel is visible, then checks the privilege. Postbacks skip
    /// both steps.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!Page.IsPostBack)
        {
            if (!Lic_Specs.LoggedIntoDistrict())
            {
                pnl_notindistrict.Visible = true;
                pnl_indistrict.Visible = false;
            }
            else
            {
                pnl_notindistrict.Visible = false;
                pnl_indistrict.Visible = true;
            }
            // The privilege check comes after the panel toggle. Response.Redirect with one
            // argument ends the response, so an unauthorised user never sees the page.
            if (!CurrentUserSettings.GetCurrentUserPriv(3))
            {
                HttpContext.Current.Response.Redirect("~/NotAuth.aspx");
            }
        }
    }

    protected void btn_proceed_Click(object sender, EventArgs e)
    {
        // Both table names are resolved for the current year, so rows in other years' tables are
        // never touched.
        string txt_studentstablename = SqlTableDefinitions.GetAYearTablename("Students");
        string txt_schedulegradestablename = SqlTableDefinitions.GetAYearTablename("ScheduleGrades");
        
        // update schedule grades records
        string txt_updatescheduletablesql = "UPDATE " + txt_schedulegradestablename + " scg," + txt_studentstablename + " s ";
        // The row itself is kept. Only the comment flag and each midterm grade column (exam, year,
        // quarters, semesters, trimesters, hexes) are set to 0.
        txt_updatescheduletablesql += "SET scg.MidTermComment=0,";
        txt_updatescheduletablesql += "scg.ExamGradeMid=0,";
        txt_updatescheduletablesql += "scg.YearGradeMid=0,";
        txt_updatescheduletablesql += "scg.Qtr1GradeMid=0,";
        txt_updatescheduletablesql += "scg.Qtr2GradeMid=0,";
        txt_updatescheduletablesql += "scg.Qtr3GradeMid=0,";
        txt_updatescheduletablesql += "scg.Qtr4GradeMid=0,";
        txt_updatescheduletablesql += "scg.Sem1GradeMid=0,";
        txt_updatescheduletablesql += "scg.Sem2GradeMid=0,";
        txt_updatescheduletablesql += "scg.Tri1GradeMid=0,";
        txt_updatescheduletablesql += "scg.Tri2GradeMid=0,";
        txt_updatescheduletablesql += "scg.Tri3GradeMid=0,";
        txt_updatescheduletablesql += "scg.Hex1GradeMid=0,";
        txt_updatescheduletablesql += "scg.Hex2GradeMid=0,";
        txt_updatescheduletablesql += "scg.Hex3GradeMid=0,";
        txt_updatescheduletablesql += "scg.Hex4GradeMid=0,";
        txt_updatescheduletablesql += "scg.Hex5GradeMid=0,";
        txt_updatescheduletablesql += "scg.Hex6GradeMid=0 ";
        // The join to Students limits the update to ScheduleGrades rows whose student belongs to
        // the building from CurrentBuildingSpecs. Rows for other buildings in the same year table
        // stay as they are.
        txt_updatescheduletablesql += "WHERE scg.StuRefNum=s.StuRefNum ";
        txt_updatescheduletablesql += "AND s.DbBuildingNumber=" + Lic_Specs.CurrentBuildingSpecs().lic_Number;

        // The alert below is registered once this call returns, whatever number of rows changed.
        DataAccess.RunNonQueryTransaction(txt_updatescheduletablesql);
        ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "DeleteMidTerms", "<script language='javascript'>alert('The student midterm grades and comments have been deleted.'); </script>", false);

        return;
    }
}
