/*
 * Lists the current building's students who are flagged for state reporting, joining enrollment,
 * post-graduation, diploma and ethnicity lookups, and computes a race code for each row. search
 * builds and post-processes that table, and print_data binds it to the grid on first load. The
 * export button calls search again, blanks two marker values, and drops helper columns. It then
 * renames the remaining columns into file headers and passes the table through session keys to the
 * shared export routine.
 */
using PrireTia;
using TelmeLio;
using DalmeVia;
using NorleTro;
using System;
using System.Collections.Generic;
using System.Data;
using System.Web.UI.WebControls;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Net.Mail;
using MySql.Data.MySqlClient;
using System.Web.Configuration;


public partial class easier_print_student_data : System.Web.UI.Page
{
    /// <summary>
    /// Set when the page object is created, in month/day/year form with no leading zeros, because
    /// each part is a plain integer ToString.
    /// </summary>
    string todays_date =
    DateTime.Now.Date.Month.ToString() + "/" +
    DateTime.Now.Date.Day.ToString() + "/" +
    DateTime.Now.Date.Year.ToString();

    protected void Page_Load(object sender, EventArgs e)
    {
        // Force a FULL postback for the .CSV download-button.  Else, you just get the UpdatePanel being refreshed on the button-click.
        ScriptManager.GetCurrent(Page).RegisterPostBackControl(btn_export);

        if (!Page.IsPostBack)
        {
            btn_print.Enabled = true;
            print_data();
        }
    }
    protected void btn_export_Click(object sender, EventArgs e)
    {
        // The export reruns the full query rather than reusing what the grid showed, so it
        // reflects the data at click time.
        DataTable dt = search();

        Session["ExportFileName"] = "EASIER_Text_Output.csv";
        Session["ExportFileDelimiter"] = ",";
        for (int j = 0; j < dt.Rows.Count; j++)
        {
            // In the export only, a Plan of "99" and a Location of "N/A" become empty cells, while
            // the grid still shows them. The Trim lets padded values match too.
            if (dt.Rows[j]["Plan"].ToString().Trim() == "99") { dt.Rows[j]["Plan"] = ""; }
            if (dt.Rows[j]["Location"].ToString().Trim() == "N/A") { dt.Rows[j]["Location"] = ""; }
        }
        // The original Race column must be removed before Race2 is renamed to "Race", because a
        // DataTable rejects a second column with the same name.
        dt.Columns.Remove("Race");
        dt.Columns["StuRefNum"].ColumnName = "zenretix #";
        dt.Columns["FullNameLF"].ColumnName = "Student Name";
        dt.Columns["StateId"].ColumnName = "StateId #";
        dt.Columns["SocialSecurityNumber"].ColumnName = "Soc Sec #";
        dt.Columns["Race2"].ColumnName = "Race";
        dt.Columns["lang"].ColumnName = "Language";
        dt.Columns["enrollDesc"].ColumnName = "Status";
        dt.Columns["Location"].ColumnName = "In/Out State";
        dt.Columns["Plan"].ColumnName = "Type";

        // These columns fed the race calculation in search and are dropped from the file.
        // IA_DiplomaCategory and DiplomaType stay in the export under their query names.
        dt.Columns.Remove("EthnicityHispanic");
        dt.Columns.Remove("EthnicityIndian");
        dt.Columns.Remove("EthnicityAsian");
        dt.Columns.Remove("EthnicityBlack");
        dt.Columns.Remove("EthnicityPacificIslander");
        dt.Columns.Remove("EthnicityWhite");
        dt.Columns.Remove("StudentID");
        dt.Columns.Remove("EnrollmentType");
        dt.Columns.Remove("isMember");
        dt.Columns.Remove("IncludeInAttendance");
        Session["ExportFileHeaderRowCount"] = "0";
        Session["ExportFileDataTable"] = dt;
        Common.ExportFile_To_Text();
    }
    protected DataTable search()
    {
        string sqlText = "";

        string StudentsTablename = SqlTableDefinitions.GetAYearTablename("Students");
        string EnrollmentEntryCodeTablename = "static_enrollmententrycodes_ia";
        string StuContactRefOtherTablename = "StuContactRefOther";
        string PostGraduationLocationTablename = "static_postgraduationlocation_ia";
        string DiplomaTypesTablename = "static_diplomatypes_ia";
        string PostGradPlanTablename = "static_postgraduationplan_ia";

        // A null session value converts to 0 here rather than throwing.
        short known_fall = System.Convert.ToInt16(System.Web.HttpContext.Current.Session["schoolSpecsYear"]);

        // Enrollment codes join only when the fall year lies within their start/end range, with a
        // NULL bound treated as open. The substring calls drop the first four and the first two
        // characters of the two descriptions. Plan is cast to CHAR so it can be compared to "99"
        // and replaced with an empty string. Sorting removes apostrophes from last names, so such
        // a name sorts as if it had none.
        sqlText = @"SELECT s.StuRefNum ,
                          CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, '')) AS FullNameLF ,
                          " + Utilities.getStateIDColumn((Lic_Specs_thread_safe.SchoolSpecsData[])System.Web.HttpContext.Current.Session["Specs"]) + @" AS StateId ,
                          s.SocialSecurityNumber ,
                          s.IncludeInAttendance ,
                          scro.EthnicityHispanic ,
                          scro.EthnicityIndian ,
                          scro.EthnicityAsian ,
                          scro.EthnicityBlack ,
                          scro.EthnicityPacificIslander ,
                          scro.EthnicityWhite ,
                          SPACE(3) AS Race2 ,
                          s.LanguageIso AS lang ,
                          s.IA_DiplomaCategory ,
                          TRIM(substring(d.DiplomaTypeDescription,5)) AS DiplomaType ,
                          TRIM(substring(eec.EnrollmentEntryCodeDescription,3)) AS enrollDesc ,
                          pgl.PostGradLocationShortDescription AS Location ,
                          s.StudentID ,
                          CAST(p.PostGradPlanType AS CHAR) AS Plan ,
                          s.isMember ,
                          s.EnrollmentType ,
                          s.Race
                      FROM " + StudentsTablename + @" s
                      LEFT JOIN " + EnrollmentEntryCodeTablename + @" eec ON s.EnrollmentType = eec.EnrollmentEntryCode 
                                AND (eec.StartYearAsOfFall IS NULL OR eec.StartYearAsOfFall <= " + known_fall + @") 
                                AND (eec.EndYearAsOfFall IS NULL OR eec.EndYearAsOfFall >= " + known_fall + @") 
                      LEFT JOIN " + PostGradPlanTablename + @" p
			                ON s.IA_PostGradPlan = p.PostGradPlanType
                      LEFT JOIN " + StuContactRefOtherTablename + @" scro
		                ON s.StuRefNum = scro.StuRefNum
                      LEFT JOIN " + PostGraduationLocationTablename + @" pgl
	                    ON s.IA_PostGradLocation = pgl.PostGradLocationType 
                      LEFT JOIN " + DiplomaTypesTablename + @" d
	                    ON s.IA_DiplomaCategory = d.DiplomaType
                      WHERE s.DbBuildingNumber = " + Lic_Specs.CurrentBuildingSpecs().lic_Number + @"
                        AND s.IsIncludeInStateReporting = 1
                      ORDER BY REPLACE(LastName, '''', ''), FirstName, MiddleName;";
        DataTable dt = DataAccess.RunSqlQuerywithDataTable(sqlText);

        //Get Race
        for (int i = 0; i < dt.Rows.Count; i++)
        {
            // A diploma category of "99" clears Plan and Location to DBNull for that student, so
            // the grid shows neither value.
            if (Convert.ToString(dt.Rows[i]["IA_DiplomaCategory"]) == "99")
            {
                dt.Rows[i]["Plan"] = DBNull.Value;
                dt.Rows[i]["Location"] = DBNull.Value;
            }

            // The helper receives the whole row, including the six ethnicity columns and Race
            // selected above. Its result replaces the three-space placeholder in Race2.
            var RaceCode = Student.GetRaceCodeFromMultipleRaceEthnicityData(dt.Rows[i]);
            dt.Rows[i]["Race2"] = RaceCode.ToString();
        }
        return dt;
    }
    protected void print_data()
    {
        DataTable dt = search();
        gv_student_data.DataSource = dt;
        gv_student_data.DataBind();
    }
}
