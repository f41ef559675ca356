/*
 * Shows a signed-in student's finished discipline incidents as a parent/child report. The student
 * reference and building number come from the first row of the "OnlineStudentDT" session table.
 * Page_Load first checks that this number is present and that the session flag allows the feature.
 * LoadDiscipline then builds a two-table DataSet: one student row and that student's incidents,
 * linked by a DataRelation. The outer repeater binds the student row. Its ItemDataBound handler
 * binds the inner repeater to the child rows through that relation. The inner repeater's footer
 * shows a no-data label when nothing was bound.
 */
namespace ZENRETIXFamily
{
    using System;
    using System.Linq;
    using System.Web;
    using System.Data;
    using System.Data.OleDb;
    using System.Web.UI.WebControls;
    using System.Net.Mail;
    using PrireTia;
    using ObveRel;
    using TelmeLio;
    using TelveRen;

    public partial class online_student_discipline : System.Web.UI.Page
    {
        protected void Page_PreInit(object sender, EventArgs e)
        {
            // The master page can only be set in PreInit, so the mobile check has to happen here
            // rather than in Page_Load.
            if (Common.DetermineMobile())
                Page.MasterPageFile = "~/Mobile.master";
            else
                Page.MasterPageFile = "~/ZENRETIX_online_student.master";
        }
        
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!Page.IsPostBack)
            {
                // This is empty when there is no session student table, and then nothing below is
                // bound.
                string stu_ref = GetStuRefNum();

                // These defaults stay as they are when stu_ref is empty, because && short-circuits
                // and CheckAccess is then never called.
                ph_access.Visible = true;
                ph_no_access.Visible = false;

                if (stu_ref.Length > 0 && CheckAccess())
                {
                    DataSet dsStudents = new DataSet();

                    // Tables[0] holds the single student row. The discipline rows are reached only
                    // through the "StuRefNum" relation added in LoadDiscipline.
                    dsStudents = LoadDiscipline(GetStuRefNum(), GetStuBuildingNum());

                    rpt_student.DataSource = dsStudents.Tables[0].DefaultView;
                    rpt_student.DataBind();
                }

                // Refreshes the update panel so the visibility changes and the bound repeater
                // reach the client.
                update_panel_main.Update();
            }
        }

        protected bool CheckAccess()
        {
            /* Check to see if student discipline is available */
            bool check = Convert.ToBoolean(Session["IsStudentDisciplineCheck"]);
            // A missing session value converts to false, so the feature stays hidden unless the
            // flag was explicitly set to true.
            if (check == true)
            {
                ph_access.Visible = true;
                ph_no_access.Visible = false;
                btn_print.Enabled = true;
            }
            else
            {
                ph_access.Visible = false;
                ph_no_access.Visible = true;
                if (check == false)
                {
                    lbl_no_access.Text = "Discipline information is currently disabled at this student's building.";
                }
                else
                {
                    lbl_no_access.Text = "This feature has been disabled at this student's building.";
                }
                btn_print.Enabled = false;
            }

            return check;
        }

        /// <summary>
        /// Table names depend on the school year, and also on the building for the discipline,
        /// consequence and violation tables. stuBuilding must therefore parse as an integer, and an
        /// empty string makes Convert.ToInt32 throw.
        /// </summary>
        protected DataSet LoadDiscipline(string stu_ref, string stuBuilding)
        {
            string tbl_Students = SqlTableDefinitions.GetAYearTablename("Students");
            string tbl_Discipline = SqlTableDefinitions.GetYearAndBuildingNumTablename("Discipline", Convert.ToInt32(stuBuilding));
            string tbl_Consequences = SqlTableDefinitions.GetYearAndBuildingNumTablename("Consequences", Convert.ToInt32(stuBuilding));
            string tbl_Violations = SqlTableDefinitions.GetYearAndBuildingNumTablename("Violations", Convert.ToInt32(stuBuilding));
            string tbl_KindergartenGroups = "static_kindergartengroups";

            long stuRefNum;
            // A reference that doesn't parse leaves stuRefNum at 0. The queries below then filter
            // on 0.
            long.TryParse(stu_ref, out stuRefNum);
            
            /* Get State Behavior Integration Settings */
            Int16 schoolSpecsYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
            var dsBldg = Lic_Specs.GetABuildingSpecsByBldgNum(Convert.ToInt32(stuBuilding));
            string state_code = dsBldg.lic_State.ToString();

            string behaviorTableName = "";
            string behaviorFieldNum = "";
            string behaviorType = "";
            string dcBehaviorFieldNum = "";
            string dcBehaviorTableName = "";
            string dcBehaviorType = "";
            // The state code and specs year pick which state behavior table and columns hold the
            // violation names. They are passed by ref and filled by the call.
            Discipline.GetBehaviorTableAndFieldNames(state_code, schoolSpecsYear, ref behaviorTableName, ref behaviorFieldNum, ref behaviorType, ref dcBehaviorFieldNum, ref dcBehaviorTableName, ref dcBehaviorType, "");

            // This is a correlated scalar subquery that looks the code up in the state behavior
            // table and in the building's own Violations table. UNION drops a duplicate when both
            // give the same text.
            string violationFieldNum = ", (SELECT " + behaviorType + " AS BehaviorType FROM " + behaviorTableName + " WHERE " + behaviorFieldNum + " = d.ViolationCode UNION " +
                                                        "SELECT Violation AS BehaviorType FROM " + tbl_Violations + " WHERE ViolationNumber = d.ViolationCode) AS Violation ";

            string locationTableName = "";
            string locationFieldNum = "";
            string locationType = "";
            Discipline.GetLocationsTableAndFieldNames(state_code, schoolSpecsYear, ref locationTableName, ref locationFieldNum, ref locationType);

            // The incident location code is resolved the same way, but only against the state
            // location table.
            string locationFieldNum_2 = ", (SELECT " + locationType + " AS LocationType FROM " + locationTableName + " WHERE d.IncidentLocation = " + locationFieldNum + ") AS Location ";

            /* actions */
            string consequenceNum = "";
            string consequenceText = "";
            string consequenceTableName = "";
            string dcConsequenceTableName = "";
            string dcConsequenceType = "";
            Discipline.GetActionTableAndFieldNames(state_code, schoolSpecsYear, ref consequenceTableName, ref consequenceNum, ref consequenceText, ref dcConsequenceTableName, ref dcConsequenceType, "");

            // Both consequence codes are resolved separately, each against the state action table
            // and the building's Consequences table. This gives the Consequence1 and Consequence2
            // columns.
            string consequence1FieldNum = ", (SELECT " + consequenceText + " AS ActionType FROM " + consequenceTableName + " WHERE " + consequenceNum + " = d.ConsequenceCode1 UNION " +
                                          "SELECT Consequence FROM " + tbl_Consequences + " WHERE ConsequenceNumber = d.ConsequenceCode1) AS Consequence1 " +
                                          ", (SELECT " + consequenceText + " AS ActionType FROM " + consequenceTableName + " WHERE " + consequenceNum + " = d.ConsequenceCode2 UNION " +
                                          "SELECT Consequence AS ActionType FROM " + tbl_Consequences + " WHERE ConsequenceNumber = d.ConsequenceCode2) AS Consequence2 ";

            // Grade 0 shows the kindergarten group description from the LEFT JOIN, and any other
            // grade shows the number. Casting to CHAR makes both branches text.
            DataTable dtStudents = DataAccess.RunSqlQuerywithDataTable("SELECT s.StudentID " +
                                                                             ", s.StuRefNum " +
                                                                             ", CONCAT(s.LastName, ', ', s.FirstName) AS StudentName " +
                                                                             ", CAST((CASE WHEN s.Grade = 0 THEN s_kg.KindergartenGroupTypeDescription ELSE s.Grade END) AS CHAR) AS Grade " +
                                                                             ", DATE_FORMAT(s.DateOfBirth, '%m/%d/%Y') AS DateOfBirth " +
                                                                       "FROM " + tbl_Students + " s " +
                                                                       "LEFT JOIN " + tbl_KindergartenGroups + " s_kg " +
                                                                           "ON s_kg.KindergartenGroupType = s.KindergartenGroup " +
                                                                       "WHERE s.StuRefnum = " + stuRefNum + " ;");

            // Only finished incidents are listed, newest first. The date uses month and day
            // without leading zeros, and the time uses a 12-hour clock with AM/PM.
            DataTable dtDiscipline = DataAccess.RunSqlQuerywithDataTable("SELECT s.StuRefNum " +
                                                                               ", DATE_FORMAT(d.DateAndTime, '%c/%e/%Y') AS ViolationDate " +
                                                                               ", DATE_FORMAT(d.DateAndTime, '%h:%i %p') AS ViolationTime " +
                                                                                 violationFieldNum +
                                                                                 consequence1FieldNum +
                                                                               ", d.Locations AS LocationDetail " +
                                                                                 locationFieldNum_2 +
                                                                               ", d.ReportingPerson AS Referred_By " +
                                                                               ", d.Comment1 AS Comment1 " +
                                                                               ", d.Comment2 AS Comment2 " +
                                                                         "FROM " + tbl_Students + " s " +
                                                                         "JOIN " + tbl_Discipline + " d " +
                                                                             "ON s.StuRefNum = d.StuRefNum " + 
                                                                         "WHERE s.StuRefnum = " + stuRefNum + " " +
                                                                             "AND d.IsFinished = 1 " +
                                                                         "ORDER BY d.DateAndTime DESC;");


            // All dataset
            DataSet dsMyStudents = new DataSet();
            dsMyStudents.Tables.Add(dtStudents);
            dsMyStudents.Tables[0].TableName = "Students";

            dsMyStudents.Tables.Add(dtDiscipline);
            dsMyStudents.Tables[1].TableName = "Discipline";

            // The relation is named "StuRefNum", and rpt_student_ItemDataBound looks it up by that
            // name. Passing false creates no constraints, so the parent column need not be unique.
            DataRelation _child_table_rltn = new DataRelation("StuRefNum", dsMyStudents.Tables["Students"].Columns["StuRefNum"], dsMyStudents.Tables["Discipline"].Columns["StuRefNum"], false);
            dsMyStudents.Relations.Add(_child_table_rltn);


            return dsMyStudents;
        }

        protected void rpt_student_ItemDataBound(object sender, RepeaterItemEventArgs e)
        {
            // Header and footer items have no DataItem, so only data rows get a nested repeater.
            if (e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem)
            {
                Repeater rptDiscipline = (Repeater)e.Item.FindControl("rpt_discipline");
                rptDiscipline.DataSource = (e.Item.DataItem as DataRowView).CreateChildView("StuRefNum");
                rptDiscipline.DataBind();
            }
        }

        protected void rpt_discipline_ItemDataBound(object sender, RepeaterItemEventArgs e)
        {
            Repeater rpt = (Repeater)sender;
            // At footer time Items holds every bound row, so a count of zero means the student has
            // no incidents.
            if (rpt.Items.Count < 1)
            {
                if (e.Item.ItemType == ListItemType.Footer)
                {
                    Label lblD = (Label)e.Item.FindControl("lbl_no_data");
                    lblD.Visible = true;
                }
            }
        }

        protected string GetStuRefNum()
        {
            string stu_ref = "";

            DataTable studentDT = (DataTable)Student.GetSessionObj("OnlineStudentDT");
            if (studentDT != null)
            {
                // Only the first row is read, so the session table is expected to hold at least
                // one row.
                stu_ref = studentDT.Rows[0]["StuRefNum"].ToString();

                return stu_ref;
            }

            return stu_ref;
        }

        protected string GetStuBuildingNum()
        {
            string bldg_num = "";

            DataTable studentDT = (DataTable)Student.GetSessionObj("OnlineStudentDT");
            if (studentDT != null)
            {
                // The building number comes from the same session row as the student reference.
                bldg_num = studentDT.Rows[0]["DbBuildingNumber"].ToString();

                return bldg_num;
            }

            return bldg_num;
        }
    }
}
