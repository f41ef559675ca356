/*
 * Shows one student's immunization records in a grid when the current user has any health
 * privilege. Otherwise it shows the no-access placeholder. Page_Load checks the privilege before
 * reading the student from session, then loads one joined query into the grid. CalcYearMonth is a
 * protected helper that formats an elapsed age as years and months.
 */
using System;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Security.Cryptography;
using System.Linq;
using System.Data;

public partial class controls_QuickViewImmunizations : System.Web.UI.UserControl
{
    #region GETTERS AND SETTERS

    /// <summary>
    /// Student reference number kept in ViewState; returns an empty string when unset.
    /// </summary>
    public string pStuRefNum
    {
        get
        {
            string valueString = (string)ViewState["StuRefNum"];
            if (valueString != null)
                return valueString;
            else
                return string.Empty;
        }
        set
        {
            ViewState["StuRefNum"] = value;
        }
    }


    #endregion

    #region EVENTS

    protected void Page_Load(object sender, EventArgs e)
    {
        ph_access.Visible = true;
        ph_no_access.Visible = false;

        TelmeLio.PrivilegesAccessLevel HealthPriv = CurrentUserSettings.GetCurrentUserSettings().HealthPriv;
        if (HealthPriv == TelmeLio.PrivilegesAccessLevel.NONE)
        {
            ph_access.Visible = false;
            ph_no_access.Visible = true;

            // Returning here skips the session read, so the student is never queried without
            // health access.
            return;
        }

        pStuRefNum = Session["studentQuickViewRefNum"].ToString();
        LoadImmunizationData(pStuRefNum);
    }

    /// <summary>
    /// With obj1 = 2020-03-10 and obj2 = 2015-05-20, months = 24243 - 24185 = 58. Since day 10 is
    /// before day 20 this becomes 57, giving "(4Y 9M)". A DBNull obj2 uses obj1 twice and yields
    /// "(0Y 0M)".
    /// </summary>
    protected string CalcYearMonth(Object obj1, Object obj2)
    {
        DateTime dt1 = Convert.ToDateTime(obj1);
        DateTime dt2 = dt1;
        if (!obj2.Equals(DBNull.Value))
        {
            dt2 = Convert.ToDateTime(obj2);
        }

        long TotalMonths = dt1.Year * 12 + dt1.Month - (dt2.Year * 12 + dt2.Month);

        // SUBTRACT 1 MONTH IF THE DAY OF MONTH OF OBSERVATION IS BEFORE THE DAY OF MONTH OF BIRTH
        if (dt1.Day < dt2.Day)
        {
            TotalMonths = TotalMonths - 1;
        }

        // The int cast truncates the year count, and % 12 gives the leftover months.
        return "(" + ((int)(TotalMonths / 12.0)).ToString() + "Y " + (TotalMonths % 12).ToString() + "M)";
    }

    protected void LoadImmunizationData(string StuRefNum)
    {
        string cTableStudents = SqlTableDefinitions.GetAYearTablename("Students");
        string cTableImmunizations = "Immunizations";
        string immunization_vw_immunizationcodes = "static_immunizations";
        string immunization_vw_immunizationexemptioncodes = "static_immunizationexemptioncodes";
        string immunization_vw_immunizationdosagecodes = "static_immunizationdosagecodes";

        // Inner joins drop any immunization whose type, dose or exemption code has no static
        // lookup row, or whose student has no row in the year's student table. DateType 0 shows
        // month/day/year, 1 shows month/year, and any other value shows the year only.
        DataTable imm_DataTable = TelmeLio.DataAccess.RunSqlQuerywithDataTable(String.Concat(
            "SELECT i.StuRefNum , i.AutoSequenceID , i.Type AS ImmType , x.ExemptionID As ExmType , d.DoseID AS DosType , c.Abbreviation , c.Description , If(i.DateType=0,Date_Format(i.Date, '%c/%e/%Y'),If(DateType=1,Date_Format(i.Date, '%c/%Y'),Date_Format(i.Date, '%Y'))) AS immDate , i.Date AS calcDate , s.DateOfBirth , x.Description AS ExemptDescr , d.Description AS DoseDescr , i.Source , i.Comment , i.IsAdministeredAtSchool , i.IsValid , i.DateType , i.Dose , Date_Format(i.UpdateDate, '%c/%e/%Y') AS updDate FROM ",
            cTableImmunizations, " i INNER JOIN ", immunization_vw_immunizationcodes, " c   ON i.Type=c.ImmunizationCode INNER JOIN ", immunization_vw_immunizationdosagecodes, " d   ON i.Dose=d.DoseID INNER JOIN ",
            immunization_vw_immunizationexemptioncodes, " x   ON i.Exemption=x.ExemptionID INNER JOIN ", cTableStudents, " s   ON i.StuRefNum=s.StuRefNum WHERE i.StuRefNum = ", SqlSafeNumber(StuRefNum),
            " ORDER BY i.Type ASC, i.Date ASC, AutoSequenceID ASC;"));

        gv_immunization.DataSource = imm_DataTable;
        gv_immunization.DataBind();
    }

    private static string SqlSafeNumber(string value)
    {
        if (string.IsNullOrEmpty(value))
            return string.Empty;
        // Keeps only digits, so "12a3" becomes "123".
        return new string(value.Where(ch => ch >= '0' && ch <= '9').ToArray());
    }
    #endregion
}
