/*
 * Shows a grade 11 or 12 student their direct admissions status and lets them change it. On first
 * load, Page_Load checks the year gate and copies the session student table into ViewState. It
 * then builds the student's row through GetDAMCalculations, binds it to gv_student_view, and picks
 * which placeholders to show from the tier and grade it stores in two hidden fields. Later
 * postbacks from the opt-out and per-college checkboxes write straight to the database, using the
 * StuRefNum kept in ViewState and the school year held in session.
 */
namespace Student
{
    using System;
    using System.Data;
    using System.Web;
    using System.Web.Security;
    using System.Web.UI;
    using System.Web.UI.HtmlControls;
    using System.Web.UI.WebControls;
    using System.Web.UI.WebControls.WebParts;
    using TelmeLio;
    using BririVio;
    using MySql.Data.MySqlClient;
    using ObvaDor;
    using Telerik.Web.UI;
    using static SolviVex.DataAccess_thread_safe;

    public partial class Direct_Admissions_MN_Student : System.Web.UI.Page
    {

        /// <summary>
        /// Kept in ViewState so the checkbox postback handlers still have the student's reference
        /// number after Page_Load stops reloading it; returns an empty string, not null, before it
        /// is first set.
        /// </summary>
        public string str_StuRefNum
        {
            get
            {
                string a = (string)this.ViewState["str_StuRefNum"];
                if ((a != null))
                {
                    return a;
                }
                else
                {
                    
                    return string.Empty;
                }
            }
            set
            {
                this.ViewState["str_StuRefNum"] = value;
            }
        }

        /// <summary>
        /// Holds the session student table in ViewState under the same key name, so the DataTable
        /// is serialized into the page's view state; the getter returns null when nothing was
        /// stored.
        /// </summary>
        public System.Data.DataTable p_studentDt
        {
            get
            { 
                System.Data.DataTable a = (System.Data.DataTable)this.ViewState["OnlineStudentDT"];
                if ((a != null))
                {
                    return a;
                }
                else
                {
                    return null;
                }
            }
            set
            {
                this.ViewState["OnlineStudentDT"] = value;
            }
        }

        protected void Page_Load(object sender, System.EventArgs e)
        {

            ScriptManager.GetCurrent(this.Page);

            if (!this.Page.IsPostBack)
            {
                // The whole page is gated on the session year, and a missing schoolSpecsYear
                // converts to 0 before the check. When the gate fails, only ph_not_allowed is
                // shown in place of ph_data.
                if (ObvaDor.Ralsavio.IsDAMReadyForTheYear(Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"])))
                {
                    // Later reads use this ViewState copy, and only the first row's StuRefNum and
                    // Grade are used below.
                    this.p_studentDt = (System.Data.DataTable)ObveRel.Student.GetSessionObj("OnlineStudentDT");

                    if (this.p_studentDt != null)
                    {
                        this.str_StuRefNum = this.p_studentDt.Rows[0]["StuRefNum"].ToString(); ;

                        // Only grades 11 and 12 get the calculation; any lower grade sees
                        // ph_not_in_beta_test with the other sections hidden.
                        if (Convert.ToInt16(this.p_studentDt.Rows[0]["Grade"]) >= 11)
                        {

                            MySqlConnection myConnection = new MySqlConnection(DataAccess.ConnectionString());
                            string yearXXYY = HttpContext.Current.Session["currentSQLYear"].ToString();
                            // The prior school year subtracts one from each two-digit half: "2425"
                            // gives 23 and 24, joined as "2324". The parts are joined unpadded, so
                            // "0910" gives "89".
                            int firstDAYear = Convert.ToInt16(yearXXYY.Substring(0, 2)) - 1;
                            int secondDAYear = Convert.ToInt16(yearXXYY.Substring(2, 2)) - 1;

                            string yearXXYY_last_year = firstDAYear.ToString() + secondDAYear.ToString();
                            // Only the first building row's client number is passed on, as
                            // first_bldg_client_num.
                            int first_bldg_client_num = Convert.ToInt16(Lic_Specs_thread_safe.GetBuildings(yearXXYY, myConnection).Rows[0]["BuildingClientNumber"]);
                            string tblName_buildings = SqlTableDefinitions_Thread_Safe.GetAYearTablename("static_buildings", yearXXYY);

                            // Each building's number is DbBuildingNumber when set, else
                            // BuildingNumber, and the name is aliased to School_name for the later
                            // calls.
                            System.Data.DataTable dt_buildings = RunSqlQuerywithDataTable("SELECT BuildingName AS 'School_name', IFNULL(DbBuildingNumber,BuildingNumber) AS BuildingClientNumber FROM " + tblName_buildings + ";", myConnection);

                            string stuRefNum = this.str_StuRefNum;

                            // Rows[0] of the returned table is read below without a count check,
                            // so a matching grade 11 or 12 student row must exist.
                            System.Data.DataTable dt_student = GetDAMCalculations(yearXXYY, yearXXYY_last_year, stuRefNum, myConnection, first_bldg_client_num, dt_buildings);

                            // The stored flag means taking part, while the checkbox means opting
                            // out, hence the negation.
                            bool isOptOut = !(Convert.ToBoolean(dt_student.Rows[0]["IsDirectAdmissions"]));
                            cb_direct_admissions_opt_out.Checked = isOptOut;

                            int tierAchieved = 0;
                            string gradeLevel = "";

                            // An empty tier leaves tierAchieved at 0 and gradeLevel empty; with
                            // the grade empty, the senior, junior and opt-out sections below all
                            // stay hidden.
                            if (dt_student.Rows[0]["import_Academic_Tier_Student"].ToString() != "")
                            {
                                tierAchieved = Convert.ToInt16(dt_student.Rows[0]["import_Academic_Tier_Student"]);
                                gradeLevel = dt_student.Rows[0]["Grade"].ToString();
                            }

                            hdn_tier_achieved.Value = tierAchieved.ToString();
                            hdn_student_grade_level.Value = gradeLevel;

                            this.gv_student_view.DataSource = dt_student;
                            this.gv_student_view.DataBind();

                            string tblName_Da_Selected_Colleges = "DAM_Student_Colleges_Selected";
                            string fallYear = GetYearAsOfFall(yearXXYY);

                            DataTable dt_selected_colleges = DataAccess.RunSqlQuerywithDataTable("SELECT LPAD(OpeID,8,'0') AS OpeID FROM " + tblName_Da_Selected_Colleges + " WHERE StuRefNum = " + stuRefNum + " AND YearAsOfFall = " + fallYear + ";");

                            // Visibility follows the hidden fields: a tier with grade "12" shows
                            // the senior section, a tier with "11" shows the junior section, and
                            // the opt-out section shows for any grade "12" student.
                            ph_not_qualified.Visible = (this.hdn_tier_achieved.Value == "");
                            ph_senior_qualified.Visible = ((this.hdn_tier_achieved.Value != "") && (this.hdn_student_grade_level.Value == "12"));
                            ph_dam_opt_out.Visible = (this.hdn_student_grade_level.Value == "12");
                            ph_junior.Visible = ((this.hdn_tier_achieved.Value != "") && (this.hdn_student_grade_level.Value == "11"));
                        }
                        else
                        {
                            ph_not_in_beta_test.Visible = true;
                            ph_senior_qualified.Visible = false;
                            ph_junior.Visible = false;
                            ph_dam_opt_out.Visible = false;
                            ph_main.Visible = false;
                        }
                    }

                }
                else
                {
                    ph_data.Visible = false;
                    ph_not_allowed.Visible = true;
                }
            }
        }

        /// <summary>
        /// Builds a one-student table from the Students table for yearXXYY, left joined with any
        /// tier override for the fall year, then hands it to the three Ralsavio calls in order and
        /// returns it. Most derived columns start as empty strings, and
        /// import_Academic_Tier_Student starts as the override or an empty string.
        /// </summary>
        protected DataTable GetDAMCalculations(string yearXXYY, string yearXXYY_last_year, string stuRefNum, MySqlConnection myConnection, int first_bldg_client_num, DataTable dt_buildings)
        {

            string tblName_students = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", yearXXYY);
            string yearAsOfFall = GetYearAsOfFall(yearXXYY);
            string yearAsOfSpring = GetYearAsOfSpring(yearXXYY);
            // calc_year stays the fall year only when hdn_student_grade_level is "12"; otherwise
            // it is the spring year. Page_Load calls this before it assigns that hidden field.
            string calc_year = yearAsOfFall;

            if(this.hdn_student_grade_level.Value != "12")
            {
                calc_year = yearAsOfSpring;
            }

            DataTable dt_student = new DataTable();
            // The same grade filter text is used in the query and passed on to
            // GetStudentCalculations.
            string grade_which_used_list = "(Grade = 11 OR Grade = 12)";
            string tblName_DAM_Tier_Overrides = "MN_DAM_Tier_Overrides";

            dt_student = RunSqlQuerywithDataTable("SELECT s.StuRefNum, s.Grade, " +
                "s.IsDirectAdmissions, '' AS Academic_Tier, '" + yearAsOfFall + "' AS 'school_year', " +
                "'' AS 'current_gpa_weighted', '' AS 'current_gpa_unweighted', '' AS 'cumulative_gpa_weighted', '' AS 'cumulative_gpa_unweighted', " +
                "'' AS 'english_math_science_gpa', '' AS 'Direct_Admissions_GPA', " +
                "'' AS 'import_DA_GPA', IF(dto.DAMTierOverride IS NOT NULL,dto.DAMTierOverride,'') AS import_Academic_Tier_Student, dto.DAMTierOverride AS Academic_Tier_Student_Override, '' AS Academic_Tier_Student_Calculated, " +
                "DATE_FORMAT(NOW(), '%m/%d/%Y') AS 'calculated_date', '' AS 'total_student_grades_scale', '' AS 'total_course_weights' " +
                "FROM " + tblName_students + " s LEFT JOIN " + tblName_DAM_Tier_Overrides + " dto ON s.StuRefNum = dto.StuRefNum " +
                "AND dto.YearAsOfFall = " + yearAsOfFall + " WHERE " + grade_which_used_list + " " +
                "AND s.StuRefNum = " + stuRefNum + ";", myConnection);

            Ralsavio.GetStudentCalculations(calc_year, stuRefNum, first_bldg_client_num, -1, true, dt_student, dt_buildings, grade_which_used_list, myConnection, yearXXYY);

            // Passed by ref and starts null; whatever it holds afterwards is not used here.
            DataTable dt_all_university_grants = null;
            Ralsavio.Calculate_ESM_GPA(yearXXYY, stuRefNum, myConnection, dt_student, dt_buildings, ref dt_all_university_grants);
            Ralsavio.DetermineAcademicTier(dt_student);

            return dt_student;

        }

        /// <summary>
        /// Prefixes "20" to the first two digits, so "2425" becomes "2024"; the input needs at
        /// least two characters.
        /// </summary>
        protected string GetYearAsOfFall(string yearXXYY)
        {
            string firstTwoNums = yearXXYY.Substring(0, 2);
            return "20" + firstTwoNums;
        }

        /// <summary>
        /// Prefixes "20" to the last two digits, so "2425" becomes "2025".
        /// </summary>
        protected string GetYearAsOfSpring(string yearXXYY)
        {
            string secondTwoNums = yearXXYY.Substring(2, 2);
            return "20" + secondTwoNums;
        }

        /// <summary>
        /// Lists institutions for the session's spring year whose Tier is at most academic_tier, so
        /// tier 2 returns tiers 1 and 2, sorted by name. The left join keeps colleges the student
        /// has not chosen; for those, IsApplicationRequested is false, and otherwise it is the
        /// stored DAMTierAchieved.
        /// </summary>
        protected DataTable GetCollegesInTier(int academic_tier, string stuRefNum)
        {
            string tblName_Da_Institutions_Source = "static_MN_DAM_PostSecondaryInstitutions";
            string tblName_Da_Selected_Colleges = "DAM_Student_Colleges_Selected";

            string currentYearXXYY = HttpContext.Current.Session["currentSQLYear"].ToString();
            string fallYear = GetYearAsOfFall(currentYearXXYY);
            string springYear = GetYearAsOfSpring(currentYearXXYY);

            return DataAccess.RunSqlQuerywithDataTable("SELECT c.YearAsOfSpring, c.OpeID, c.InstitutionName, c.InstitutionCity, c.GroupName, c.Website, c.Tier, (CASE WHEN s.DAMTierAchieved IS NULL THEN false ELSE s.DAMTierAchieved END) AS IsApplicationRequested  FROM " + tblName_Da_Institutions_Source + " c"
                                                     + "  LEFT JOIN " + tblName_Da_Selected_Colleges + " s"
                                                     + "  ON s.OpeID = c.OpeID"
                                                     + "  AND s.StuRefNum = " + stuRefNum
                                                     + " AND YearAsOfFall = " + fallYear + " WHERE c.Tier <= " + academic_tier.ToString() + " "
                                                     + " AND c.YearAsOfSpring = " + springYear + " "
                                                     + " ORDER BY c.InstitutionName ;");
        }

        protected void gv_eligible_colleges_RowDataBound(object sender, GridViewRowEventArgs e)
        {

            switch (e.Row.RowType)
            {
                case DataControlRowType.DataRow:
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Writes IsDirectAdmissions as the inverse of the checkbox; bool.ToString yields True or
        /// False, which MySQL reads as boolean literals. Opting out also deletes every college
        /// selection for the fall year, and then the update panel is refreshed. Opting back in
        /// restores no selections.
        /// </summary>
        protected void cb_direct_admissions_opt_out_OnCheckChanged(object sender, EventArgs e)
        {

            CheckBox checkedBox = (CheckBox)sender;
            string stuRefNum = this.str_StuRefNum;
            bool isOptOut = checkedBox.Checked;

            string currentYearXXYY = HttpContext.Current.Session["currentSQLYear"].ToString();
            string fallYear = GetYearAsOfFall(currentYearXXYY);
            string tblName_students = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", currentYearXXYY);
            string tblName_Da_Selected_Colleges = "DAM_Student_Colleges_Selected";

            DataAccess.RunNonQueryTransaction("UPDATE " + tblName_students + " "
                                                       + "SET IsDirectAdmissions = " + (!isOptOut).ToString() + " "
                                                       + "WHERE StuRefNum = " + stuRefNum + ";");

            if (isOptOut)
            {
                DataAccess.RunNonQueryTransaction("DELETE FROM " + tblName_Da_Selected_Colleges + " WHERE StuRefNum = " + stuRefNum + " AND YearAsOfFall = " + fallYear + ";");
            }

            this.update_panel_data.Update();
        }

        protected void cb_apply_CheckedChanged(object sender, EventArgs e)
        {
            CheckBox checkedBox = (CheckBox)sender;
            // The checkbox sits in a grid row, so its naming container is that GridViewRow, and
            // lbl_ope_id is looked up in the same row.
            GridViewRow gr = (GridViewRow)checkedBox.NamingContainer;
            string stuRefNum = this.str_StuRefNum;

            string currentYearXXYY = HttpContext.Current.Session["currentSQLYear"].ToString();
            string fallYear = GetYearAsOfFall(currentYearXXYY);
            // Padded to eight digits to match the LPAD(OpeID,8,'0') form used when reading
            // selections.
            string college_ope_id = ((Label)gr.FindControl("lbl_ope_id")).Text.PadLeft(8, '0');
            int tierValue;
            // A blank or non-numeric hidden field leaves tierValue at 0, which is then stored as
            // DAMTierAchieved.
            int.TryParse(this.hdn_tier_achieved.Value, out tierValue);
            string tierAchieved = tierValue.ToString();

            string tblName_Da_Selected_Colleges = "DAM_Student_Colleges_Selected";

            string sqlCommands = "";
            // Checking inserts one selection row stamped with the current time; unchecking deletes
            // this student's row for this college and fall year.
            if (checkedBox.Checked)
            {
                sqlCommands = sqlCommands + "INSERT INTO " + tblName_Da_Selected_Colleges + " (StuRefNum, YearAsOfFall, OpeID, DAMTierAchieved, DateSelected) "
                                          + "VALUES(" + stuRefNum + ", " + fallYear + ", '" + college_ope_id + "', " + tierAchieved + ", NOW());";
            }
            else
            {
                sqlCommands = sqlCommands + "DELETE FROM " + tblName_Da_Selected_Colleges + " "
                                          + "WHERE StuRefNum = " + stuRefNum + " AND YearAsOfFall = " + fallYear + " AND OpeID = '" + college_ope_id + "';";
            }

            if (!string.IsNullOrEmpty(sqlCommands))
            {
                DataAccess.RunNonQueryTransaction(sqlCommands);
            }

        }
    }
}
