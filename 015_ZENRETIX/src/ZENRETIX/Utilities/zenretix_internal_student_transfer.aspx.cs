/*
 * Moves one student's records between databases as an encrypted zip. The export half queries
 * demographics with contacts folded into one row, transcripts, immunizations, transcript
 * activities, health history and, optionally, discipline; it encrypts each comma-separated table
 * into a fixed entry name and streams the archive. The import half reads those same entries back
 * into DataTables and keeps them, with a step counter, in ViewState, so UpdateStudentInformation
 * can run the import step by step across postbacks. Demographics runs first because it creates the
 * student and contact rows that later steps attach to, and every imported row is rewritten to the
 * target StuRefNum, which is either newly generated or an existing student chosen on the page.
 * Each insert that succeeds is also logged in dt_finished_product, which the final step shows as a
 * summary.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using MySql.Data.MySqlClient;
using System.IO;
using System.Data;
using TelmeLio;
using GalmeNia;
using NorleTro;
using System.Data.Common;
using System.Globalization;
using Telerik.Web.UI;

namespace ZENRETIX.Utilities
{
    public partial class zenretix_internal_student_transfer : System.Web.UI.Page
    {
        /// <summary>
        /// Prefix for every message this page writes through sWriteToErrorLogFile; the import steps
        /// append the step name and the exception text to it.
        /// </summary>
        private string page_name = "Internal ZENRETIX Student Transfer -";
        /// <summary>
        /// Subfolder under App_Data/Exports/&lt;database name&gt; where the export archive is saved
        /// before it is streamed; GetExportPathAndFilename makes sure the folder exists first.
        /// </summary>
        private const string exportSubfolderName =  "norleTroTransfer";
        private static object s_logfile_lock = new object();

        /// <summary>
        /// Demographics table parsed from the uploaded archive. It is kept in ViewState so it
        /// survives the postbacks between import steps. Row 0 carries the IsNewStudent flag that
        /// UpdateStudentInformation reads on every step, and CheckIfStudentExists and
        /// CheckIfContactExists read names from that same row.
        /// </summary>
        public DataTable dt_demographics
        {
            get
            {
                DataTable dt = (DataTable)ViewState["dt_demographics"];
                if (dt != null)
                {
                    return dt;
                }
                return null;
            }
            set
            {
                ViewState["dt_demographics"] = value;
            }
        }
        /// <summary>
        /// Transcript rows from the archive, already rewritten to the target StuRefNum; when this
        /// table has no rows, the transcript step skips itself.
        /// </summary>
        public DataTable dt_transcripts
        {
            get
            {
                DataTable dt = (DataTable)ViewState["dt_transcripts"];
                if (dt != null)
                {
                    return dt;
                }
                return null;
            }
            set
            {
                ViewState["dt_transcripts"] = value;
            }
        }
        /// <summary>
        /// Immunization rows from the archive; the immunization step reads them and skips when the
        /// table has no rows.
        /// </summary>
        public DataTable dt_immunizations
        {
            get
            {
                DataTable dt = (DataTable)ViewState["dt_immunizations"];
                if (dt != null)
                {
                    return dt;
                }
                return null;
            }
            set
            {
                ViewState["dt_immunizations"] = value;
            }
        }
        /// <summary>
        /// Activity definitions offered in every row's dropdown on the activities step.
        /// GetSchoolActivities builds them with a No Selection row first, and
        /// ddl_activities_SelectedIndexChanged looks chosen names up here to find the ID and
        /// building.
        /// </summary>
        public DataTable dt_school_Activities
        {
            get
            {
                DataTable dt = (DataTable)ViewState["dt_school_Activities"];
                if (dt != null)
                {
                    return dt;
                }
                return null;
            }
            set
            {
                ViewState["dt_school_Activities"] = value;
            }
        }
        /// <summary>
        /// Student activities from the archive plus School_Activity, School_Activity_Building and
        /// School_Activity_Name. These three columns stay empty until the user picks a match in a
        /// row's dropdown, and btn_import_activities_Click inserts only rows that got a building.
        /// </summary>
        public DataTable dt_student_Activities
        {
            get
            {
                DataTable dt = (DataTable)ViewState["dt_student_Activities"];
                if (dt != null)
                {
                    return dt;
                }
                return null;
            }
            set
            {
                ViewState["dt_student_Activities"] = value;
            }
        }
        /// <summary>
        /// Health history rows from the archive with an added Is_Import column; checking a row's
        /// box writes true into it, and btn_import_health_Click inserts rows whose value is empty
        /// or true.
        /// </summary>
        public DataTable dt_Health_History
        {
            get
            {
                DataTable dt = (DataTable)ViewState["dt_Health_History"];
                if (dt != null)
                {
                    return dt;
                }
                return null;
            }
            set
            {
                ViewState["dt_Health_History"] = value;
            }
        }
        /// <summary>
        /// Discipline rows from the archive; the table is empty when the export left discipline
        /// out, since a missing zip entry yields an empty table.
        /// </summary>
        public DataTable dt_discipline
        {
            get
            {
                DataTable dt = (DataTable)ViewState["dt_discipline"];
                if (dt != null)
                {
                    return dt;
                }
                return null;
            }
            set
            {
                ViewState["dt_discipline"] = value;
            }
        }
        /// <summary>
        /// Summary of what the import inserted, as ItemName and ItemInserted pairs; it is recreated
        /// at the start of each upload and bound to gv_finished at the end.
        /// </summary>
        public DataTable dt_finished_product
        {
            get
            {
                DataTable dt = (DataTable)ViewState["dt_finished_product"];
                if (dt != null)
                {
                    return dt;
                }
                return null;
            }
            set
            {
                ViewState["dt_finished_product"] = value;
            }
        }
        /// <summary>
        /// StuRefNum that every imported row is written under; returns an empty string when nothing
        /// is stored. DeleteStudentInfoFromAllTables reads it to remove a partly created new
        /// student.
        /// </summary>
        public string pStuRefNum
        {
            get
            {
                string theStuRefNum = (string)ViewState["StuRefNum"];
                if (theStuRefNum != null)
                {
                    return theStuRefNum;
                }
                return string.Empty;
            }
            set
            {
                ViewState["StuRefNum"] = value;
            }
        }
        /// <summary>
        /// Step marker for the import: 0 demographics, 1 transcripts, 2 immunizations, 3
        /// discipline, 4 activities, 5 health history, 98 reload, 99 duplicate-student reset, and
        /// any other value shows the finished summary. It reads 0 when nothing is stored.
        /// </summary>
        public int pCurProgress
        {
            get
            {
                if(ViewState["pCurProgress"] == null)
                {
                    return 0;
                }
                else
                {
                    return (int)ViewState["pCurProgress"];
                }
            }
            set
            {
                ViewState["pCurProgress"] = value;
            }
        }
        /// <summary>
        /// Student name returned by the demographics step; later steps put it into their status
        /// messages and the finished text.
        /// </summary>
        public string pStudentName
        {
            get
            {
                string studentName = (string)ViewState["pStudentName"];
                if (studentName != null)
                {
                    return studentName;
                }
                return string.Empty;
            }
            set
            {
                ViewState["pStudentName"] = value;
            }
        }
        /// <summary>
        /// Set from the IEPNotification value while the demographics columns are walked. The getter
        /// unboxes the ViewState entry with no default, so the value has to be set before the
        /// finished step reads it.
        /// </summary>
        public bool IEPStatus
        {
            get
            {
                return (bool)ViewState["IEPStatus"];
            }
            set
            {
                ViewState["IEPStatus"] = value;
            }
        }
        /// <summary>
        /// Set from the ELL_LEP_Status column during demographics; like IEPStatus it has no default
        /// and must be set before it is read.
        /// </summary>
        public bool ELLStatus
        {
            get
            {
                return (bool)ViewState["ELLStatus"];
            }
            set
            {
                ViewState["ELLStatus"] = value;
            }
        }
        /// <summary>
        /// Language added to the finished message when ELLStatus is true; reads as an empty string
        /// when nothing was stored.
        /// </summary>
        public string ELLLanguage
        {
            get
            {
                string ellLanguage = (string)ViewState["ELLLanguage"];
                if (ellLanguage != null)
                {
                    return ellLanguage;
                }
                return string.Empty;
            }
            set
            {
                ViewState["ELLLanguage"] = value;
            }
        }
        /// <summary>
        /// Visibility is decided only on the first load; on postbacks the handlers below switch
        /// panels themselves, and this method only keeps the multipart encoding that fu_import
        /// needs.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            //need page encryption type to upload file.
            Page.Form.Enctype = "multipart/form-data";
            if (!IsPostBack)
            {
                //check to see if button should appear or not.
                if (Lic_Specs.LoggedIntoDistrict())
                {
                    ph_district.Visible = true;
                    ph_non_district.Visible = false;
                }
                else
                {
                    ph_district.Visible = false;
                    ph_non_district.Visible = true;
                }

                // The finished import step stores this session value before btn_finished_Click
                // reloads the page, so the reload opens on the import side.
                if(Session["Student_Imported"] != null)
                {
                    // Index 1 of rbl_import_export is the import choice, matching
                    // rbl_import_export_SelectedIndexChanged.
                    rbl_import_export.SelectedIndex = 1;
                    pnl_student_export.Visible = false;
                    pnl_student_import.Visible = true;
                }
            }
        }

        #region Export
        /// <summary>
        /// Fills the export search box on demand. The typed text is cleaned with StringCleaner and
        /// passed as the filter together with a LIMIT 150 clause, and each item shows FullName with
        /// StuRefNum as its value. Inactive students are left out here, unlike in
        /// wc_existing_ItemsRequested.
        /// </summary>
        protected void wc_student_ItemsRequested(object sender, RadComboBoxItemsRequestedEventArgs e)
        {
            string limit = "LIMIT " + 150.ToString();
            string expression = Common_thread_safe.StringCleaner(e.Text);

            DataTable dt = LoadStudents(limit, expression, false);
            wc_students.DataTextField = "FullName";
            wc_students.DataValueField = "StuRefNum";
            wc_students.DataSource = dt;
            wc_students.DataBind();
        }
        /// <summary>
        /// Wraps Student.LoadStudentNamesDistrict with building-level loading and student
        /// restrictions both on; only the limit, the filter text and the inactive flag vary between
        /// the two search boxes.
        /// </summary>
        protected DataTable LoadStudents(string limit, string expression, bool InactiveStudents)
        {
            bool LoadBuildingLevelOnly = true;
            bool ApplyStudentRestrictions = true;
            DataTable dt = Student.LoadStudentNamesDistrict(LoadBuildingLevelOnly, limit, expression, ApplyStudentRestrictions, InactiveStudents);

            return dt;
        }
        /// <summary>
        /// After one pick the search box is disabled, so the list holds at most one student through
        /// these handlers; GetExportPathAndFilename and btn_execute_transfer_Click read only
        /// Items[0].
        /// </summary>
        protected void wc_students_SelectedIndexChanged(object o, RadComboBoxSelectedIndexChangedEventArgs e)
        {
            //add only if the selected value is not blank.
            //For some reason the control adds a blank value if the user does not enter something in the textbox.
            string theValue = wc_students.SelectedValue;
            if (theValue != "")
            {
                ListItem item = new ListItem();
                item.Value = theValue;
                item.Text = wc_students.Text;
                lbox_student_sub.Items.Add(item);
                lbox_student_sub.DataBind();
            }

            // Clearing and disabling the box after the pick keeps the list at one student; only
            // removing that student enables the box again.
            wc_students.Text = "";
            wc_students.Focus();
            wc_students.Enabled = false;
        }
        /// <summary>
        /// Any click on the listed student removes it: the new ListItem has the same value and text
        /// as the selected one, which is how ListItemCollection.Remove finds the match, and the
        /// search box is enabled again.
        /// </summary>
        protected void lbox_student_sub_SelectedIndexChanged(object sender, EventArgs e)
        {
            ListItem item = new ListItem();
            item.Value = lbox_student_sub.SelectedItem.Value;
            item.Text = lbox_student_sub.SelectedItem.Text;
            lbox_student_sub.Items.Remove(item);

            wc_students.Enabled = true;
        }
        /// <summary>
        /// Shows the export or the import panel to match the chosen index and clears the other
        /// item's selection, so exactly one of the two panels is visible.
        /// </summary>
        protected void rbl_import_export_SelectedIndexChanged(object sender, EventArgs e)
        {
            RadioButtonList rbl = (RadioButtonList)sender;
            if(rbl.SelectedIndex == 0)
            {
                rbl.Items[1].Selected = false;
                pnl_student_export.Visible = true;
                pnl_student_import.Visible = false;
            }
            else
            {
                rbl.Items[0].Selected = false;
                pnl_student_export.Visible = false;
                pnl_student_import.Visible = true;
            }


        }
        /// <summary>
        /// Index 0 means import as a new student, so the existing-student finder is hidden; index 1
        /// shows it, and btn_execute_import_Click then takes the target from
        /// lbox_existing_student.Items[0].
        /// </summary>
        protected void rbl_student_exists_SelectedIndexChanged(object sender, EventArgs e)
        {
            RadioButtonList rbl = (RadioButtonList)sender;
            if (rbl.SelectedIndex == 0)
            {
                rbl.Items[1].Selected = false;
                ph_existing_student.Visible = false;
            }
            else
            {
                rbl.Items[0].Selected = false;
                ph_existing_student.Visible = true;
            }
        }
        /// <summary>
        /// Same one-pick pattern as the export search: the chosen existing student goes into
        /// lbox_existing_student and the search box stays disabled until that entry is removed.
        /// </summary>
        protected void wc_existing_SelectedIndexChanged(object o, RadComboBoxSelectedIndexChangedEventArgs e)
        {
            string theValue = wc_existing.SelectedValue;
            if (theValue != "")
            {
                ListItem item = new ListItem();
                item.Value = theValue;
                item.Text = wc_existing.Text;
                lbox_existing_student.Items.Add(item);
                lbox_existing_student.DataBind();
            }

            wc_existing.Text = "";
            wc_existing.Focus();
            wc_existing.Enabled = false;
        }
        /// <summary>
        /// Fills the existing-student search on demand like the export search, but passes true so
        /// inactive students can also be chosen as the import target.
        /// </summary>
        protected void wc_existing_ItemsRequested(object sender, RadComboBoxItemsRequestedEventArgs e)
        {
            string limit = "LIMIT " + 150.ToString();
            string expression = Common_thread_safe.StringCleaner(e.Text);

            DataTable dt = LoadStudents(limit, expression, true);
            wc_existing.DataTextField = "FullName";
            wc_existing.DataValueField = "StuRefNum";
            wc_existing.DataSource = dt;
            wc_existing.DataBind();
        }
        /// <summary>
        /// Removes the chosen existing student and enables the search box again, mirroring
        /// lbox_student_sub_SelectedIndexChanged.
        /// </summary>
        protected void lbox_existing_student_SelectedIndexChanged(object sender, EventArgs e)
        {
            ListItem item = new ListItem();
            item.Value = lbox_existing_student.SelectedItem.Value;
            item.Text = lbox_existing_student.SelectedItem.Text;
            lbox_existing_student.Items.Remove(item);

            wc_existing.Enabled = true;
        }
        /// <summary>
        /// Builds the archive path from the single student listed for export. Spaces and commas are
        /// stripped from the shown name, so a name shown as Last, First becomes LastFirst between
        /// the fixed prefix and Transfer-&lt;yearXXYY&gt;.zip. Two exports of the same student in
        /// the same year therefore produce the same path.
        /// </summary>
        public string GetExportPathAndFilename(string yearXXYY, MySqlConnection myConnection)
        {
            string studentName = lbox_student_sub.Items[0].Text;
            studentName = studentName.Replace(" ", "");
            studentName = studentName.Replace(",", "");
            string filename = "zenretix"  + studentName +  "Transfer-" + string.Format("{0}.zip", yearXXYY);
            // The export folder for this database is created when missing before the path into it
            // is returned.
            ExportUtilities_thread_safe.MakeSureExportDirectoryExists(exportSubfolderName, myConnection);
            // The path is mapped from the application root, with the connection's database name as
            // the folder that separates one database's exports from another's.
            return HttpContext.Current.Server.MapPath("~/App_Data/Exports/" + myConnection.Database + "/" + exportSubfolderName + "/" +  filename);
        }
        /// <summary>
        /// Builds the student's transcript activities with a readable CommendationName column.
        /// Activities come from the building 0 tables and from each building's tables, combined
        /// with UNION. Each activity row then gets its own commendation query across the same
        /// tables, and the pipe-separated codes stored on the row are turned into names through
        /// that result.
        /// </summary>
        protected DataTable GenerateActivityDT(string stuRefNum)
        {
            //get a list of all buildings at this school
            string setBuildingNumQuery = SqlTableDefinitions.GetAYearTablename("static_buildings");
           	// Buildings without a DbBuildingNumber fall back to BuildingNumber, so each building
           	// still yields one number for the per-building table names.
           	setBuildingNumQuery = string.Format("SELECT IFNULL(DbBuildingNumber, BuildingNumber) AS DbBuildingNumber FROM {0};", setBuildingNumQuery);

            DataTable dt_building = TelmeLio.DataAccess.RunSqlQuerywithDataTable(setBuildingNumQuery);

            string activityAndHistoryUnions = "";
            // Each building adds one UNION SELECT with the same four columns as the building 0
            // query below, so the string can be appended straight after that query.
            for (int i = 0; i < dt_building.Rows.Count; i++)
            {
                int currentBuildingNumber = Convert.ToInt16(dt_building.Rows[i]["DbBuildingNumber"]);
                string Activities_StudentTable = SqlTableDefinitions_Thread_Safe.GetABuildingNumTablename("Activities_Student", currentBuildingNumber);
                string Activities_DefsMain = SqlTableDefinitions_Thread_Safe.GetABuildingNumTablename("Activities_DefsMain", currentBuildingNumber);
                activityAndHistoryUnions = activityAndHistoryUnions +
                    "UNION SELECT a.StuRefNum, b.ActivityName, a.CommendationCodeSequenceID, a.ActivityCodeSequenceID " +
                    "FROM " + Activities_StudentTable + " a " +
                    "JOIN " + Activities_DefsMain + " b " +
                    "ON a.ActivityCodeSequenceID = b.AutoSequenceID " +
                    "WHERE a.StuRefNum = " + stuRefNum + " " +
                    "AND b.IsOnTranscript = 1 ";
            }

            string Activities_StudentTable_Current = SqlTableDefinitions_Thread_Safe.GetABuildingNumTablename("Activities_Student", 0);
            string Activities_DefsMain_Current = SqlTableDefinitions_Thread_Safe.GetABuildingNumTablename("Activities_DefsMain", 0);
            string Activities_DefsRef_Current = SqlTableDefinitions_Thread_Safe.GetABuildingNumTablename("Activities_DefsRef", 0);
            string Activities_Commendations_Current = SqlTableDefinitions_Thread_Safe.GetABuildingNumTablename("Activities_Commendations", 0);

            // Plain UNION drops identical rows, so an activity found the same way in more than one
            // table appears once; the ORDER BY applies to the whole union.
            string selectStatement2 = "SELECT a.StuRefNum, b.ActivityName, a.CommendationCodeSequenceID, a.ActivityCodeSequenceID " +
                "FROM " + Activities_StudentTable_Current + " a " +
                "JOIN " + Activities_DefsMain_Current + " b " +
                "ON a.ActivityCodeSequenceID = b.AutoSequenceID " +
                "WHERE a.StuRefNum = " + stuRefNum + " " +
                "AND b.IsOnTranscript = 1 " +
                activityAndHistoryUnions +
                "ORDER BY ActivityName;";
            DataTable dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable(selectStatement2);

            // The commendation names are filled in below, one activity row at a time, by appending
            // to this column.
            DataColumn dc_comName = new DataColumn();
            dc_comName.DataType = System.Type.GetType("System.String");
            dc_comName.ColumnName = "CommendationName";
            dt.Columns.Add(dc_comName);

            // Each activity gets its own query because commendations are linked to an activity
            // through its ActivityCodeSequenceID, which differs from row to row.
            foreach (DataRow row in dt.Rows)
            {
                string activityAndCommendationUnions = "";
                for (int i = 0; i < dt_building.Rows.Count; i++)
                {
                    int currentBuildingNumber = Convert.ToInt16(dt_building.Rows[i]["DbBuildingNumber"]);
                    string buildingCommendationsTable = SqlTableDefinitions_Thread_Safe.GetABuildingNumTablename("Activities_Commendations", currentBuildingNumber);
                    string buildingDefsMainTable = SqlTableDefinitions_Thread_Safe.GetABuildingNumTablename("Activities_DefsMain", currentBuildingNumber);
                    string buildingDefsRefTable = SqlTableDefinitions_Thread_Safe.GetABuildingNumTablename("Activities_DefsRef", currentBuildingNumber);
                    activityAndCommendationUnions = activityAndCommendationUnions
                        + "UNION SELECT c.AutoSequenceID "
                        + ", c.CommendationCode "
                        + ", c.CommendationName "
                        + "FROM " + buildingCommendationsTable + " c "
                        + "JOIN " + buildingDefsRefTable + " ac "
                        + "ON c.AutoSequenceID = ac.CommendationCodeSequenceID "
                        + "JOIN " + buildingDefsMainTable + " a "
                        + "ON ac.ActivityCodeSequenceID = a.AutoSequenceID "
                        + "WHERE a.AutoSequenceID = " + row["ActivityCodeSequenceID"].ToString() + " ";
                }

                // Only the building 0 part filters on IsOnTranscript; the building parts that are
                // unioned in match on the activity ID alone.
                string selectStatement3 = "SELECT c.AutoSequenceID "
                    + ", c.CommendationCode "
                    + ", c.CommendationName "
                    + "FROM " + Activities_Commendations_Current + " c "
                    + "JOIN " + Activities_DefsRef_Current + " ac "
                    + "ON c.AutoSequenceID = ac.CommendationCodeSequenceID "
                    + "JOIN " + Activities_DefsMain_Current + " a "
                    + "ON ac.ActivityCodeSequenceID = a.AutoSequenceID "
                    + "WHERE a.AutoSequenceID = " + row["ActivityCodeSequenceID"].ToString() + " "
                    + "AND a.IsOnTranscript = 1 " 
                    + activityAndCommendationUnions
                    + "ORDER BY CommendationName;";

                // CommendationCodeSequenceID holds codes joined by '|'; each piece is matched
                // against CommendationCode in the query result.
                string[] row_commendationIDS = row["CommendationCodeSequenceID"].ToString().Split('|');
                DataTable dt_row_commendations = TelmeLio.DataAccess.RunSqlQuerywithDataTable(selectStatement3);

                // Worked example: a stored value 3|0|5 splits into 3, 0 and 5. The 0 becomes empty
                // and is skipped, code 3 adds its name followed by a comma and a space, and code
                // 5, being last, adds its name alone, giving Name3, Name5. A code with no matching
                // commendation row adds nothing.
                for (int j = 0; j <= row_commendationIDS.Length - 1; j++)
                {
                    // A code of 0 counts as no commendation: it is blanked before the length
                    // checks below.
                    if(row_commendationIDS[j].Equals("0"))
                    {
                        row_commendationIDS[j] = "";
                    }
                    // Every piece except the last gets a comma and a space after its name, so the
                    // names read as a list.
                    if (j < row_commendationIDS.Length - 1)
                    {
                        if (row_commendationIDS[j].Length > 0)
                        {
                            DataRow[] foundRows = dt_row_commendations.Select("CommendationCode ='" + row_commendationIDS[j] + "'");
                            if (foundRows.Length != 0)
                            {
                                row["CommendationName"] += foundRows[0]["CommendationName"].ToString() + ", ";
                            }
                        }
                    }
                    else
                    {
                        if (row_commendationIDS[j].Length > 0)
                        {
                            DataRow[] foundRows = dt_row_commendations.Select("CommendationCode ='" + row_commendationIDS[j] + "'");
                            if (foundRows.Length != 0)
                            {
                                row["CommendationName"] += foundRows[0]["CommendationName"].ToString();
                            }
                        }
                    }

                }
            }
            return dt;
        }
        /// <summary>
        /// Reads every immunization for the student from the single Immunizations table, sorted by
        /// type and then by date.
        /// </summary>
        protected DataTable GetImmunizationData(string stuRefNum)
        {
            string immunizationTableName = "Immunizations";

            // immDate is a display string whose form depends on DateType: 0 gives
            // month/day/two-digit year, 1 gives month/four-digit year, and any other value gives
            // the year alone. The raw Date is exported too, and the import reads both.
            string selectStatement = "SELECT StuRefNum " +
                    ", DateType " +
                    ", If(DateType=0,DATE_FORMAT(Date, '%m/%d/%y'),If(DateType=1,DATE_FORMAT(Date, '%m/%Y'),DATE_FORMAT(Date, '%Y'))) AS immDate " +
                    ", Date " +
                    ", Exemption " +
                    ", IsAdministeredAtSchool AS AtSchool " +
                    ", IsValid AS Valid " +
                    ", Dose " +
                    ", Source " +
                    ", Comment " +
                    ", Type AS ImmType " +
                    "FROM " + immunizationTableName + " WHERE StuRefNum = " + stuRefNum +
                    " ORDER BY Type, Date;";

            DataTable dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable(selectStatement);

            return dt;
        }
        /// <summary>
        /// Exports only finished discipline records from the current year and building table; dates
        /// become m/d/yyyy text, times become hours and minutes, and missing consequence codes
        /// become '0'.
        /// </summary>
        protected DataTable GetDisciplineInformation(string stuRefNum)
        {
            string disciplineTableName = SqlTableDefinitions.GetYearAndBuildingNumTablename("Discipline");
            string selectStatement = "SELECT StuRefNum "
                + ", Date_Format(DateAndTime, '%c/%e/%Y') AS dDate "
                + ", Date_Format(DateAndTime, '%H:%i') AS dTime "
                + ", Date_Format(RemovalDate, '%c/%e/%Y') AS RemovalDate "
                + ", Date_Format(Removal2Date, '%c/%e/%Y') AS Removal2Date "
                + ", LengthInDays, LengthInDaysRemoval2, ActualRemovalLength, ActualRemoval2Length "
                + ", WeaponType, SeriousBodilyInjury , ModifiedTerm, ModifiedTerm2, EarlyReinstatementCondition, EarlyReinstatementCondition2 "
                + ", ViolationCode , IFNULL(ConsequenceCode1,'0') AS ConsequenceCode1 , IFNULL(ConsequenceCode2,'0') AS ConsequenceCode2 "
                + ", UpdateDate "
                + "FROM " + disciplineTableName
                + " WHERE StuRefNum = " + stuRefNum
                + " AND IsFinished = 1;";
            DataTable dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable(selectStatement);
            return dt;
        }
        /// <summary>
        /// Exports the student's transcript with course, grade and term details joined in, using
        /// the current building's transcript tables and the shared term table.
        /// </summary>
        protected DataTable GetTranscripts(string stuRefNum)
        {
            string coursesTableName = SqlTableDefinitions.GetABuildingNumTablename("Transcript_Courses");
            string gradesTableName = SqlTableDefinitions.GetABuildingNumTablename("Transcript_Grades");
            string transcriptTableName = SqlTableDefinitions.GetABuildingNumTablename("Transcript_Students");
            string termsTableName = "Static_Terms";

            // Year-long term codes carrying an (S) or (T) mark are collapsed to YR. TermSortOrder
            // is a fixed lookup from TermNumber to a sort position, and unlisted numbers get 0.
            // From the threshold year in the CASE onward, the exported course number is the user
            // course ID. The final condition on tc.CourseName also drops rows with no matching
            // course, because a NULL name never compares true.
            string selectStatement = "SELECT a.AutoSequenceID "
                + ", a.sturefnum "
                + ", a.TermNumber "
                + ", a.GradeNumber "
                + ", a.Year "
                + ", a.GradeLevel "
                + ", (CASE WHEN d.TermCodeDescShort = 'YR(S)' THEN 'YR'" +
                    "          WHEN d.TermCodeDescShort = 'YR(T)' THEN 'YR'" +
                    "          ELSE d.TermCodeDescShort END) AS Term "
                + ", 0 AS SemTriNum "
                + ", (CASE WHEN a.TermNumber = 11 THEN 1" +
                    "          WHEN a.TermNumber = 4  THEN 2" +
                    "          WHEN a.TermNumber = 12 THEN 3" +
                    "          WHEN a.TermNumber = 8  THEN 4" +
                    "          WHEN a.TermNumber = 13 THEN 5" +
                    "          WHEN a.TermNumber = 5  THEN 6" +
                    "          WHEN a.TermNumber = 2  THEN 7" +
                    "          WHEN a.TermNumber = 14 THEN 8" +
                    "          WHEN a.TermNumber = 9  THEN 9" +
                    "          WHEN a.TermNumber = 6  THEN 10" +
                    "          WHEN a.TermNumber = 15 THEN 11" +
                    "          WHEN a.TermNumber = 16 THEN 12" +
                    "          WHEN a.TermNumber = 7  THEN 13" +
                    "          WHEN a.TermNumber = 10 THEN 14" +
                    "          WHEN a.TermNumber = 3  THEN 15" +
                    "          WHEN a.TermNumber = 1  THEN 16" +
                    "          WHEN a.TermNumber = 17 THEN 17" +
                    "          WHEN a.TermNumber = 35 THEN 35" +
                    "          ELSE 0 END) AS TermSortOrder "
                + ", (CASE WHEN tc.Year >= 2022 THEN tc.UserCourseID ELSE tc.CourseNum END) AS CourseNum "
                + ", tc.CourseName "
                + ", IFNULL(tc.IsCourseInGCR,0) AS IsCourseInGCR "
                + ", b.GradeName "
                + ", IFNULL(b.IsGradeInGCR,0) AS IsGradeInGCR "
                + ", FORMAT(tc.CourseWeight/tc.Divisor,3) AS CourseWeight "
                + ", FORMAT(IFNULL(a.CreditsAttemptedOverride,0)/tc.Divisor,3) AS CreditsAttemptedOverride "
                + ", FORMAT(IFNULL(a.CreditsEarnedOverride,0)/tc.Divisor,3) AS CreditsEarnedOverride "
                + ", a.Comment "
                + ", a.IsTransferGrade AS IsTransfer "
                + ", a.IsStudentInGPA AS IsGPA "
                + ", a.IsStudentInGCR AS IsCredit "
                + ", tc.RalvobexCourseCode "
                + "FROM " + transcriptTableName + " a "
                + "LEFT JOIN " + gradesTableName + " b "
                + "ON a.GradeNumber = b.GradeNumber "
                + "AND a.Year = b.Year "
                + "LEFT JOIN " + coursesTableName + " tc "
                + "ON a.CourseNum = tc.CourseNum "
                + "AND a.Year = tc.Year "
                + "LEFT JOIN " + termsTableName + " d "
                + "ON a.TermNumber = d.TermCode "
                + "WHERE a.StuRefNum = " + stuRefNum
                + " AND tc.CourseName != '';";

            DataTable dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable(selectStatement);
            return dt;
        }
        /// <summary>
        /// Looks up the student's special-education flag for the given state and returns it as
        /// text. NE, IA and the WI Students-table path map the value to '0' or '1', while MN and
        /// the WI SpecialEdHistory path pass the stored value through. States without a case, and
        /// students with no matching row, keep the default '0'.
        /// </summary>
        protected void GetStateSpecificIEP(string state, string stuRefNum, out string IEP_status)
        {
            string speciealEdHistoryTableName = "SpecialEdHistory";
            string Marss = SqlTableDefinitions.GetAYearTablename("Marss");
            string enrollmentTableName = SqlTableDefinitions.GetAYearTablename("EnrollmentHistoryV3");
            string ieplevels_ia = "static_ieplevels_ia";
            string studentsTableName = SqlTableDefinitions.GetAYearTablename("Students");
            string currSQLYear = HttpContext.Current.Session["currentSQLYear"].ToString();
            string district_integrations = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Integrations", currSQLYear);

            // Check if IEP status upload
            bool SpecialEdStatuses_List = true;
            // A Wisconsin district whose integration profile for VendorID 5 reads CHOICE takes the
            // flag from the Students table instead of SpecialEdHistory.
            if (state == "WI")
            {
                DataTable districtData_dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT Profile FROM " + district_integrations + " WHERE VendorID = " + 5.ToString() + ";");
                if (districtData_dt.Rows.Count > 0 && districtData_dt.Rows[0]["Profile"].ToString().ToUpper() == "CHOICE")
                {
                    SpecialEdStatuses_List = false;
                }
            }

            // Get IEP Status from state
            IEP_status = "0";
            string selectStatement = "";
            switch (state)
            {
                case "MN":
                    selectStatement = "SELECT SpecialEdEvalStatus AS Status FROM " + Marss + " WHERE StuRefNum = " + stuRefNum + ";";
                    break;
                case "WI":
                    if (SpecialEdStatuses_List)
                    {
                        selectStatement = "SELECT SpecialEdStatus AS Status FROM " + speciealEdHistoryTableName + " WHERE StuRefNum = " + stuRefNum + ";";
                    }
                    else
                    {
                        selectStatement = "SELECT (CASE WHEN IsSpecialEducation = 'False' THEN '0' ELSE '1' END) AS Status FROM " + studentsTableName + " WHERE StuRefNum = " + stuRefNum + ";";
                    }

                    break;
                case "NE":
                    selectStatement = "SELECT (CASE WHEN SpecialEdStatus = 'False' THEN '0' ELSE '1' END) AS Status FROM " + speciealEdHistoryTableName + " WHERE StuRefNum = " + stuRefNum + ";";
                    break;
                case "IA":
                    selectStatement = "SELECT (CASE WHEN siep.LevelDesc = 'Not applicable' THEN '0' ELSE '1' END) AS Status "
                     + "FROM " + enrollmentTableName + " eh "
                     + "JOIN " + ieplevels_ia + " siep ON siep.LevelCode = eh.IEPLevel "
                     + "WHERE StuRefNum = " + stuRefNum + ";";
                    break;
                default:
                    break;
            }
            // When several rows match, only the first row's status is used.
            if (!string.IsNullOrEmpty(selectStatement))
            {
                DataTable dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable(selectStatement);
                if (dt.Rows.Count != 0)
                {
                    IEP_status = dt.Rows[0]["Status"].ToString();
                }
            }
        }
        /// <summary>
        /// Returns the student's English learner status and a language name, both from the first
        /// matching row; the language is filled only when the status is '1'. IA, NE and WI map the
        /// status to '0' or '1', while MN passes LEPPart through. Other states return '0' and an
        /// empty language.
        /// </summary>
        protected void GetStateSpecific_ELL_LEP(string state, string stuRefNum, out string ELL_LEP_status, out string ELL_LEP_language)
        {
            string studentsTableName = SqlTableDefinitions.GetAYearTablename("Students");
            string nces = "static_languages_nces";
            string iso = "static_languages_iso";
            string ell = "static_EllStatus_ia";
            string mn = "static_languages_mn";
            // School year used to pick language and status rows whose start and end years enclose
            // it; a NULL bound counts as open.
            Int16 currentSchoolYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);

            ELL_LEP_status = "0";
            ELL_LEP_language = "";

            string selectStatement = "";
            switch (state)
            {
                case "MN":
                    selectStatement = "SELECT s.LEPPart AS Status, slang.LanguageNameMN AS Language FROM " + studentsTableName + " s "
                    + " LEFT JOIN " + mn + " slang "
                    + " ON slang.LanguageCodeMN=s.LanguageMn "
                    + " AND (slang.StartYearAsOfFall IS NULL OR slang.StartYearAsOfFall <= " + currentSchoolYear + ") "
                    + " AND (slang.EndYearAsOfFall IS NULL OR slang.EndYearAsOfFall >= " + currentSchoolYear + ") "
                    + " WHERE StuRefNum = " + stuRefNum + ";";
                    break;
                case "IA":
                    selectStatement = "SELECT (CASE WHEN esia.StatusDescription = '99 - Not applicable' THEN '0' ELSE '1' END) AS Status, iso.LanguageNameISO AS Language "
                        + " FROM " + studentsTableName + " s "
                        + " JOIN " + ell + " esia "
                        + " ON s.LEPPart = esia.StatusType "
                        + " AND (esia.StartYearAsOfFall IS NULL OR esia.StartYearAsOfFall <= " + currentSchoolYear + ") "
                        + " AND (esia.EndYearAsOfFall IS NULL OR esia.EndYearAsOfFall >= " + currentSchoolYear + ") "
                        + " JOIN " + iso + " iso ON iso.LanguageCodeISO=s.LanguageIso WHERE StuRefNum = " + stuRefNum + ";";
                    break;
                case "NE":
                    selectStatement = "SELECT (CASE WHEN s.EnglishLearnerStatus = '14' THEN '0' ELSE '1' END) AS Status, slang.LanguageNameNCES AS Language FROM " + studentsTableName + " s JOIN " + nces + " slang ON slang.LanguageCodeNCES = s.LanguageNces WHERE StuRefNum = " + stuRefNum + ";";
                    break;
                case "WI":
                    selectStatement = "SELECT (CASE WHEN s.LEPPart = '7' THEN '0' WHEN LEPPart = '0' THEN '0' ELSE '1' END) AS Status, slang.LanguageNameISO AS Language FROM " + studentsTableName + " s JOIN " + iso + " slang ON slang.LanguageCodeISO=s.LanguageIso WHERE StuRefNum = " + stuRefNum + ";";
                    break;
            }
            if (!string.IsNullOrEmpty(selectStatement))
            {
                DataTable dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable(selectStatement);
                if (dt.Rows.Count > 0)
                {
                    ELL_LEP_status = dt.Rows[0]["Status"].ToString();
                    // The language is kept only for status '1', so in MN a LEPPart other than '1'
                    // leaves it empty.
                    if (ELL_LEP_status == "1")
                    {
                        ELL_LEP_language = dt.Rows[0]["Language"].ToString();
                    }
                }
            }
        }
        /// <summary>
        /// Builds the one-row demographics table for export. It first looks up the state IEP and
        /// English learner flags. It then queries the student with one row per linked contact, each
        /// row carrying up to eight phones. Finally it folds the second and later contacts into
        /// numbered columns on row 0, so the import reads a single row.
        /// </summary>
        protected DataTable GetStudentDemographics(string stuRefNum)
        {
            // Define Tables
            string students = SqlTableDefinitions.GetAYearTablename("Students");
            string StuContactRefOther = "StuContactRefOther";
            string StuContactRef = "StuContactRef";
            string Contacts = "Contacts";
            string ContactsPhones = "ContactsPhones";
            string currentState = Lic_Specs.CurrentBuildingSpecs().lic_State;

            // Get IEP status from state
            string iep_stat = "0"; // 0=no, 1=yes
            // The state status is exported as a plain flag; on the importing side it only adds a
            // note to the finished summary.
            GetStateSpecificIEP(currentState, stuRefNum, out iep_stat);

            // Day 1 Only - Get needed data from state for ELL_LEP status and language
            string ellLepStat = "0"; // 0=No, 1=Yes
            string ellLang = "";
            GetStateSpecific_ELL_LEP(currentState, stuRefNum, out ellLepStat, out ellLang);

            // Get CPR Completion for Iowa only
            string CPRAppend = "";
            // Iowa adds the CPR completion column; the importer recognizes it, files it in
            // StuContactRefOther and lists it with a label.
            if (Lic_Specs.CurrentBuildingSpecs().lic_State == "IA")
            {
                CPRAppend = ", stu.CPRCourseCompletion ";
            }

            // Gather Student and Family Info
            string selectStatement;
            // StuContactRef has one row per linked contact, so this query returns one row per
            // contact, or one row with NULL contact fields when there are none. ContactsPhones is
            // joined eight times, by ID 1 to 8, which turns each contact's phones into fixed
            // column groups; a missing phone becomes empty strings with type 10.
            selectStatement = "SELECT s.StuRefNum "
                + ", s.FirstName "
                + ", s.LastName "
                + ", s.MiddleName "
                + ", IFNULL(s.LegalLastName,'') AS LegalLastName "
                + ", IFNULL(s.LegalFirstName,'') AS LegalFirstName "
                + ", IFNULL(s.LegalMiddleName,'') AS LegalMiddleName "
                + ", s.Grade "
                + ", s.GeneralStateID "
                + ", stu.MarssAlternateID "
                + ", s.Gender "
                + ", s.Race "
                + ", s.LanguageIso "
                + ", s.DateofBirth "
                + ", s.IsCareerAndCollegeReadiness "
                + ", s.Kindergartengroup "
                + ", stu.BirthCountry "
                + ", stu.BirthState "
                + ", IFNULL(stu.EmailAddress, '') AS EmailAddress "
                + ", IFNULL(stu.EmailAddress2, '') AS EmailAddress2 "
                + ", IFNULL(stu.CellPhoneNumber, '') AS CellPhoneNumber "
                + ", IFNULL(stu.LicensePlateNumber, '') AS LicensePlateNumber"
                + ", stu.EthnicityHispanic "
                + ", stu.EthnicityIndian "
                + ", stu.EthnicityAsian "
                + ", stu.EthnicityBlack "
                + ", stu.EthnicityPacificIslander "
                + ", stu.EthnicityWhite "
                + CPRAppend;  // CPR

            // Day 1
            selectStatement = selectStatement
                + ", '" + currentState + "' AS 'SentFromState' "
                + ", '" + iep_stat + "' AS 'IEPNotification' "
                + ", '" + ellLepStat + "' AS 'ELL_LEP_Status' ";

            // Contact Info
            selectStatement = selectStatement
                + ", 0 AS 'NumberOfContacts' "
                + ", stuCon.Description AS ContactDescription "
                + ", c.FirstName AS ContactFirstName "
                + ", c.LastName AS ContactLastName "
                + ", IFNULL(c.Email, '') AS ContactEmail1"
                + ", IFNULL(c.Email2, '') AS ContactEmail2 "
                + ", IFNULL(c.Email3, '') AS ContactEmail3 "
                + ", IFNULL(c.Email4, '') AS ContactEmail4 "
                + ", IFNULL(c.Email5, '') AS ContactEmail5 "
                + ", IFNULL(c.Email6, '') AS ContactEmail6 "
                + ", IFNULL(c.Email7, '') AS ContactEmail7 "
                + ", IFNULL(c.Email8, '') AS ContactEmail8 "
                + ", stuCon.RecordType AS ContactRecordType "
                + ", stuCon.IsIncludeInReports AS ContactIsIncludeInReports "
                + ", stuCon.IsIncludeInMailings AS ContactIsIncludeInMailings "
                + ", IFNULL(cp1.ID, '') AS ContactPhoneID1 "
                + ", IFNULL(cp1.Number, '') AS ContactPhone1 "
                + ", IFNULL(cp1.Description, '') AS ContactPhoneDescription1 "
                + ", IFNULL(cp1.Type,'10') AS ContactPhoneType1 "
                + ", IFNULL(cp2.ID, '') AS ContactPhoneID2 "
                + ", IFNULL(cp2.Number, '') AS ContactPhone2 "
                + ", IFNULL(cp2.Description, '') AS ContactPhoneDescription2 "
                + ", IFNULL(cp2.Type,'10') AS ContactPhoneType2 "
                + ", IFNULL(cp3.ID, '') AS ContactPhoneID3 "
                + ", IFNULL(cp3.Number, '') AS ContactPhone3 "
                + ", IFNULL(cp3.Description, '') AS ContactPhoneDescription3 "
                + ", IFNULL(cp3.Type,'10') AS ContactPhoneType3 "
                + ", IFNULL(cp4.ID, '') AS ContactPhoneID4 "
                + ", IFNULL(cp4.Number, '') AS ContactPhone4 "
                + ", IFNULL(cp4.Description, '') AS ContactPhoneDescription4 "
                + ", IFNULL(cp4.Type,'10') AS ContactPhoneType4 "
                + ", IFNULL(cp5.ID, '') AS ContactPhoneID5 "
                + ", IFNULL(cp5.Number, '') AS ContactPhone5 "
                + ", IFNULL(cp5.Description, '') AS ContactPhoneDescription5 "
                + ", IFNULL(cp5.Type,'10') AS ContactPhoneType5 "
                + ", IFNULL(cp6.ID, '') AS ContactPhoneID6 "
                + ", IFNULL(cp6.Number, '') AS ContactPhone6 "
                + ", IFNULL(cp6.Description, '') AS ContactPhoneDescription6 "
                + ", IFNULL(cp6.Type,'10') AS ContactPhoneType6 "
                + ", IFNULL(cp7.ID, '') AS ContactPhoneID7 "
                + ", IFNULL(cp7.Number, '') AS ContactPhone7 "
                + ", IFNULL(cp7.Description, '') AS ContactPhoneDescription7 "
                + ", IFNULL(cp7.Type,'10') AS ContactPhoneType7 "
                + ", IFNULL(cp8.ID, '') AS ContactPhoneID8 "
                + ", IFNULL(cp8.Number, '') AS ContactPhone8 "
                + ", IFNULL(cp8.Description, '') AS ContactPhoneDescription8 "
                + ", IFNULL(cp8.Type,'10') AS ContactPhoneType8 "
                ;

            // Add Contact Tables and join with Student table
            selectStatement = selectStatement
                + "FROM " + students + " s "
                + "LEFT JOIN " + StuContactRefOther + " stu "
                + "ON s.StuRefNum      = stu.StuRefNum "
                + "LEFT JOIN " + StuContactRef + " stuCon ON stuCon.StuRefNum = s.StuRefNum "
                + "LEFT JOIN " + Contacts + " c   ON   c.FamRefNum   = stuCon.FamRefNum "
                + "LEFT JOIN " + ContactsPhones + " cp1 ON cp1.FamRefNum = c.FamRefNum AND cp1.ID = 1 "
                + "LEFT JOIN " + ContactsPhones + " cp2 ON cp2.FamRefNum = c.FamRefNum AND cp2.ID = 2 "
                + "LEFT JOIN " + ContactsPhones + " cp3 ON cp3.FamRefNum = c.FamRefNum AND cp3.ID = 3 "
                + "LEFT JOIN " + ContactsPhones + " cp4 ON cp4.FamRefNum = c.FamRefNum AND cp4.ID = 4 "
                + "LEFT JOIN " + ContactsPhones + " cp5 ON cp5.FamRefNum = c.FamRefNum AND cp5.ID = 5 "
                + "LEFT JOIN " + ContactsPhones + " cp6 ON cp6.FamRefNum = c.FamRefNum AND cp6.ID = 6 "
                + "LEFT JOIN " + ContactsPhones + " cp7 ON cp7.FamRefNum = c.FamRefNum AND cp7.ID = 7 "
                + "LEFT JOIN " + ContactsPhones + " cp8 ON cp8.FamRefNum = c.FamRefNum AND cp8.ID = 8 "

                + "WHERE s.StuRefNum = " + stuRefNum + ";";

            //gather all data;
            DataTable dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable(selectStatement);

            //find instances where there is more than one contact.
            foreach (DataRow row in dt.Rows)
            {
                // Commas inside values are turned into spaces because the table is written as
                // comma-separated text and ExcelToDatatable splits every line on commas with no
                // quoting.
                foreach (DataColumn dc in dt.Columns)
                {
                    string temp = dc.ColumnName;
                    string temp2 = row[temp].ToString();
                    if (temp2.Contains(','))
                    {
                        temp2 = temp2.Replace(',', ' ');
                        row[temp] = temp2.Trim();
                    }
                }
            }

            // More than one row means more than one contact. NumberOfContacts on row 0 records the
            // row count, each later contact is copied into columns suffixed (1), (2) and so on,
            // and its own row is deleted.
            DataRow[] foundRows = dt.Select("StuRefNum = " + stuRefNum);
            if (foundRows.Length > 1)
            {
                dt.Rows[0]["NumberOfContacts"] = foundRows.Length;
                // rowIndex is the next suffix number; rowRemainToRemove stays 0, so every copied
                // contact lands on the first row.
                int rowIndex = 1;
                int rowRemainToRemove = 0;
                // Index 0 is the row that stays, so copying starts from the second contact.
                for (int index = 1; index < foundRows.Length; index++)
                {

                    string contactDescription = foundRows[index]["ContactDescription"].ToString();
                    string contactFirstName = foundRows[index]["ContactFirstName"].ToString();
                    string contactLastName = foundRows[index]["ContactLastName"].ToString();
                    string contactEmail1 = foundRows[index]["ContactEmail1"].ToString();
                    string contactEmail2 = foundRows[index]["ContactEmail2"].ToString();
                    string contactEmail3 = foundRows[index]["ContactEmail3"].ToString();
                    string contactEmail4 = foundRows[index]["ContactEmail4"].ToString();
                    string contactEmail5 = foundRows[index]["ContactEmail5"].ToString();
                    string contactEmail6 = foundRows[index]["ContactEmail6"].ToString();
                    string contactEmail7 = foundRows[index]["ContactEmail7"].ToString();
                    string contactEmail8 = foundRows[index]["ContactEmail8"].ToString();
                    string contactRecordType = foundRows[index]["ContactRecordType"].ToString();
                    string contactIsIncludeMailings = foundRows[index]["ContactIsIncludeInMailings"].ToString();
                    string contactIsIncludeReports = foundRows[index]["ContactIsIncludeInReports"].ToString();

                    string contactPhoneID1 = foundRows[index]["ContactPhoneID1"].ToString();
                    string contactPhone1 = foundRows[index]["ContactPhone1"].ToString();
                    string contactPhone1Desc = foundRows[index]["ContactPhoneDescription1"].ToString();
                    string contactPhone1Type = foundRows[index]["ContactPhoneType1"].ToString();

                    string contactPhoneID2 = foundRows[index]["ContactPhoneID2"].ToString();
                    string contactPhone2 = foundRows[index]["ContactPhone2"].ToString();
                    string contactPhone2Desc = foundRows[index]["ContactPhoneDescription2"].ToString();
                    string contactPhone2Type = foundRows[index]["ContactPhoneType2"].ToString();

                    string contactPhoneID3 = foundRows[index]["ContactPhoneID3"].ToString();
                    string contactPhone3 = foundRows[index]["ContactPhone3"].ToString();
                    string contactPhone3Desc = foundRows[index]["ContactPhoneDescription3"].ToString();
                    string contactPhone3Type = foundRows[index]["ContactPhoneType3"].ToString();

                    string contactPhoneID4 = foundRows[index]["ContactPhoneID4"].ToString();
                    string contactPhone4 = foundRows[index]["ContactPhone4"].ToString();
                    string contactPhone4Desc = foundRows[index]["ContactPhoneDescription4"].ToString();
                    string contactPhone4Type = foundRows[index]["ContactPhoneType4"].ToString();

                    string contactPhoneID5 = foundRows[index]["ContactPhoneID5"].ToString();
                    string contactPhone5 = foundRows[index]["ContactPhone5"].ToString();
                    string contactPhone5Desc = foundRows[index]["ContactPhoneDescription5"].ToString();
                    string contactPhone5Type = foundRows[index]["ContactPhoneType5"].ToString();

                    string contactPhoneID6 = foundRows[index]["ContactPhoneID6"].ToString();
                    string contactPhone6 = foundRows[index]["ContactPhone6"].ToString();
                    string contactPhone6Desc = foundRows[index]["ContactPhoneDescription6"].ToString();
                    string contactPhone6Type = foundRows[index]["ContactPhoneType6"].ToString();

                    string contactPhoneID7 = foundRows[index]["ContactPhoneID7"].ToString();
                    string contactPhone7 = foundRows[index]["ContactPhone7"].ToString();
                    string contactPhone7Desc = foundRows[index]["ContactPhoneDescription7"].ToString();
                    string contactPhone7Type = foundRows[index]["ContactPhoneType7"].ToString();

                    string contactPhoneID8 = foundRows[index]["ContactPhoneID8"].ToString();
                    string contactPhone8 = foundRows[index]["ContactPhone8"].ToString();
                    string contactPhone8Desc = foundRows[index]["ContactPhoneDescription8"].ToString();
                    string contactPhone8Type = foundRows[index]["ContactPhoneType8"].ToString();


                    bool unique = true;
                    // A contact whose first and last name appear on more than one current row is
                    // treated as a duplicate and dropped without copying. Select skips rows
                    // already deleted, so among repeats the last one is copied. With rows A, B, B,
                    // index 1 sees two B rows and is deleted, and index 2 then sees one B and
                    // becomes the (1) columns.
                    string select_rows_Filter = "ContactFirstName = '" + contactFirstName.Replace("'", "''") + "' AND ContactLastName = '" + contactLastName.Replace("'", "''") + "'";
                    if (dt.Select(select_rows_Filter).Length > 1)
                    {
                        unique = false;
                    }


                    if (unique)
                    {

                        // The numbered columns are created only for contacts that are copied, so
                        // the table gets one suffix set per extra contact kept; the importer reads
                        // the digit before the closing parenthesis as the contact number.
                        DataColumn c1 = new DataColumn();
                        c1.DataType = System.Type.GetType("System.String");
                        c1.ColumnName = "ContactDescription(" + rowIndex.ToString() + ")";
                        dt.Columns.Add(c1);

                        c1 = new DataColumn();
                        c1.DataType = System.Type.GetType("System.String");
                        c1.ColumnName = "ContactFirstName(" + rowIndex.ToString() + ")";
                        dt.Columns.Add(c1);

                        c1 = new DataColumn();
                        c1.DataType = System.Type.GetType("System.String");
                        c1.ColumnName = "ContactLastName(" + rowIndex.ToString() + ")";
                        dt.Columns.Add(c1);

                        c1 = new DataColumn();
                        c1.DataType = System.Type.GetType("System.String");
                        c1.ColumnName = "ContactAddress(" + rowIndex.ToString() + ")";
                        dt.Columns.Add(c1);

                        c1 = new DataColumn();
                        c1.DataType = System.Type.GetType("System.String");
                        c1.ColumnName = "ContactAddress2(" + rowIndex.ToString() + ")";
                        dt.Columns.Add(c1);

                        c1 = new DataColumn();
                        c1.DataType = System.Type.GetType("System.String");
                        c1.ColumnName = "ContactCity(" + rowIndex.ToString() + ")";
                        dt.Columns.Add(c1);

                        c1 = new DataColumn();
                        c1.DataType = System.Type.GetType("System.String");
                        c1.ColumnName = "ContactState(" + rowIndex.ToString() + ")";
                        dt.Columns.Add(c1);

                        c1 = new DataColumn();
                        c1.DataType = System.Type.GetType("System.String");
                        c1.ColumnName = "ContactZip(" + rowIndex.ToString() + ")";
                        dt.Columns.Add(c1);

                        c1 = new DataColumn();
                        c1.DataType = System.Type.GetType("System.String");
                        c1.ColumnName = "ContactEmail1(" + rowIndex.ToString() + ")";
                        dt.Columns.Add(c1);

                        c1 = new DataColumn();
                        c1.DataType = System.Type.GetType("System.String");
                        c1.ColumnName = "ContactEmail2(" + rowIndex.ToString() + ")";
                        dt.Columns.Add(c1);

                        c1 = new DataColumn();
                        c1.DataType = System.Type.GetType("System.String");
                        c1.ColumnName = "ContactEmail3(" + rowIndex.ToString() + ")";
                        dt.Columns.Add(c1);

                        c1 = new DataColumn();
                        c1.DataType = System.Type.GetType("System.String");
                        c1.ColumnName = "ContactEmail4(" + rowIndex.ToString() + ")";
                        dt.Columns.Add(c1);

                        c1 = new DataColumn();
                        c1.DataType = System.Type.GetType("System.String");
                        c1.ColumnName = "ContactEmail5(" + rowIndex.ToString() + ")";
                        dt.Columns.Add(c1);

                        c1 = new DataColumn();
                        c1.DataType = System.Type.GetType("System.String");
                        c1.ColumnName = "ContactEmail6(" + rowIndex.ToString() + ")";
                        dt.Columns.Add(c1);

                        c1 = new DataColumn();
                        c1.DataType = System.Type.GetType("System.String");
                        c1.ColumnName = "ContactEmail7(" + rowIndex.ToString() + ")";
                        dt.Columns.Add(c1);

                        c1 = new DataColumn();
                        c1.DataType = System.Type.GetType("System.String");
                        c1.ColumnName = "ContactEmail8(" + rowIndex.ToString() + ")";
                        dt.Columns.Add(c1);

                        c1 = new DataColumn();
                        c1.DataType = System.Type.GetType("System.String");
                        c1.ColumnName = "ContactRecordType(" + rowIndex.ToString() + ")";
                        dt.Columns.Add(c1);

                        c1 = new DataColumn();
                        c1.DataType = System.Type.GetType("System.String");
                        c1.ColumnName = "ContactIsIncludeInReports(" + rowIndex.ToString() + ")";
                        dt.Columns.Add(c1);

                        c1 = new DataColumn();
                        c1.DataType = System.Type.GetType("System.String");
                        c1.ColumnName = "ContactIsIncludeInMailings(" + rowIndex.ToString() + ")";
                        dt.Columns.Add(c1);

                        c1 = new DataColumn();
                        c1.DataType = System.Type.GetType("System.String");
                        c1.ColumnName = "ContactPhoneID1(" + rowIndex.ToString() + ")";
                        dt.Columns.Add(c1);

                        c1 = new DataColumn();
                        c1.DataType = System.Type.GetType("System.String");
                        c1.ColumnName = "ContactPhone1(" + rowIndex.ToString() + ")";
                        dt.Columns.Add(c1);

                        c1 = new DataColumn();
                        c1.DataType = System.Type.GetType("System.String");
                        c1.ColumnName = "ContactPhoneDescription1(" + rowIndex.ToString() + ")";
                        dt.Columns.Add(c1);

                        c1 = new DataColumn();
                        c1.DataType = System.Type.GetType("System.String");
                        c1.ColumnName = "ContactPhoneType1(" + rowIndex.ToString() + ")";
                        dt.Columns.Add(c1);

                        c1 = new DataColumn();
                        c1.DataType = System.Type.GetType("System.String");
                        c1.ColumnName = "ContactPhoneID2(" + rowIndex.ToString() + ")";
                        dt.Columns.Add(c1);

                        c1 = new DataColumn();
                        c1.DataType = System.Type.GetType("System.String");
                        c1.ColumnName = "ContactPhone2(" + rowIndex.ToString() + ")";
                        dt.Columns.Add(c1);

                        c1 = new DataColumn();
                        c1.DataType = System.Type.GetType("System.String");
                        c1.ColumnName = "ContactPhoneDescription2(" + rowIndex.ToString() + ")";
                        dt.Columns.Add(c1);

                        c1 = new DataColumn();
                        c1.DataType = System.Type.GetType("System.String");
                        c1.ColumnName = "ContactPhoneType2(" + rowIndex.ToString() + ")";
                        dt.Columns.Add(c1);

                        c1 = new DataColumn();
                        c1.DataType = System.Type.GetType("System.String");
                        c1.ColumnName = "ContactPhoneID3(" + rowIndex.ToString() + ")";
                        dt.Columns.Add(c1);

                        c1 = new DataColumn();
                        c1.DataType = System.Type.GetType("System.String");
                        c1.ColumnName = "ContactPhone3(" + rowIndex.ToString() + ")";
                        dt.Columns.Add(c1);

                        c1 = new DataColumn();
                        c1.DataType = System.Type.GetType("System.String");
                        c1.ColumnName = "ContactPhoneDescription3(" + rowIndex.ToString() + ")";
                        dt.Columns.Add(c1);

                        c1 = new DataColumn();
                        c1.DataType = System.Type.GetType("System.String");
                        c1.ColumnName = "ContactPhoneType3(" + rowIndex.ToString() + ")";
                        dt.Columns.Add(c1);


                        c1 = new DataColumn();
                        c1.DataType = System.Type.GetType("System.String");
                        c1.ColumnName = "ContactPhoneID4(" + rowIndex.ToString() + ")";
                        dt.Columns.Add(c1);

                        c1 = new DataColumn();
                        c1.DataType = System.Type.GetType("System.String");
                        c1.ColumnName = "ContactPhone4(" + rowIndex.ToString() + ")";
                        dt.Columns.Add(c1);

                        c1 = new DataColumn();
                        c1.DataType = System.Type.GetType("System.String");
                        c1.ColumnName = "ContactPhoneDescription4(" + rowIndex.ToString() + ")";
                        dt.Columns.Add(c1);

                        c1 = new DataColumn();
                        c1.DataType = System.Type.GetType("System.String");
                        c1.ColumnName = "ContactPhoneType4(" + rowIndex.ToString() + ")";
                        dt.Columns.Add(c1);


                        c1 = new DataColumn();
                        c1.DataType = System.Type.GetType("System.String");
                        c1.ColumnName = "ContactPhoneID5(" + rowIndex.ToString() + ")";
                        dt.Columns.Add(c1);

                        c1 = new DataColumn();
                        c1.DataType = System.Type.GetType("System.String");
                        c1.ColumnName = "ContactPhone5(" + rowIndex.ToString() + ")";
                        dt.Columns.Add(c1);

                        c1 = new DataColumn();
                        c1.DataType = System.Type.GetType("System.String");
                        c1.ColumnName = "ContactPhoneDescription5(" + rowIndex.ToString() + ")";
                        dt.Columns.Add(c1);

                        c1 = new DataColumn();
                        c1.DataType = System.Type.GetType("System.String");
                        c1.ColumnName = "ContactPhoneType5(" + rowIndex.ToString() + ")";
                        dt.Columns.Add(c1);


                        c1 = new DataColumn();
                        c1.DataType = System.Type.GetType("System.String");
                        c1.ColumnName = "ContactPhoneID6(" + rowIndex.ToString() + ")";
                        dt.Columns.Add(c1);

                        c1 = new DataColumn();
                        c1.DataType = System.Type.GetType("System.String");
                        c1.ColumnName = "ContactPhone6(" + rowIndex.ToString() + ")";
                        dt.Columns.Add(c1);

                        c1 = new DataColumn();
                        c1.DataType = System.Type.GetType("System.String");
                        c1.ColumnName = "ContactPhoneDescription6(" + rowIndex.ToString() + ")";
                        dt.Columns.Add(c1);

                        c1 = new DataColumn();
                        c1.DataType = System.Type.GetType("System.String");
                        c1.ColumnName = "ContactPhoneType6(" + rowIndex.ToString() + ")";
                        dt.Columns.Add(c1);


                        c1 = new DataColumn();
                        c1.DataType = System.Type.GetType("System.String");
                        c1.ColumnName = "ContactPhoneID7(" + rowIndex.ToString() + ")";
                        dt.Columns.Add(c1);

                        c1 = new DataColumn();
                        c1.DataType = System.Type.GetType("System.String");
                        c1.ColumnName = "ContactPhone7(" + rowIndex.ToString() + ")";
                        dt.Columns.Add(c1);

                        c1 = new DataColumn();
                        c1.DataType = System.Type.GetType("System.String");
                        c1.ColumnName = "ContactPhoneDescription7(" + rowIndex.ToString() + ")";
                        dt.Columns.Add(c1);

                        c1 = new DataColumn();
                        c1.DataType = System.Type.GetType("System.String");
                        c1.ColumnName = "ContactPhoneType7(" + rowIndex.ToString() + ")";
                        dt.Columns.Add(c1);


                        c1 = new DataColumn();
                        c1.DataType = System.Type.GetType("System.String");
                        c1.ColumnName = "ContactPhoneID8(" + rowIndex.ToString() + ")";
                        dt.Columns.Add(c1);

                        c1 = new DataColumn();
                        c1.DataType = System.Type.GetType("System.String");
                        c1.ColumnName = "ContactPhone8(" + rowIndex.ToString() + ")";
                        dt.Columns.Add(c1);

                        c1 = new DataColumn();
                        c1.DataType = System.Type.GetType("System.String");
                        c1.ColumnName = "ContactPhoneDescription8(" + rowIndex.ToString() + ")";
                        dt.Columns.Add(c1);

                        c1 = new DataColumn();
                        c1.DataType = System.Type.GetType("System.String");
                        c1.ColumnName = "ContactPhoneType8(" + rowIndex.ToString() + ")";
                        dt.Columns.Add(c1);


                        // Copies the contact's values into its numbered columns on the row that
                        // remains.
                        dt.Rows[rowRemainToRemove]["ContactDescription(" + rowIndex.ToString() + ")"] = contactDescription;
                        dt.Rows[rowRemainToRemove]["ContactFirstName(" + rowIndex.ToString() + ")"] = contactFirstName;
                        dt.Rows[rowRemainToRemove]["ContactLastName(" + rowIndex.ToString() + ")"] = contactLastName;

                        dt.Rows[rowRemainToRemove]["ContactEmail1(" + rowIndex.ToString() + ")"] = contactEmail1;
                        dt.Rows[rowRemainToRemove]["ContactEmail2(" + rowIndex.ToString() + ")"] = contactEmail2;
                        dt.Rows[rowRemainToRemove]["ContactEmail3(" + rowIndex.ToString() + ")"] = contactEmail3;
                        dt.Rows[rowRemainToRemove]["ContactEmail4(" + rowIndex.ToString() + ")"] = contactEmail4;
                        dt.Rows[rowRemainToRemove]["ContactEmail5(" + rowIndex.ToString() + ")"] = contactEmail5;
                        dt.Rows[rowRemainToRemove]["ContactEmail6(" + rowIndex.ToString() + ")"] = contactEmail6;
                        dt.Rows[rowRemainToRemove]["ContactEmail7(" + rowIndex.ToString() + ")"] = contactEmail7;
                        dt.Rows[rowRemainToRemove]["ContactEmail8(" + rowIndex.ToString() + ")"] = contactEmail8;

                        dt.Rows[rowRemainToRemove]["ContactPhoneID1(" + rowIndex.ToString() + ")"] = contactPhoneID1;
                        dt.Rows[rowRemainToRemove]["ContactPhone1(" + rowIndex.ToString() + ")"] = contactPhone1;
                        dt.Rows[rowRemainToRemove]["ContactPhoneDescription1(" + rowIndex.ToString() + ")"] = contactPhone1Desc;
                        dt.Rows[rowRemainToRemove]["ContactPhoneType1(" + rowIndex.ToString() + ")"] = contactPhone1Type;

                        dt.Rows[rowRemainToRemove]["ContactPhoneID2(" + rowIndex.ToString() + ")"] = contactPhoneID2;
                        dt.Rows[rowRemainToRemove]["ContactPhone2(" + rowIndex.ToString() + ")"] = contactPhone2;
                        dt.Rows[rowRemainToRemove]["ContactPhoneDescription2(" + rowIndex.ToString() + ")"] = contactPhone2Desc;
                        dt.Rows[rowRemainToRemove]["ContactPhoneType2(" + rowIndex.ToString() + ")"] = contactPhone2Type;

                        dt.Rows[rowRemainToRemove]["ContactPhoneID3(" + rowIndex.ToString() + ")"] = contactPhoneID3;
                        dt.Rows[rowRemainToRemove]["ContactPhone3(" + rowIndex.ToString() + ")"] = contactPhone3;
                        dt.Rows[rowRemainToRemove]["ContactPhoneDescription3(" + rowIndex.ToString() + ")"] = contactPhone3Desc;
                        dt.Rows[rowRemainToRemove]["ContactPhoneType3(" + rowIndex.ToString() + ")"] = contactPhone3Type;

                        dt.Rows[rowRemainToRemove]["ContactPhoneID4(" + rowIndex.ToString() + ")"] = contactPhoneID4;
                        dt.Rows[rowRemainToRemove]["ContactPhone4(" + rowIndex.ToString() + ")"] = contactPhone4;
                        dt.Rows[rowRemainToRemove]["ContactPhoneDescription4(" + rowIndex.ToString() + ")"] = contactPhone4Desc;
                        dt.Rows[rowRemainToRemove]["ContactPhoneType4(" + rowIndex.ToString() + ")"] = contactPhone4Type;

                        dt.Rows[rowRemainToRemove]["ContactPhoneID5(" + rowIndex.ToString() + ")"] = contactPhoneID5;
                        dt.Rows[rowRemainToRemove]["ContactPhone5(" + rowIndex.ToString() + ")"] = contactPhone5;
                        dt.Rows[rowRemainToRemove]["ContactPhoneDescription5(" + rowIndex.ToString() + ")"] = contactPhone5Desc;
                        dt.Rows[rowRemainToRemove]["ContactPhoneType5(" + rowIndex.ToString() + ")"] = contactPhone5Type;

                        dt.Rows[rowRemainToRemove]["ContactPhoneID6(" + rowIndex.ToString() + ")"] = contactPhoneID6;
                        dt.Rows[rowRemainToRemove]["ContactPhone6(" + rowIndex.ToString() + ")"] = contactPhone6;
                        dt.Rows[rowRemainToRemove]["ContactPhoneDescription6(" + rowIndex.ToString() + ")"] = contactPhone6Desc;
                        dt.Rows[rowRemainToRemove]["ContactPhoneType6(" + rowIndex.ToString() + ")"] = contactPhone6Type;

                        dt.Rows[rowRemainToRemove]["ContactPhoneID7(" + rowIndex.ToString() + ")"] = contactPhoneID7;
                        dt.Rows[rowRemainToRemove]["ContactPhone7(" + rowIndex.ToString() + ")"] = contactPhone7;
                        dt.Rows[rowRemainToRemove]["ContactPhoneDescription7(" + rowIndex.ToString() + ")"] = contactPhone7Desc;
                        dt.Rows[rowRemainToRemove]["ContactPhoneType7(" + rowIndex.ToString() + ")"] = contactPhone7Type;

                        dt.Rows[rowRemainToRemove]["ContactPhoneID8(" + rowIndex.ToString() + ")"] = contactPhoneID8;
                        dt.Rows[rowRemainToRemove]["ContactPhone8(" + rowIndex.ToString() + ")"] = contactPhone8;
                        dt.Rows[rowRemainToRemove]["ContactPhoneDescription8(" + rowIndex.ToString() + ")"] = contactPhone8Desc;
                        dt.Rows[rowRemainToRemove]["ContactPhoneType8(" + rowIndex.ToString() + ")"] = contactPhone8Type;



                        dt.Rows[rowRemainToRemove]["ContactRecordType(" + rowIndex.ToString() + ")"] = contactRecordType;
                        dt.Rows[rowRemainToRemove]["ContactIsIncludeInMailings(" + rowIndex.ToString() + ")"] = contactIsIncludeMailings;
                        dt.Rows[rowRemainToRemove]["ContactIsIncludeInReports(" + rowIndex.ToString() + ")"] = contactIsIncludeReports;

                        // The next copied contact gets the next suffix number.
                        rowIndex++;
                    }

                    // The row's position is looked up each time; deleted rows stay in the
                    // collection until AcceptChanges, so indexes do not shift during the loop.
                    int rowIndex2 = dt.Rows.IndexOf(foundRows[index]);
                    dt.Rows[rowIndex2].Delete();
                }
                // Commits the deletions, so the returned table holds only the folded first row.
                dt.AcceptChanges();
            }
            return dt;
        }
        /// <summary>
        /// Exports every health history entry for the student, sorted by code description and then
        /// newest date first, with code labels and readable field values joined in.
        /// </summary>
        protected DataTable GetStudentHealthHistory(string stuRefNum)
        {

            string historyTableName = "HealthHistory";
            string healthCodeTableName = "static_healthhistorycodes";
            string healthSubselectionsTableName = "static_healthhistorysubselections";

            // When a code's label is list-based, FieldA or FieldB holds a code, and the subselect
            // turns it into its selection name; otherwise the stored text is used as is. MAX picks
            // one name when several selections share a code.
            string selectStatement = "SELECT c.HealthCodeDescription AS hcdescr "
                + ", h.StuRefNum, Date_Format(h.Date, '%c/%e/%Y') AS hhDate "
                + ", h.Grade "
                + ", c.HealthLabel1Description AS hlabel1 "
                + ", h.FieldA "
                + ", c.HealthLabel2Description AS hlabel2 "
                + ", h.FieldB "
                + ", h.Flag "
                + ", h.Comment "
                + ", h.RecordType "
                + ", IF(c.HealthLabel1List>0, (SELECT MAX(SelectionName) FROM " + healthSubselectionsTableName + " s1 WHERE s1.RecordType=h.RecordType AND s1.FieldCode=h.FieldA), h.FieldA) AS FieldADescr "
                + ", IF(c.HealthLabel2List>0, (SELECT MAX(SelectionName) FROM " + healthSubselectionsTableName + " s2 WHERE s2.RecordType=h.RecordType AND s2.FieldCode=h.FieldB), h.FieldB) AS FieldBDescr "
                + "FROM " + historyTableName + " h "
                + "LEFT OUTER JOIN " + healthCodeTableName + " c ON h.RecordType=c.RecordType "
                + "WHERE h.StuRefNum = " + stuRefNum + " "
                + " ORDER BY c.HealthCodeDescription ASC, h.Date DESC;";

            DataTable dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable(selectStatement);
            return dt;
        }
        /// <summary>
        /// Builds and sends the transfer archive for the single listed student. Each table is
        /// turned into comma-separated text, encrypted with AESEncryption, written to its own temp
        /// file and added to the zip under a fixed entry name that btn_execute_import_Click looks
        /// for. The zip is then saved under App_Data, the temp files are deleted, and the archive
        /// is written to the response.
        /// </summary>
        protected void btn_execute_transfer_Click(object sender, EventArgs e)
        {
            // The connection object supplies the database name for the export path; it is not
            // opened here.
            MySqlConnection myConnection = new MySqlConnection(TelmeLio.DataAccess.ConnectionString());
            // The current SQL year from the session becomes the yearXXYY part of the file name.
            string currSQLYear = HttpContext.Current.Session["currentSQLYear"].ToString();
            // Requires a student in lbox_student_sub; only Items[0] is read.
            string stuRefnum = lbox_student_sub.Items[0].Value;
            Dictionary<string, string> fileDict = new Dictionary<string, string>();
            string zipFileName = GetExportPathAndFilename(currSQLYear, myConnection);

            // Temp files are deleted only after the using block, once Save has read them into the
            // archive.
            using (Ionic.Zip.ZipFile zip = new Ionic.Zip.ZipFile())
            {

                // Demographics
                var demoFileName = "demographics.csv";
                // Each section repeats one pattern: a fresh temp file, CSV text from the query,
                // the encrypted string written in one go, and the writer closed so the file is
                // complete before it is zipped.
                var demoTempFilename = System.IO.Path.GetTempFileName();
                var demoWriter = new StreamWriter(new FileStream(demoTempFilename, System.IO.FileMode.Create));
                // SpillDataTableToString with a comma separator produces the text that
                // ExcelToDatatable later splits on commas.
                var demoString = ExportUtilities_thread_safe.SpillDataTableToString(GetStudentDemographics(stuRefnum), ",");
                demoWriter.Write(AESEncryption.AES_EncryptDataString(demoString));
                demoWriter.Close();
                // AddFile stores the temp path; setting FileName renames the entry inside the
                // archive to the fixed name the importer expects.
                zip.AddFile(demoTempFilename).FileName = demoFileName;
                // Maps each temp path to its entry name; only the keys are used later, to delete
                // the temp files after the archive is saved.
                fileDict.Add(demoTempFilename, demoFileName);

                //Transcripts
                var fileName = "transcripts.csv";
                var tempFilename = System.IO.Path.GetTempFileName();
                var writer = new StreamWriter(new FileStream(tempFilename, System.IO.FileMode.Create));
                var dtString = ExportUtilities_thread_safe.SpillDataTableToString(GetTranscripts(stuRefnum), ",");
                writer.Write(AESEncryption.AES_EncryptDataString(dtString));
                writer.Close();
                zip.AddFile(tempFilename).FileName = fileName;
                fileDict.Add(tempFilename, fileName);

                //Immunizations
                var immunizationsfileName = "immunizations.csv";
                var immunizationsTempFilename = System.IO.Path.GetTempFileName();
                var immunizationsWriter = new StreamWriter(new FileStream(immunizationsTempFilename, System.IO.FileMode.Create));
                var immunizationsString = ExportUtilities_thread_safe.SpillDataTableToString(GetImmunizationData(stuRefnum), ",");
                immunizationsWriter.Write(AESEncryption.AES_EncryptDataString(immunizationsString));
                immunizationsWriter.Close();
                zip.AddFile(immunizationsTempFilename).FileName = immunizationsfileName;
                fileDict.Add(immunizationsTempFilename, immunizationsfileName);

                //Activities
                var activitiesfileName = "activities.csv";
                var activitiesTempFilename = System.IO.Path.GetTempFileName();
                var activitiesWriter = new StreamWriter(new FileStream(activitiesTempFilename, System.IO.FileMode.Create));
                var activitiesString = ExportUtilities_thread_safe.SpillDataTableToString(GenerateActivityDT(stuRefnum), ",");
                activitiesWriter.Write(AESEncryption.AES_EncryptDataString(activitiesString));
                activitiesWriter.Close();
                zip.AddFile(activitiesTempFilename).FileName = activitiesfileName;
                fileDict.Add(activitiesTempFilename, activitiesfileName);

                //Health History
                var healthfileName = "healthHistory.csv";
                var healthTempFilename = System.IO.Path.GetTempFileName();
                var healthWriter = new StreamWriter(new FileStream(healthTempFilename, System.IO.FileMode.Create));
                var healthString = ExportUtilities_thread_safe.SpillDataTableToString(GetStudentHealthHistory(stuRefnum), ",");
                healthWriter.Write(AESEncryption.AES_EncryptDataString(healthString));
                healthWriter.Close();
                zip.AddFile(healthTempFilename).FileName = healthfileName;
                fileDict.Add(healthTempFilename, healthfileName);

                //Discipline
                if (cb_list_optional_include.Items[0].Selected)
                {
                    // Discipline is the one optional section: it is included only when the first
                    // item of cb_list_optional_include is checked, and the importer treats a
                    // missing entry as an empty table.
                    var disciplinefileName = "discipline.csv";
                    var disciplineTempFilename = System.IO.Path.GetTempFileName();
                    var disciplineWriter = new StreamWriter(new FileStream(disciplineTempFilename, System.IO.FileMode.Create));
                    var disciplineString = ExportUtilities_thread_safe.SpillDataTableToString(GetDisciplineInformation(stuRefnum), ",");
                    disciplineWriter.Write(AESEncryption.AES_EncryptDataString(disciplineString));
                    disciplineWriter.Close();
                    zip.AddFile(disciplineTempFilename).FileName = disciplinefileName;
                    fileDict.Add(disciplineTempFilename, disciplinefileName);
                }

                // Writes the archive to the path from GetExportPathAndFilename.
                zip.Save(zipFileName);
            }

            // The selection is reset before the response is taken over, so the search box can be
            // used again.
            lbox_student_sub.Items.Clear();
            wc_students.Enabled = true;

            // The keys are copied to a list before the loop that deletes each temp file.
            List<string> tempFilesInDictionary = new List<string>(fileDict.Keys);
            foreach (string fileKey in tempFilesInDictionary)
            {
                FileInfo fi = new FileInfo(fileKey);
                fi.Delete();
            }
            // Only the file name, without the server path, goes into the download header.
            var fileName_ziped = Path.GetFileName(zipFileName);
            Response.ClearContent();
            Response.Clear();
            // The attachment header makes the browser download the archive under its generated
            // name.
            Response.AppendHeader("content-disposition", "attachment;filename=" + fileName_ziped);
            Response.ContentType = "application/zip";
            Response.BufferOutput = true;

            // The whole archive is read into memory and written to the output stream, then the
            // response is flushed and ended.
            byte[] toRead = File.ReadAllBytes(zipFileName);
            Response.OutputStream.Write(toRead, 0, toRead.Length);
            Response.Flush();
            Response.End();
            File.Delete(zipFileName); // (once response is ended, there is no more chance to continue work)
        }
        #endregion
        #region Import
        /// <summary>
        /// Turns one archive entry back into a DataTable of strings. The decrypted text's first
        /// line is the header and each later non-empty line is a row; both are split on plain
        /// commas, which is why GetStudentDemographics replaces commas inside values. Returns an
        /// empty table when the decrypted text has no newline after its first character.
        /// </summary>
        protected DataTable ExcelToDatatable(Stream excelToDatatable)
        {
            DataTable dt = new DataTable();
            string temp;
            StreamReader sr = new StreamReader(excelToDatatable);
            try
            {
                // The export encrypts each entry with AESEncryption, so the whole stream is read
                // and decrypted before any parsing.
                temp = AESEncryption.AES_DecryptDataString(sr.ReadToEnd());
                int index1 = temp.IndexOf("\n", 0);
                // An index of 0 or -1 means there is no header line, and the method falls through
                // to return the empty table.
                if (index1 > 0)
                {
                    // Header names come from the first line only; the newline position found above
                    // marks where it ends.
                    foreach (string item in temp.Substring(0, index1).Split(','))
                    {
                        string column_to_add = item;
                        // Spaces are stripped from each header name before it is used as a column
                        // name.
                        column_to_add = column_to_add.Replace(" ", string.Empty);
                        if (!dt.Columns.Contains(column_to_add))
                        {
                            // With CRLF line endings the last header keeps the line's \r after the
                            // split, so it is removed before the column is added.
                            column_to_add = column_to_add.Replace("\r", "");
                            dt.Columns.Add(column_to_add, typeof(string));
                        }
                        else
                        {
                            // A repeated header gets (1) appended so both columns can exist.
                            dt.Columns.Add(column_to_add + "(1)", typeof(string));
                        }
                    }
                    dt.AcceptChanges();
                    // The body starts at the first newline, so the first piece of the split is
                    // empty and is skipped by the check below.
                    foreach (string file in temp.Substring(index1, temp.Length - index1).Split('\n'))
                    {
                        if (file != "")
                        {
                            // Fields are assigned by position; a field past the last header column
                            // is ignored.
                            string[] data = file.Split(',');
                            {
                                DataRow dr = dt.NewRow();
                                for (int x = 0; x < data.Length; x++)
                                {
                                    if (x < dt.Columns.Count)
                                    {
                                        string value = data[x];
                                        value = value.Replace("\r", "");
                                        dr[x] = value;

                                        // The row is added when its last field is stored. A line
                                        // with more fields than header columns never reaches this
                                        // add and is dropped, while a shorter line is added with
                                        // its remaining columns left null.
                                        if (x == data.Length - 1)
                                        {
                                            dt.Rows.Add(dr);
                                        }
                                    }
                                }
                            }
                        }

                    }
                    dt.AcceptChanges();
                    return dt;
                }
            }
            finally
            {
                // The reader is disposed on every path, including when decryption throws.
                if (sr != null)
                {
                    sr.Dispose();
                }
            }

            return dt;
        }
        /// <summary>
        /// Starts an import from the uploaded archive. It picks the target StuRefNum, either a new
        /// one or the student in lbox_existing_student, and parses every known entry into a table
        /// tagged with that number and the new-student flag. It then stores the tables in
        /// ViewState, locks the selection controls and runs the first step at once.
        /// </summary>
        protected void btn_execute_import_Click(object sender, EventArgs e)
        {
            if (fu_import.HasFile)
            {
                string stuRefNum = "";
                bool newStu = true;
                // Resetting the step marker and the summary here makes each upload start at the
                // demographics step with an empty summary.
                pCurProgress = 0;
                dt_finished_product = CreateFinishedDatatable();

                //set up StuRefNum, Create if new student is selected.
                if (rbl_student_exists.SelectedIndex == 0)
                {
                    // A new number is reserved, and its rows cleared, before any duplicate-name
                    // check; that check happens in UpdateStudentInformation.
                    stuRefNum = CreateNewStuRefNum().ToString();
                }
                else
                {
                    // Requires a student in lbox_existing_student; only Items[0] is read.
                    stuRefNum = lbox_existing_student.Items[0].Value;
                    newStu = false;
                }

                // Stored so DeleteStudentInfoFromAllTables can find the student if the
                // demographics step fails.
                pStuRefNum = stuRefNum;

                //grab a zip file and grab all data, then sort it so that it goes into the tables to their rightful place.
                using (Ionic.Zip.ZipFile zip = Ionic.Zip.ZipFile.Read(fu_import.FileContent))
                {
                    // The entry names match the export's fixed names; their order sets the switch
                    // case each table lands in below.
                    string[] filenames =                 new string[] { "demographics.csv", "transcripts.csv", "immunizations.csv", "activities.csv", "healthHistory.csv", "discipline.csv" };
                    for (int i = 0; i < filenames.Length; i++)
                    {
                        // Entries are looked up by exact name in the uploaded zip.
                        var zipEntry = zip[filenames[i]];
                        var dt = new DataTable();
                        // A missing entry leaves an empty table, which the matching step later
                        // skips.
                        if (zipEntry != null)
                        {
                             var fileStream = zipEntry.OpenReader();
                            dt = ExcelToDatatable(fileStream);
                        }

                        //change StuRefNum so that they are all the same.
                        for (int row = 0; row < dt.Rows.Count; row++)
                        {
                            // Every row is moved to the target StuRefNum, replacing the number it
                            // had in the sending database.
                            dt.Rows[row]["StuRefNum"] = stuRefNum;
                        }

                        // IsNewStudent is added to every table but set only on row 0, which is the
                        // only row any step reads it from.
                        DataColumn dc = new DataColumn();
                        dc.DataType = System.Type.GetType("System.Boolean");

                        dc.ColumnName = "IsNewStudent";
                        dt.Columns.Add(dc);
                        if (dt.Rows.Count != 0)
                        {
                            dt.Rows[0]["IsNewStudent"] = newStu;
                        }

                        // Index i of the name array decides where each table is stored; activities
                        // and health history get extra columns for their interactive steps.
                        switch (i)
                        {
                            case 0:
                                dt_demographics = dt;

                                break;
                            case 1:
                                dt_transcripts = dt;

                                break;
                            case 2:
                                dt_immunizations = dt;

                                break;
                            case 3:
                                // The three mapping columns start empty; the activity dropdowns
                                // fill them row by row.
                                dc = new DataColumn();
                                dc.DataType = System.Type.GetType("System.String");
                                dc.ColumnName = "School_Activity";
                                dt.Columns.Add(dc);

                                dc = new DataColumn();
                                dc.DataType = System.Type.GetType("System.String");
                                dc.ColumnName = "School_Activity_Building";
                                dt.Columns.Add(dc);

                                dc = new DataColumn();
                                dc.DataType = System.Type.GetType("System.String");
                                dc.ColumnName = "School_Activity_Name";
                                dt.Columns.Add(dc);
                                dt_student_Activities = dt;

                                break;
                            case 4:
                                // Is_Import starts empty, which btn_import_health_Click treats the
                                // same as true.
                                dc = new DataColumn();
                                dc.DataType = System.Type.GetType("System.Boolean");
                                dc.ColumnName = "Is_Import";
                                dt.Columns.Add(dc);
                                dt_Health_History = dt;

                                break;
                            case 5:
                                dt_discipline = dt;

                                break;
                            default:
                                break;
                        }
                    }

                    //prep for begining of the import.
                    lbox_existing_student.Enabled = false;
                    // The selection controls are locked while the steps run, so the target student
                    // and file cannot change mid-import; the finished and duplicate branches
                    // unlock them.
                    wc_existing.Enabled = true;
                    btn_execute_import.Enabled = false;
                    fu_import.Enabled = false;
                    pnl_import_select.Visible = true;
                    rbl_import_export.Enabled = false;
                    rbl_student_exists.Enabled = false;

                    //get started with uploading data.
                    btn_next_Click(null, null);
                }
            }
        }
        /// <summary>
        /// Each Next click runs the step named by pCurProgress.
        /// </summary>
        protected void btn_next_Click(object sender, EventArgs e)
        {
            UpdateStudentInformation();
        }
        /// <summary>
        /// Runs one import step and advances pCurProgress. A step whose table is empty increments
        /// the marker and calls this method again, so one click can pass several empty steps.
        /// Activities and health history stop with Next disabled and wait for their own import
        /// buttons, which advance the marker and call back in. A failed demographics step for a new
        /// student removes the partial student.
        /// </summary>
        protected void UpdateStudentInformation()
        {
            string stuName = pStudentName;
            DataTable dt = new DataTable();
            // Building numbers are needed by the transcript step, which touches one table per
            // building.
            string setBuildingNumQuery = SqlTableDefinitions.GetAYearTablename("static_buildings");
            setBuildingNumQuery = string.Format("SELECT IFNULL(DbBuildingNumber, BuildingNumber) AS DbBuildingNumber FROM {0};", setBuildingNumQuery);

            DataTable dt_building = TelmeLio.DataAccess.RunSqlQuerywithDataTable(setBuildingNumQuery);

            //check to see if student already exists if they are a new student
            bool newStudent = Convert.ToBoolean(dt_demographics.Rows[0]["IsNewStudent"]);
            // Only a new student is checked against an existing name and birth date; an existing
            // target student is not checked.
            bool nameExists = false;
            if (newStudent)
            {
                nameExists = CheckIfStudentExists();
            }

            // The duplicate check only stops the import before demographics run. Once that step
            // has inserted the student, later calls match the new row, and the marker check lets
            // them go on.
            if (nameExists && pCurProgress == 0)
            {
                pCurProgress = 99;
            }

            if (pCurProgress == 0)
            {
                dt = dt_demographics;
                try
                {
                    // Inserts the student and contacts and returns the name read from the archive.
                    stuName = UploadNewStudentDemographics(dt);
                    lbl_demographic_success_fail.Text = stuName + "'s Demographic data and Contact information imported successfully. </br></br>Click Next to continue.";
                }
                catch (Exception theException)
                {                    
                    // Only a new student is rolled back; for an existing student the rows written
                    // so far are left as they are.
                    if (rbl_student_exists.SelectedIndex == 0)
                    {
                        DeleteStudentInfoFromAllTables();
                    }
                    lbl_demographic_success_fail.Text = "There was an issue with the import, it has been cancelled.";
                    lbl_demographic_success_fail.ForeColor = System.Drawing.Color.Red;
                    sWriteToErrorLogFile(page_name + " Demographic :: " + theException.Message);
                    // 98 plus the increment below leaves the marker at 99 for the next call.
                    pCurProgress = 98;
                }
                pStudentName = stuName;
                ph_demographic.Visible = true;
                pCurProgress++;
            }
            else if (pCurProgress == 1)
            {
                // The transcript step runs only when the archive had transcript rows; a failure is
                // logged and reported, but the import still moves on.
                if (dt_transcripts.Rows.Count != 0)
                {
                    dt = dt_transcripts;
                    try
                    {
                        // The building list lets UploadNewStudentTranscripts clear an existing
                        // student's rows in every building.
                        UploadNewStudentTranscripts(dt, dt_building);
                        lbl_transcript_success_fail.Text = stuName + "'s Transcript data imported successfully. </br></br>Click Next to continue.";
                    }
                    catch (Exception theException)
                    {
                        lbl_transcript_success_fail.Text = "There was an issue with the importing of transcripts. Click Next to continue.";
                        lbl_transcript_success_fail.ForeColor = System.Drawing.Color.Red;
                        sWriteToErrorLogFile(page_name + " Transcript :: " + theException.Message);
                    }
                    ph_transcript.Visible = true;
                    ph_demographic.Visible = false;
                    pCurProgress++;
                }
                else
                {
                    pCurProgress++;
                    UpdateStudentInformation();
                }
            }
            else if (pCurProgress == 2)
            {
                // Same pattern as transcripts: a failure is logged, the label turns red, and the
                // next click continues.
                if (dt_immunizations.Rows.Count != 0)
                {
                    dt = dt_immunizations;
                    try
                    {
                        UploadNewStudentImmunizations(dt);
                        lbl_immunization_success_fail.Text = stuName + "'s Immunization data imported successfully. </br></br>Click Next to continue.";
                    }
                    catch (Exception theException)
                    {
                        lbl_immunization_success_fail.Text = "There was an issue with the importing of immunizations. Click Next to continue.";
                        lbl_immunization_success_fail.ForeColor = System.Drawing.Color.Red;
                        sWriteToErrorLogFile(page_name + " Immunization :: " + theException.Message);
                    }
                    ph_immunization.Visible = true;
                    ph_transcript.Visible = false;
                    ph_demographic.Visible = false;
                    pCurProgress++;
                }
                else
                {
                    pCurProgress++;
                    UpdateStudentInformation();
                }
            }
            else if (pCurProgress == 3)
            {
                // Discipline goes into the current building's table for the current year; an empty
                // table skips straight to activities.
                if (dt_discipline.Rows.Count != 0)
                {
                    dt = dt_discipline;
                    try
                    {
                        UploadNewStudentDiscipline(dt);
                        lbl_discipline_success_fail.Text = stuName + "'s Discipline data imported successfully. </br></br>Click Next to continue.";
                    }
                    catch (Exception theException)
                    {
                        lbl_discipline_success_fail.Text = "There was an issue with the importing of discipline. Click Next to continue.";
                        lbl_discipline_success_fail.ForeColor = System.Drawing.Color.Red;
                        sWriteToErrorLogFile(page_name + " Discipline :: " + theException.Message);
                    }
                    ph_discipline.Visible = true;
                    ph_immunization.Visible = false;
                    ph_transcript.Visible = false;
                    ph_demographic.Visible = false;
                    pCurProgress++;
                }
                else
                {
                    pCurProgress++;
                    UpdateStudentInformation();
                }
            }
            else if (pCurProgress == 4)
            {
                // The activity step cannot finish by itself: it shows the mapping grid and
                // disables Next, and btn_import_activities_Click advances the marker.
                if (dt_student_Activities.Rows.Count != 0)
                {
                    dt = dt_student_Activities;
                    // For an existing student this also deletes their current activities in every
                    // building before the grid is shown.
                    GetSchoolActivities(dt, dt_building);

                    ph_activity.Visible = true;
                    ph_discipline.Visible = false;
                    ph_immunization.Visible = false;
                    ph_transcript.Visible = false;
                    ph_demographic.Visible = false;
                    // Next stays disabled until the activity import button runs the next step.
                    btn_next.Enabled = false;
                }
                else
                {
                    pCurProgress++;
                    UpdateStudentInformation();
                }
            }
            else if (pCurProgress == 5)
            {
                // Health history is shown for review; btn_import_health_Click inserts the rows and
                // advances the marker.
                ph_health_history.Visible = true;
                ph_activity.Visible = false;
                ph_discipline.Visible = false;
                ph_immunization.Visible = false;
                ph_transcript.Visible = false;
                ph_demographic.Visible = false;

                if (dt_Health_History.Rows.Count != 0)
                {
                    dt = dt_Health_History;
                    gv_health.DataSource = dt;
                    gv_health.DataBind();
                    // An existing student's stored health history is deleted as soon as the grid
                    // is shown, before the user confirms the import.
                    if (!newStudent)
                    {
                        var healthStuRefNum = dt_Health_History.Rows[0]["StuRefNum"].ToString();
                        DeletePreviousStudentHealthHistory(healthStuRefNum);
                    }

                    // Next stays disabled until btn_import_health_Click inserts the rows and moves
                    // on.
                    btn_next.Enabled = false;
                }
                else
                {
                    // With no health rows, the grid and its controls are hidden and the marker
                    // moves on to the finished step.
                    gv_health.Visible = false;
                    lbl_match_health.Visible = false;
                    btn_next.Enabled = true;
                    btn_import_health.Visible = false;
                    pCurProgress++;
                    UpdateStudentInformation();
                }
            }
            else if (pCurProgress == 99)
            {
                // Duplicate found: the controls locked by btn_execute_import_Click are unlocked
                // and the marker stays 99, so each Next click lands here again until a new upload
                // resets it to 0.
                lbox_existing_student.Enabled = true;
                wc_existing.Enabled = true;
                btn_execute_import.Enabled = true;
                fu_import.Enabled = true;
                pnl_import_select.Visible = false;
                rbl_import_export.Enabled = true;
                rbl_student_exists.Enabled = true;
                ScriptManager.RegisterClientScriptBlock(this, typeof(System.Web.UI.Page), "alertScript", "<script language='javascript'>alert('This student already exists.'); </script>", false);
            }
            else if (pCurProgress == 98)
            {
                // Redirecting to the page's own URL ends the response, and the GET that follows
                // carries no ViewState, so the page starts from scratch.
                HttpContext.Current.Response.Redirect(HttpContext.Current.Request.Url.ToString(), true);
            }
            else
            {
                // Any other marker, which is 6 after health history, shows the summary, stores the
                // session value read by Page_Load, unlocks the controls and resets the marker to
                // 0.
                ph_finished.Visible = true;
                ph_health_history.Visible = false;
                ph_activity.Visible = false;
                ph_discipline.Visible = false;
                ph_immunization.Visible = false;
                ph_transcript.Visible = false;
                ph_demographic.Visible = false;
                lbl_finished.Text = stuName + " has been imported successfully. Here is a summerized list of items that were imported.";
                // IEPStatus and ELLStatus only add notes here; neither value was written to the
                // database.
                if (IEPStatus)
                {
                    lbl_finished.Text = lbl_finished.Text + "</br></br>" + stuName + " had special ed status at their previous school. Nothing was imported but you may want to reach out to the previous district for more information.";
                }
                if (ELLStatus)
                {
                    lbl_finished.Text = lbl_finished.Text + "</br></br>" + stuName + "'s native language was listed as " + ELLLanguage + " from their previous district.";
                }

                btn_print.Visible = true;
                btn_finished.Visible = true;
                btn_next.Visible = false;

                // Page_Load reads this session value after the page reloads.
                Session["Student_Imported"] = 1;

                lbox_existing_student.Items.Clear();
                lbox_existing_student.Enabled = true;
                wc_existing.Enabled = false;
                btn_execute_import.Enabled = true;
                fu_import.Enabled = true;
                rbl_import_export.Enabled = true;
                rbl_student_exists.Enabled = true;
                up_controls.Update();
                update_panel_import.Update();
                gv_finished.DataSource = dt_finished_product;
                gv_finished.DataBind();
                // Resetting the marker lets another upload start from demographics.
                pCurProgress = 0;
            }
        }
        /// <summary>
        /// Reserves a StuRefNum that no table uses yet and clears any rows left under it. The
        /// number packs a sequence position into the millions and, below that, the next fall year's
        /// two digits, a bank digit and a three-digit building code. It decodes all existing
        /// numbers to find the highest sequence, steps past any number that already exists, and
        /// throws when the sequence outgrows ten banks of 4290.
        /// </summary>
        protected long CreateNewStuRefNum()
        {
            string studentsTableName = SqlTableDefinitions.GetAYearTablename("Students");
            string StudentLunchTableName = SqlTableDefinitions.GetAYearTablename("StudentLunch");
            string ScheduleGradesOtherTable = SqlTableDefinitions.GetAYearTablename("ScheduleGradesOther");
            string AttLastLocationTable = SqlTableDefinitions.GetAYearTablename("AttLastLocation");
            string removalTableName = SqlTableDefinitions.GetAYearTablename("Removals");
            string enrollmentTableName = SqlTableDefinitions.GetAYearTablename("EnrollmentHistoryV3");
            string StuContactRef = "StuContactRef";
            string StuContactRefOther = "StuContactRefOther";

            long newStuRefNum = 0;

            //we can publish up to 4290 students per building
            string getLastStuRef = "SELECT StuRefNum FROM " + studentsTableName + ";";
            // Every StuRefNum in the year's Students table is read so the highest sequence can be
            // decoded from it.
            DataTable dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable(getLastStuRef);
            int StuRefPart1 = 1;
            if (dt.Rows.Count > 0)
            {
                int highestRow = 0;
                for (int index = 0; index < dt.Rows.Count; index++)
                {
                    // Decoding example: a StuRefNum of 1,000,000 + YY×10,000 + 8,037 gives
                    // startPart1 1 from the millions and a thousands digit of 8. The bank is 9 - 8
                    // = 1, so the sequence is 1 × 4290 + 1 = 4291. A thousands digit of 0 is read
                    // as 9.
                    Int64 stuRefNumFromTable = Convert.ToInt64(dt.Rows[index]["StuRefNum"]);
                    int startPart1 = Convert.ToInt32(stuRefNumFromTable / 1000000);
                    int startPart22 = Convert.ToInt32((stuRefNumFromTable / 1000) % 10);
                    if (startPart22 == 0)
                    {
                        startPart22 = 9;
                    }
                    // The bank is 9 minus the thousands digit, so digit 9 is bank 0 and digit 8 is
                    // bank 1.
                    int startPart23 = 9 - startPart22;
                    int numberToCompare = ((startPart23) * 4290) + startPart1;

                    if (numberToCompare > highestRow)
                    {
                        highestRow = numberToCompare;
                    }
                }
                // The next sequence is one past the highest found; an empty table starts at 1.
                StuRefPart1 = highestRow + 1;
            }
            else
            {
                StuRefPart1 = 1;
            }
            bool stuRefAlreadyExists = false;
            int StuRefPart22 = 0;
            int StuRefPart23 = 0;
            int StuRefPart24 = 0;

            do
            {
                // The sequence is split back into a bank, sequence / 4290, and a position,
                // sequence % 4290. Example: 4291 gives bank 1 and position 1, so the bank digit is
                // 9 - 1 = 8, matching the decoding above.
                int leftOverStuPart2 = StuRefPart1 / 4290;
                // Banks 0 to 9 fit the single digit; a sequence of 42900 or more gives bank 10 and
                // throws.
                if(leftOverStuPart2 > 9)
                {
                    throw new Exception("It appears you have more than 38610 students.  Please call zenretix for help in expanding your database.");
                }

                StuRefPart22 = 9 - leftOverStuPart2;
                int StuRefPart21 = StuRefPart1 % 4290;
                // A position of 0, which happens when the sequence is an exact multiple of 4290,
                // is moved to 1.
                if(StuRefPart21 == 0)
                {
                    StuRefPart21 = 1;
                }
                
                // The building code is the license number plus the building index of the building
                // at index 1 in Lic_Specs, kept to three digits so it never reaches the bank
                // digit.
                StuRefPart23 = (Convert.ToInt32(Lic_Specs.GetABuildingSpecsByIndex(1).lic_Number) + Lic_Specs.GetABuildingSpecsByIndex(1).lic_BldgIndex) % 1000;   //building number for state
                // The lower six digits are the fall year plus one, reduced to two digits and
                // multiplied by 10,000, plus the bank digit times 1000, plus the building code;
                // the position then fills the millions.
                StuRefPart24 = (Convert.ToInt32(Lic_Specs.GetABuildingSpecsByIndex(1).lic_yearAsOfFall) + 1) % 100 * 10000 + StuRefPart22 * 1000 + StuRefPart23;  //4 digits beginning year and end year
                newStuRefNum = Convert.ToInt64(StuRefPart21) * 1000000 + StuRefPart24;
                // If the composed number already exists, the sequence moves up by one and the
                // number is rebuilt.
                stuRefAlreadyExists = Student.StuRefNumExistsInDB(newStuRefNum);
                if(stuRefAlreadyExists)
                {
                    StuRefPart1++;
                }
            } while (stuRefAlreadyExists == true);

            //add records to database to make sure they are empty for the student
            string ScheduleGradesTable = SqlTableDefinitions.GetAYearTablename("ScheduleGrades");

            // Rows left under the new number are cleared in each table the new student will use.
            SqlGenericFunctions.CheckAndClearTableBeforeCreatingNewStudent(studentsTableName, newStuRefNum.ToString());
            SqlGenericFunctions.CheckAndClearTableBeforeCreatingNewStudent(removalTableName, newStuRefNum.ToString());
            SqlGenericFunctions.CheckAndClearTableBeforeCreatingNewStudent(StudentLunchTableName, newStuRefNum.ToString());
            // Enrollment history is cleared only for Iowa buildings.
            if (Lic_Specs.CurrentBuildingSpecs().lic_State == "IA")
            {
                SqlGenericFunctions.CheckAndClearTableBeforeCreatingNewStudent(enrollmentTableName, newStuRefNum.ToString());
            }
            // Schedule and grade tables are cleared only when the building is not attendance-only.
            if (!Lic_Specs.CurrentBuildingSpecs().lic_ATTENDANCE_ONLY)
            {
                SqlGenericFunctions.CheckAndClearTableBeforeCreatingNewStudent(ScheduleGradesTable, newStuRefNum.ToString());
                SqlGenericFunctions.CheckAndClearTableBeforeCreatingNewStudent(ScheduleGradesOtherTable, newStuRefNum.ToString());
            }
            SqlGenericFunctions.CheckAndClearTableBeforeCreatingNewStudent(StuContactRef, newStuRefNum.ToString());
            SqlGenericFunctions.CheckAndClearTableBeforeCreatingNewStudent(StuContactRefOther, newStuRefNum.ToString());
            SqlGenericFunctions.CheckAndClearTableBeforeCreatingNewStudent(AttLastLocationTable, newStuRefNum.ToString());

            return newStuRefNum;
        }
        /// <summary>
        /// Finds the first FamRefNum not used in Contacts, trying sequence numbers 1 to 42899 in
        /// order and composing each number the same way as CreateNewStuRefNum. Returns 0 when every
        /// candidate is taken.
        /// </summary>
        protected long CreateNewFamRefNum()
        {
            string contactsTableName = "Contacts";
            long newFamRefNum = 0;

            bool found_unused_num = false;
            int famRefPart2 = 0;
            int famRefPart3 = 0;
            int famRefPart4 = 0;

            for (int index = 1; index < 42900; index++)
            {
                // Example: index 5 gives bank 0, bank digit 9 and position 5, so the number is
                // 5,000,000 plus the year and building suffix with 9 in the thousands digit.
                // Unlike CreateNewStuRefNum, a multiple of 4290 keeps position 0 here.
                famRefPart2 = index / 4290;
                int famRefPart2b = 9 - famRefPart2;
                int famRefPart1 = index % 4290;

                famRefPart3 = (Convert.ToInt32(Lic_Specs.GetABuildingSpecsByIndex(1).lic_Number) + Lic_Specs.GetABuildingSpecsByIndex(1).lic_BldgIndex) % 1000;   //building number for state
                famRefPart4 = (Convert.ToInt32(Lic_Specs.GetABuildingSpecsByIndex(1).lic_yearAsOfFall) + 1) % 100 * 10000 + famRefPart2b * 1000 + famRefPart3;  //4 digits beginning year and end year
                newFamRefNum = Convert.ToInt64(famRefPart1) * 1000000 + famRefPart4;
                // One query per candidate; the loop stops at the first number with no Contacts
                // row.
                int count = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT FamRefNum FROM " + contactsTableName + " WHERE FamRefNum = " + newFamRefNum + ";").Rows.Count;
                if (count == 0)
                {
                    found_unused_num = true;
                    break;
                }
            }
            if(!found_unused_num)
            {
                return 0;
            }

            return newFamRefNum;
        }
        /// <summary>
        /// Chooses a StudentID for a grade. A positive theStudentID is kept when the next year's
        /// Students table does not already use it. Otherwise, or when theStudentID is 0, the lowest
        /// ID in the grade (and in the kindergarten group for grade 0) is the starting point, and
        /// the first number above it missing from every school year's Students tables is returned,
        /// skipping 666.
        /// </summary>
        protected int CreateNewStudentID(int theStudentID, string grade, string kindergarten_group)
        {
            string table_name = "";
            bool checkAllTable = false;
            if (theStudentID > 0)
            {
                table_name = SqlTableDefinitions.GetANextYearTablename("Students");
                
                checkAllTable = false;
                // A positive requested ID is kept when the next year's Students table does not
                // already use it.
                bool stuIDExists = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT StudentID FROM " + table_name + " WHERE StudentID = " + theStudentID.ToString() + ";").Rows.Count > 0;
                if (stuIDExists)
                {
                    checkAllTable = true;
                }
            }
            else 
            {
                table_name = SqlTableDefinitions.GetAYearTablename("Students");
               
                // Without a requested ID the search always runs, starting from the current year's
                // table.
                checkAllTable = true;
            }

            int newStudentID = 0;
            if (checkAllTable)
            {
                string gradeQuery = "";
                // Grade 0 is narrowed further by kindergarten group, so each group gets its own
                // starting ID.
                if (grade == "0")
                {
                    gradeQuery = "SELECT StudentID FROM " + table_name + " WHERE Grade = " + SqlLiteral(grade) + " AND KindergartenGroup = " + SqlLiteral(kindergarten_group) + " ORDER BY StudentID LIMIT 1;";
                }
                else
                {
                    gradeQuery = "SELECT StudentID FROM " + table_name + " WHERE Grade = " + SqlLiteral(grade) + " ORDER BY StudentID LIMIT 1;";
                }
                DataTable dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable(gradeQuery);
                int minID = 0;
                string testValue = "";

                // An empty result leaves testValue empty and minID 0, so the search starts from 1.
                try
                {
                    testValue = dt.Rows[0]["StudentID"].ToString();
                }
                catch
                {
                }
                if (testValue != "")
                {
                    minID = Convert.ToInt32(dt.Rows[0]["StudentID"]);
                }

                string gradeQuery2 = "";

                // Every school year in the fixed range that has data contributes its Students
                // table, so the new ID avoids IDs used in any of those years, not only the current
                // one.
                for (int i = 2009; i <= 2026; i++)
                {
                    //get a list of all the databases that this building may have been a part of.
                    bool dataExists = SqlGenericFunctions.DoesSchoolYearDataExist(Convert.ToInt16(i));
                    if (dataExists)
                    {
                        // Example: a loop year ending in 09 gives 0910, the yearXXYY form used in
                        // table names.
                        string yearXXYYName = string.Format("{0:00}{1:00}", i % 100, (i + 1) % 100);
                        string tableName = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", yearXXYYName);
                        if(gradeQuery2.Length > 0)
                        {
                            gradeQuery2 += " UNION ";
                        }
                        // Only IDs at or above the grade's lowest ID matter for the walk, so each
                        // part of the union is filtered by minID.
                        gradeQuery2 = gradeQuery2 + "SELECT StudentID FROM " + tableName + " WHERE StudentID >= " + minID.ToString() + " ";
                    }
                }

                gradeQuery2 = gradeQuery2 + "ORDER BY StudentID;";
                DataTable dt2 = TelmeLio.DataAccess.RunSqlQuerywithDataTable(gradeQuery2);
                // Duplicates across years are removed, so the walk below sees each ID once, in
                // ascending order.
                dt2 = Common_thread_safe.SelectDistinct(dt2, "StudentID");
                int totalRows = dt2.Rows.Count;
                int studentIDCompare = 0;
                int rowIndex = 0;
                bool keepChecking = true;

                // 666 is never handed out; it is stepped over both here and after each increment.
                int studentIDTest = minID + 1;
                if (studentIDTest == 666)
                {
                    studentIDTest++;
                }
                // Walks the sorted IDs alongside the candidate. Example with minID 100 and IDs
                // 100, 101, 102, 105: candidate 101 matches and the walk resumes after it, 102
                // matches, then 103 is below 105, so 103 is returned. If the list runs out, the
                // current candidate is returned.
                do
                {
                    int row = rowIndex;
                    for (; row < totalRows; row++)
                    {
                        //if the two records are the same we need to create a new number
                        //if the two records are within a value greater than 1 then the number can be made by +1.
                        studentIDCompare = Convert.ToInt32(dt2.Rows[row]["StudentID"]);
                        if (studentIDCompare == studentIDTest)
                        {
                            //move on to next record and see if it compares
                            rowIndex = row + 1;
                            break;
                        }
                        else if (studentIDTest < studentIDCompare)
                        {
                            keepChecking = false;
                            break;
                        }
                    }

                    // Reaching the end of the list means no larger ID exists, so the candidate is
                    // free.
                    if (row == totalRows)
                    {
                        keepChecking = false;
                    }

                    if (keepChecking)
                    {
                        studentIDTest++;
                        if (studentIDTest == 666)
                        {
                            studentIDTest++;
                        }
                    }
                } while (keepChecking);
                newStudentID = studentIDTest;
            }
            else
            {
                newStudentID = theStudentID;
            }
            return newStudentID;
        }
        /// <summary>
        /// Writes the demographics row into the database and returns the student's name. It makes
        /// sure the student rows exist, then walks every column of row 0 in order. Contact columns
        /// are routed by their suffix into Contacts, ContactsPhones and StuContactRef, with
        /// families created or reused as needed, and the other columns go to Students or
        /// StuContactRefOther. Most updates are collected into one string and run at the end in
        /// batches; family, link and phone inserts run at once because later columns depend on the
        /// rows they create.
        /// </summary>
        protected string UploadNewStudentDemographics(DataTable dt)
        {
            string studentName = "";
            string currentState = Lic_Specs.CurrentBuildingSpecs().lic_State;
            if (dt.Rows.Count != 0)
            {
                // Define Tables
                string studentsTableName = SqlTableDefinitions.GetAYearTablename("Students");
                string ContactsTableName = "Contacts";
                string ContactsPhonesTableName = "ContactsPhones";
                string StuContactRefOtherTableName = "StuContactRefOther";
                string StuContactRefTableName = "StuContactRef";

                // FamRefNum of the contact currently being written; 0 means the next contact
                // column starts a new contact lookup.
                long hold_famRef = 0;
                // Contact number read from a column's (n) suffix; it is 0 for the unsuffixed first
                // contact, which CheckIfContactExists uses to choose the name columns.
                int contactTouching = 0;

                // Day1 Import -- add to the finished datatable
                DataRow dr = dt_finished_product.NewRow();
                // The current building's number is recorded in the summary and used for a new
                // Students row.
                int buiding_number = Convert.ToInt16(Lic_Specs.CurrentBuildingSpecs().lic_Number);
                dr["ItemName"] = "BuildingNumber";
                dr["ItemInserted"] = buiding_number;
                dt_finished_product.Rows.Add(dr);

                // Counts phone columns: every four form one phone (ID, number, description, type),
                // and 32 columns, that is eight phones, close a contact.
                int contactCounter = 0;
                string contactPhoneNum = "";
                string contactPhoneDesc = "";
                string contactPhoneID = "";
                string contactPhoneType = "";
                string studentQuery = "";
                string contactPhoneUpdate = "";
                // All tables were rewritten to the target StuRefNum on upload, so row 0 already
                // holds it.
                string stuRefNum = dt.Rows[0]["StuRefNum"].ToString();

                // A new student gets fresh Students and StuContactRefOther rows, flagged for
                // attendance and membership, with grade 0 until the Grade column updates it.
                if (Convert.ToBoolean(dt.Rows[0]["IsNewStudent"]))
                {
                    // add into students table
                    var insert_student = "INSERT INTO " + studentsTableName + " (StuRefNum, dbBuildingNumber, grade, buildingnumber, IncludeInAttendance, IsMember, updatedate) " +
                        "VALUES(" + stuRefNum + ", " + buiding_number.ToString() + ", 0, " + buiding_number.ToString() + ", True, True, NOW());";
                    // add into additional student info table
                    var insert_stuOtherRef = "INSERT INTO " + StuContactRefOtherTableName + " (sturefnum, EntryDateDistrict, updatedate)" +
                    "VALUES(" + stuRefNum + ", NOW(), NOW());";

                    // The student row and the extra-info row are inserted together in one call.
                    TelmeLio.DataAccess.RunNonQueryTransaction(insert_student + insert_stuOtherRef);
                }
                else
                {
                    // An existing student only gets rows inserted where one is missing, so the
                    // later UPDATE statements have a row to change.
                    string insertStudentQuery = "";
                    string insertStudentRefQuery = "";
                    if (TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT StuRefNum FROM " + studentsTableName + " WHERE StuRefNum = " + stuRefNum + ";").Rows.Count == 0)
                    {
                        insertStudentQuery = "INSERT INTO " + studentsTableName + " (StuRefNum, dbBuildingNumber, grade, buildingnumber, updatedate) VALUES(" + stuRefNum + ", " + buiding_number.ToString() + ", 0, " + buiding_number.ToString() + ", NOW());";
                    }
                    if (TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT StuRefNum FROM " + StuContactRefOtherTableName + " WHERE StuRefNum = " + stuRefNum + ";").Rows.Count == 0)
                    {
                        insertStudentRefQuery = "INSERT INTO " + StuContactRefOtherTableName + " (sturefnum, updatedate) VALUES(" + stuRefNum + ", NOW());";
                    }
                    if (!string.IsNullOrEmpty(insertStudentQuery) || !string.IsNullOrEmpty(insertStudentRefQuery))
                    {
                        TelmeLio.DataAccess.RunNonQueryTransaction(insertStudentQuery + insertStudentRefQuery);
                    }
                }

                // New Contacts
                int familyRefNum = 1;
                // FamilyNumber for new StuContactRef rows continues after the student's existing
                // contacts: two existing rows make the next number 3.
                DataTable contactCountDt = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT FamilyNumber FROM " + StuContactRefTableName + " WHERE StuRefNum = " + stuRefNum + ";");
                if (contactCountDt.Rows.Count != 0)
                {
                    familyRefNum = familyRefNum + contactCountDt.Rows.Count;
                }

                // Running count of email slots seen; it decides which Email column an imported
                // address goes into.
                int numberOfContacts = 0;
                // Column order matters: each contact's non-phone columns come before its phone
                // groups, as GetStudentDemographics produced them, so the family is found or
                // created before any phone is added.
                foreach (DataColumn dc in dt.Columns)
                {
                    string colName = dc.ColumnName;
                    string colValue = dt.Rows[0][colName].ToString();

                    //Has contacts
                    if (colName.Contains("Contact") && colName != "NumberOfContacts")
                    {
                        // Strips the seven-letter Contact prefix: ContactFirstName(2) becomes
                        // FirstName(2).
                        colName = colName.Substring(7, colName.Length - 7);
                        if (colName.Contains('('))
                        {
                            // The digit just before the closing parenthesis is the contact number,
                            // so FirstName(2) gives 2 and is cut back to FirstName.
                            contactTouching = Convert.ToInt16(colName.Substring(colName.Length - 2, 1));
                            colName = colName.Substring(0, colName.Length - 3);
                        }

                        // The first column of each contact looks the contact up by the matching
                        // first and last name columns; an existing FamRefNum is reused.
                        if (hold_famRef == 0)
                        {
                            //see if contact already is in the datatable.
                            //if not create a new FamRefNum
                            hold_famRef = CheckIfContactExists(contactTouching);

                            // A new family gets a Contacts row first, so the UPDATE statements for
                            // its fields have a row to change.
                            if (hold_famRef == 0)
                            {
                                hold_famRef = CreateNewFamRefNum();
                                var famRefQuery = "INSERT INTO " + ContactsTableName + "(FamRefNum, UpdateDate) VALUES(" + hold_famRef + ", NOW());";
                                TelmeLio.DataAccess.RunNonQueryTransaction(famRefQuery);
                            }
                        }

                        if (colName.Contains("Phone"))
                        {
                            // contactCounter keeps counting across all contacts, so its remainder
                            // tells which of the four phone fields this column is.
                            switch (contactCounter % 4)
                            {
                                case 0:
                                    // The exported phone ID is ignored; the family's next free ID
                                    // is used instead, so phones are added after any the family
                                    // already has.
                                    contactPhoneID = CheckContactPhoneIDs(hold_famRef, ContactsPhonesTableName);
                                    contactCounter++;

                                    break;
                                case 1:
                                    contactPhoneNum = colValue;

                                    contactCounter++;
                                    break;
                                case 2:
                                    contactPhoneDesc = colValue;
                                    contactPhoneDesc = Common_thread_safe.StringCleaner(contactPhoneDesc);
                                    contactCounter++;
                                    break;
                                case 3:
                                    contactPhoneType = colValue;

                                    //upload new data into ContactsPhones table.
                                    if (!string.IsNullOrEmpty(contactPhoneNum) && Convert.ToInt16(contactPhoneID) < 9)
                                    {
                                        // A phone is written only when it has a number and an ID
                                        // below 9, which keeps each family to eight phone slots;
                                        // the number and type are escaped, and the description was
                                        // cleaned with StringCleaner.
                                        contactPhoneUpdate = "INSERT INTO " + ContactsPhonesTableName + " (FamRefNum, ID, Number, Description, Type) VALUES(" + hold_famRef + ", '" + contactPhoneID + "', '" + MySqlHelper.EscapeString(contactPhoneNum) + "', '" + contactPhoneDesc + "', '" + MySqlHelper.EscapeString(contactPhoneType) + "');";
                                        if (Convert.ToInt16(contactPhoneID) < 9)
                                        {
                                            TelmeLio.DataAccess.RunNonQueryTransaction(contactPhoneUpdate);
                                        }
                                    }

                                    contactPhoneID = "";
                                    contactPhoneNum = "";
                                    contactPhoneDesc = "";
                                    contactPhoneType = "";
                                    contactPhoneUpdate = "";
                                    contactCounter++;

                                    // After the eighth phone the contact is complete, so the next
                                    // contact column triggers a new family lookup.
                                    if (contactCounter == 32)
                                    {
                                        hold_famRef = 0;
                                        contactCounter = 0;
                                    }
                                    break;
                                default:
                                    break;
                            }
                        }
                        else
                        {
                            // Description, RecordType and the two include flags belong to the
                            // student-contact link; every other non-phone contact field is a
                            // Contacts column.
                            if (colName != "Description" && colName != "RecordType" && colName != "IsIncludeInMailings" && colName != "IsIncludeInReports")
                            {
                                bool emailMax = true;
                                // The first email column in Contacts is named Email, not Email1.
                                if (colName == "Email1")
                                {
                                    colName = "Email";
                                }
                                if (colName.Contains("Email") && !string.IsNullOrEmpty(colValue))
                                {
                                    //check to see if name is already in contacts table
                                    DataTable dt_emails = CheckConectEmails(hold_famRef, ContactsTableName);
                                    // An imported address goes into the family's first empty Email
                                    // slot, searched from the running count. Example: with Email
                                    // and Email2 already filled and a count of 0, the loop passes
                                    // both (count 2) and picks Email3, and the count then becomes
                                    // 3.
                                    if (dt_emails.Rows.Count != 0)
                                    {
                                        for (int i = numberOfContacts; i < dt_emails.Columns.Count; i++)
                                        {
                                            string emailCheckColName = "Email" + (i + 1).ToString();
                                            if (i == 0)
                                            {
                                                emailCheckColName = "Email";
                                            }
                                            if (string.IsNullOrEmpty(dt_emails.Rows[0][emailCheckColName].ToString()))
                                            {
                                                colName = emailCheckColName;
                                                break;
                                            }
                                            else
                                            {
                                                numberOfContacts++;
                                            }
                                        }
                                    }
                                    // Once eight slots are counted, the address is dropped and not
                                    // listed in the summary.
                                    if (numberOfContacts == 8)
                                    {
                                        emailMax = false;
                                    }
                                    else
                                    {
                                        numberOfContacts++;
                                    }
                                }
                                if (emailMax)
                                {
                                    // Field names come from the archive, so they are wrapped with
                                    // QuoteIdentifier and the value is escaped.
                                    studentQuery = studentQuery + "UPDATE " + ContactsTableName + " SET " + QuoteIdentifier(colName) + " = '" + MySqlHelper.EscapeString(colValue) + "' WHERE FamRefNum = " + hold_famRef + ";";
                                }

                                // Only non-empty values are listed in the summary, and dropped
                                // emails are not.
                                if (!string.IsNullOrEmpty(colValue) & emailMax)
                                {
                                    dr = dt_finished_product.NewRow();
                                    dr["ItemName"] = "Contact " + colName;
                                    dr["ItemInserted"] = colValue;
                                    dt_finished_product.Rows.Add(dr);
                                }
                            }
                            else
                            {
                                // The first link field for a family inserts the StuContactRef row;
                                // later link fields for the same family update it.
                                if (TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT stuRefNum FROM " + StuContactRefTableName + " WHERE StuRefNum = " + stuRefNum + " AND FamRefNum = " + hold_famRef + ";").Rows.Count != 0)
                                {
                                    switch (colName)
                                    {
                                        // Include flags are stored as 1 for TRUE in any case and 0
                                        // for anything else.
                                        case "IsIncludeInMailings":
                                        case "IsIncludeInReports":
                                            if (colValue.ToUpper() == "TRUE")
                                            {
                                                colValue = "1";
                                            }
                                            else
                                            {
                                                colValue = "0";
                                            }
                                            break;
                                        case "RecordType":
                                            if (string.IsNullOrEmpty(colValue))
                                            {
                                                // An empty record type defaults to 6.
                                                colValue = "6";
                                            }
                                            break;
                                        default:
                                            break;
                                    }
                                    studentQuery = studentQuery + "UPDATE " + StuContactRefTableName + " SET " + colName + " = '" + MySqlHelper.EscapeString(colValue) + "' WHERE StuRefNum = " + stuRefNum + " AND FamRefNum = " + hold_famRef + ";";
                                }
                                else
                                {
                                    // The insert sets this field together with the student,
                                    // family, FamilyNumber and IsUsed; the family number then
                                    // moves on for the next contact.
                                    var contactUpdate = "INSERT INTO " + StuContactRefTableName + " SET " + colName + " = '" + Common_thread_safe.StringCleaner(colValue) + "'" + " , StuRefNum = " + stuRefNum + " , FamRefNum = " + hold_famRef + " , FamilyNumber = " + familyRefNum + " , IsUsed = 1 , UpdateDAte = NOW();";
                                    TelmeLio.DataAccess.RunNonQueryTransaction(contactUpdate);
                                    familyRefNum = familyRefNum + 1;
                                }
                            }
                        }
                    }
                    else
                    {
                        string upload_table = "";
                        // StuRefNum and IsNewStudent are bookkeeping columns, and NumberOfContacts
                        // only describes the export's folding, so none of them is written.
                        if (colName != "StuRefNum" && colName != "IsNewStudent" && colName != "NumberOfContacts" )
                        {
                            string colName_temp = colName;
                            // Chooses the target table per column: the listed fields go to
                            // StuContactRefOther, the flags only set page state, state IDs depend
                            // on the sending state, and anything unlisted goes to Students.
                            switch (colName_temp)
                            {
                                case "EmailAddress":
                                case "EmailAddress2":
                                case "CellPhoneNumber":
                                case "EthnicityHispanic":
                                case "EthnicityIndian":
                                case "EthnicityAsian":
                                case "EthnicityBlack":
                                case "EthnicityPacificIslander":
                                case "EthnicityWhite":
                                case "LicensePlateNumber":
                                case "BirthCountry":
                                case "BirthState":
                                case "CPRCourseCompletion":

                                    upload_table = StuContactRefOtherTableName;
                                    break;
                                case "ELL_LEP_Status":

                                    // The status only sets page state for the finished message; it
                                    // is never written.
                                    ELLStatus = (colValue != "0");
                                    break;
                                case "IEPNotification":

                                    IEPStatus = (colValue != "0");
                                    break;
                                case "GeneralStateID":
                                    // A state ID from another state is not written: it is listed
                                    // in the summary and blanked, so the write below skips it. A
                                    // same-state ID is written to Students, and MarssAlternateID
                                    // follows the same rule but is written to StuContactRefOther.
                                    if (dt.Rows[0]["SentFromState"].ToString() != currentState)
                                    {
                                        if (!string.IsNullOrEmpty(colValue))
                                        {
                                            dr = dt_finished_product.NewRow();
                                            dr["ItemName"] = colName;
                                            dr["ItemInserted"] = colValue;
                                            dt_finished_product.Rows.Add(dr);
                                            colValue = "";
                                        }
                                    }
                                    else
                                    {
                                        upload_table = studentsTableName;
                                    }

                                    break;
                                case "MarssAlternateID":
                                    if (dt.Rows[0]["SentFromState"].ToString() != currentState)
                                    {
                                        if (!string.IsNullOrEmpty(colValue))
                                        { dr = dt_finished_product.NewRow();
                                            dr["ItemName"] = colName;
                                            dr["ItemInserted"] = colValue;
                                            dt_finished_product.Rows.Add(dr);
                                            colValue = "";
                                        }
                                    }
                                    else
                                    {
                                        upload_table = StuContactRefOtherTableName;
                                    }
                                    break;
                                case "ELL_LEP_Language":
                                    if (ELLStatus)
                                    {
                                        // The language is read only if ELLStatus was already set
                                        // by an earlier column.
                                        ELLLanguage = dt.Rows[0]["ELL_LEP_Language"].ToString();
                                    }
                                    break;
                                case "Grade":
                                    int newID_temp = 0;
                                    // Grade 0 passes the kindergarten group, so the new StudentID
                                    // is chosen within that group.
                                    if (colValue == "0")
                                    {
                                        string tempKinderGroup = dt.Rows[0]["KindergartenGroup"].ToString();
                                        newID_temp = CreateNewStudentID(0, colValue, tempKinderGroup);
                                    }
                                    else
                                    {
                                        newID_temp = CreateNewStudentID(0, colValue, "");
                                    }

                                    // Grade and the newly chosen StudentID are written together
                                    // here, which is why Grade is left out of the general write
                                    // below.
                                    studentQuery = studentQuery + "UPDATE " + studentsTableName + " SET StudentID = " + newID_temp.ToString() + ", Grade = " + SqlLiteral(colValue) + " WHERE StuRefNum = " + stuRefNum + ";";
                                    if (!string.IsNullOrEmpty(colValue))
                                    {
                                        dr = dt_finished_product.NewRow();
                                        dr["ItemName"] = colName;
                                        dr["ItemInserted"] = colValue;
                                        dt_finished_product.Rows.Add(dr);
                                    }
                                    break;
                                case "DateofBirth":
                                    upload_table = studentsTableName;
                                    //change date format 
                                    if (!string.IsNullOrEmpty(colValue))
                                    {
                                        // Birth date text from the archive is converted to MySQL
                                        // date form before it is written.
                                        colValue = Common_thread_safe.ReformatDateForMySQL(colValue);
                                    }
                                    break;
                                case "LastName":
                                    upload_table = studentsTableName;
                                    // The returned name is built in column order; with the
                                    // export's order this gives the first name, then the last
                                    // name.
                                    studentName = studentName + colValue + " ";
                                    // Names are cleaned with StringCleaner here and then written
                                    // without MySqlHelper escaping.
                                    colValue = Common_thread_safe.StringCleaner(colValue);
                                    break;
                                case "FirstName":
                                    upload_table = studentsTableName;
                                    studentName = studentName + colValue + " ";
                                    colValue = Common_thread_safe.StringCleaner(colValue);
                                    break;
                                default:
                                    upload_table = studentsTableName;

                                    break;
                            }

                            // Grade was written above, and the state, IEP and ELL columns are only
                            // flags, so they are left out; empty values never produce an update.
                            if (colName != "Grade" && colName != "SentFromState" && colName != "IEPNotification" && colName != "ELL_LEP_Status" && colName != "ELL_LEP_Language")
                            {
                                if (!string.IsNullOrEmpty(colValue) )
                                {
                                    // Only the names skip escaping, because they already went
                                    // through StringCleaner.
                                    string sqlValue = (colName == "LastName" || colName == "FirstName") ? colValue : MySqlHelper.EscapeString(colValue);
                                    studentQuery = studentQuery + "UPDATE " + upload_table + " SET " + QuoteIdentifier(colName) + " = '" + sqlValue + "' WHERE StuRefNum = " + stuRefNum + ";";
                                    if (colName == "CPRCourseCompletion")
                                    {
                                        dr = dt_finished_product.NewRow();
                                        dr["ItemName"] = colName;
                                        // CPR completion is summarized with a label for 1 and for
                                        // 2; any other value is shown as 0 - No.
                                        switch (dt.Rows[0]["CPRCourseCompletion"].ToString())
                                        {
                                            case "1":
                                                dr["ItemInserted"] = "1 - Yes";
                                                break;
                                            case "2":
                                                dr["ItemInserted"] = "2 - Exempt";
                                                break;
                                            case "0":
                                            default:
                                                dr["ItemInserted"] = "0 - No";
                                                break;
                                        }
                                        dt_finished_product.Rows.Add(dr);
                                    }
                                   // Dont import values based on the state data it is coming from.
                                    else if (colName != "MarssAlternateID" || colName != "GeneralStateID")
                                    {
                                        dr = dt_finished_product.NewRow();
                                        dr["ItemName"] = colName;
                                        dr["ItemInserted"] = colValue;
                                        dt_finished_product.Rows.Add(dr);
                                    }
                                }
                            }
                        }
                    }
                }

                //IS Elgilble Activity Participation.
                studentQuery = studentQuery + "UPDATE " + StuContactRefOtherTableName + " SET IsIneligibleActivityParticipation = 0, IsIneligibleActivityEntry = 0 " +
                    "WHERE StuRefNum = " + stuRefNum + ";";

                //is Eligible Actvity Entry and homeless -- items defaulting to not having it.
                DataTable dt_homeless = Student.LoadHomelessTypes();
                // Homeless is set to the value of the first homeless type whose text contains Not
                // Applicable, or to 0 when none does.
                var theValue = "0";
                for (int index = 0; index < dt_homeless.Rows.Count; index++)
                {
                    if (dt_homeless.Rows[index]["Text"].ToString().Contains("Not Applicable"))
                    {
                        theValue = dt_homeless.Rows[index]["Value"].ToString();
                        break;
                    }
                }

                string ellQuery = "";
                if (currentState == "IA")
                {
                    // Iowa also sets LEPPart to the ELL status whose value is 99, taken from
                    // Student.LoadEllStatus.
                    string iowaEllStatus = Student.LoadEllStatus().Select("Value = '99'")[0]["Value"].ToString();
                    ellQuery = ", LEPPart = " + iowaEllStatus + " ";
                }

                // Homeless and, for Iowa, LEPPart are set in one update on the Students row.
                studentQuery = studentQuery + "UPDATE " + studentsTableName + " SET Homeless = " + theValue + ellQuery + " WHERE StuRefNum = " + stuRefNum + ";";


                if (studentQuery != "")
                {
                    string queryHolder = "";
                    // The collected statements are split on ';' and regrouped; the piece after the
                    // final ';' is empty, hence the loop stops one short.
                    string[] queries = studentQuery.Split(';');
                    int queryCount = 0;
                    for (int row = 0; row < queries.Length - 1; row++)
                    {
                        queryHolder = queryHolder + queries[row] + ";";
                        queryCount++;
                        // At most 1000 statements go into each RunNonQueryTransaction call; the
                        // remainder runs after the loop.
                        if (queryCount >= 1000)
                        {
                            if (queryHolder != "")
                            {
                                TelmeLio.DataAccess.RunNonQueryTransaction(queryHolder);
                                queryHolder = "";
                                queryCount = 0;
                            }
                        }
                    }

                    if (queryHolder != "")
                    {
                        TelmeLio.DataAccess.RunNonQueryTransaction(queryHolder);
                        queryHolder = "";
                        queryCount = 0;
                    }
                }
            }
            // Removes the trailing space left by building the name.
            return studentName.Trim();
        }
        /// <summary>
        /// Prepares the activity mapping step. It loads every activity definition from the building
        /// 0 table and from each building's table and adds a No Selection row at the top. It then
        /// binds the student's imported activities to gv_activities, whose row dropdowns use
        /// dt_school_Activities.
        /// </summary>
        protected void GetSchoolActivities(DataTable dt, DataTable dt_building)
        {


            if (dt.Rows.Count != 0)
            {

                string stuRefNum = dt.Rows[0]["StuRefNum"].ToString();

                // For an existing student, stored activities in every building are cleared before
                // the mapping grid is shown.
                if (!Convert.ToBoolean(dt.Rows[0]["IsNewStudent"]))
                {
                    DeletePreviousStudentActivities(stuRefNum, dt_building);
                }

                string theTable = SqlTableDefinitions_Thread_Safe.GetABuildingNumTablename("Activities_DefsMain", 0);
                int currentSchoolYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);


                string unions = "";
                foreach(DataRow bldg in dt_building.Rows)
                {
                    Int16 tempBuildingNumber = Convert.ToInt16(bldg["dbBuildingNumber"]);
                    string otherTableName = SqlTableDefinitions_Thread_Safe.GetABuildingNumTablename("Activities_DefsMain", tempBuildingNumber);
                    unions = unions + " UNION SELECT ActivityName AS 'School_Activity', ActivityCode, " + tempBuildingNumber.ToString() + ", AutoSequenceID FROM " + otherTableName + " ";
                }

                // The union takes its column names from the first SELECT, whose third column is
                // the text BuildingNumber rather than a number. Rows from the building 0 table
                // carry that text, which btn_import_activities_Click fails to convert and maps to
                // building 0.
                string selectStatement = "SELECT ActivityName AS 'School_Activity', ActivityCode,'BuildingNumber', AutoSequenceID FROM " + theTable + unions + "ORDER BY 'School_Activity';";
                DataTable dt_acts = TelmeLio.DataAccess.RunSqlQuerywithDataTable(selectStatement);

                //Add a no selection line. 
                DataRow newRow = dt_acts.NewRow();
                // The No Selection row has AutoSequenceID 0 and no building, so an activity left
                // on it is skipped at import.
                newRow["School_Activity"] = "No Selection";
                newRow["AutoSequenceID"] = 0;
                dt_acts.Rows.InsertAt(newRow, 0);

                // Both tables are stored so the dropdown events can map each row's choice.
                dt_school_Activities = dt_acts;
                dt_student_Activities = dt;
                gv_activities.DataSource = dt;
                gv_activities.DataBind();
            }
        }
        /// <summary>
        /// Deletes the student's activities from the building 0 table and from each building's
        /// table in one call.
        /// </summary>
        protected void DeletePreviousStudentActivities(string stuRefNum, DataTable dt_building)
        {
            var theTable = SqlTableDefinitions_Thread_Safe.GetABuildingNumTablename("Activities_Student", 0);
            var deleteStudentActivities = "DELETE FROM " + theTable + " WHERE StuRefNum = " + stuRefNum + ";";
            for (int i = 0; i < dt_building.Rows.Count; i++)
            {
                var buildingNum = Convert.ToInt16(dt_building.Rows[i]["DbBuildingNumber"]);
                theTable = SqlTableDefinitions_Thread_Safe.GetABuildingNumTablename("Activities_Student", buildingNum);
                deleteStudentActivities = deleteStudentActivities + "DELETE FROM " + theTable + " WHERE StuRefNum = " + stuRefNum + ";";
            }

            if (!string.IsNullOrEmpty(deleteStudentActivities))
            {
                TelmeLio.DataAccess.RunNonQueryTransaction(deleteStudentActivities);
            }
        }
        /// <summary>
        /// Inserts the imported immunizations. Blank DateType and Exemption become 0, and the date
        /// written is the display string immDate converted back to MySQL form, so its precision
        /// follows DateType.
        /// </summary>
        protected void UploadNewStudentImmunizations(DataTable dt)
        {

            if (dt.Rows.Count != 0)
            {
                string stuRefNum = dt.Rows[0]["StuRefNum"].ToString();
                // An existing student's immunizations are replaced, not merged.
                if (!Convert.ToBoolean(dt.Rows[0]["IsNewStudent"]))
                {
                    DeletePreviousStudentImmunizations(stuRefNum);
                }

                string immTable = "Immunizations";
                string uploadImms = "";

                foreach (DataRow data in dt.Rows)
                {
                    int dateType;
                    if (data["DateType"].ToString() != "")
                    {
                        dateType = Convert.ToInt16(data["DateType"]);
                    }
                    else
                    {
                        dateType = 0;
                    }
                    string immDate = data["immDate"].ToString();
                    DateTime immDateTime = Convert.ToDateTime(data["Date"]);
                    int exemption;
                    if (data["Exemption"].ToString() != "")
                    {
                        exemption = Convert.ToInt16(data["Exemption"]);
                    }
                    else
                    {
                        exemption = 0;
                    }
                    bool atSchool = Convert.ToBoolean(data["AtSchool"]);
                    bool valid = Convert.ToBoolean(data["Valid"]);
                    string source = MySqlHelper.EscapeString(data["Source"].ToString());
                    string comment = Common_thread_safe.StringCleaner(data["Comment"].ToString());
                    string immType = data["ImmType"].ToString();
                    string dose = MySqlHelper.EscapeString(data["Dose"].ToString());

                    // All rows are collected into one string and sent in a single
                    // RunNonQueryTransaction call; the C# booleans print as True or False, which
                    // MySQL reads as boolean literals.
                    uploadImms = uploadImms + "INSERT INTO " + immTable + " (StuRefNum, Date, Type, IsAdministeredAtSchool, IsValid, Dose, Source, Comment, DateType, Exemption, UpdateDate) " +
                        "VALUES(" + stuRefNum + ", '" + MySqlHelper.EscapeString(Common_thread_safe.ReformatDateForMySQL(immDate)) + "', " + SqlLiteral(immType) + ", " + atSchool + ", " + valid + ", '" + dose + "', '" + source + "','" + comment + "', " + dateType.ToString() + ", " + exemption.ToString() + ", NOW());";
                }

                if (!string.IsNullOrEmpty(uploadImms))
                {
                    TelmeLio.DataAccess.RunNonQueryTransaction(uploadImms);
                }
            }
        }
        /// <summary>
        /// Deletes every immunization row for the student.
        /// </summary>
        protected void DeletePreviousStudentImmunizations(string stuRefNum)
        {

            string immTable = "Immunizations";
            var deleteImms = "DELETE FROM " + immTable + " WHERE StuRefNum = " + stuRefNum + ";";
            TelmeLio.DataAccess.RunNonQueryTransaction(deleteImms);
        }
        /// <summary>
        /// Inserts the imported discipline records into the current building's discipline table for
        /// the current year; every row is marked finished.
        /// </summary>
        protected void UploadNewStudentDiscipline(DataTable dt)
        {
            if (dt.Rows.Count != 0)
            {
                int buiding_number = Convert.ToInt16(Lic_Specs.CurrentBuildingSpecs().lic_Number);
                string stuRefNum = dt.Rows[0]["StuRefNum"].ToString();
                if (!Convert.ToBoolean(dt.Rows[0]["IsNewStudent"]))
                {
                    // For an existing student, only the current building's discipline table is
                    // cleared.
                    DeletePreviousStudentDiscipline(stuRefNum, buiding_number);
                }

                string dispTableName = SqlTableDefinitions.GetYearAndBuildingNumTablename("Discipline", buiding_number);

                string queryHolder = "";

                foreach (DataRow data in dt.Rows)
                {
                    //changes dates to suttable format for mysql
                    string dDate = "'" + MySqlHelper.EscapeString(Common_thread_safe.ReformatDateForMySQL(data["dDate"].ToString())) + "'";

                    // A blank removal date becomes SQL NULL; a present one is reformatted, escaped
                    // and quoted.
                    string removalDate = data["RemovalDate"].ToString();
                    if (!string.IsNullOrEmpty(removalDate))
                    {
                        removalDate = "'" + MySqlHelper.EscapeString(Common_thread_safe.ReformatDateForMySQL(removalDate)) + "'";
                    }
                    else
                    {
                        removalDate = "NULL";
                    }
                    string removal2Date = data["Removal2Date"].ToString();
                    if (!string.IsNullOrEmpty(removal2Date))
                    {
                        removal2Date = "'" + MySqlHelper.EscapeString(Common_thread_safe.ReformatDateForMySQL(removal2Date)) + "'";
                    }
                    else
                    {
                        removal2Date = "NULL";
                    }

                    string violation = data["ViolationCode"].ToString();
                    if (string.IsNullOrEmpty(violation))
                    {
                        // A blank violation code gets the fixed default 1004.
                        violation = "1004";
                    }
                    string consqCode1 = data["ConsequenceCode1"].ToString();
                    string consqCode2 = data["ConsequenceCode2"].ToString();

                    string removal1length = data["LengthInDays"].ToString();
                    string removal2Length = data["LengthInDaysRemoval2"].ToString();
                    string actualRemoval1length = data["ActualRemovalLength"].ToString();
                    string actualRemoval2Length = data["ActualRemoval2Length"].ToString();
                    string weaponType = MySqlHelper.EscapeString(data["WeaponType"].ToString());
                    string seriousBodilyInjury = data["SeriousBodilyInjury"].ToString();
                    string modifiedTerm = MySqlHelper.EscapeString(data["ModifiedTerm"].ToString());
                    string modifiedTerm2 = MySqlHelper.EscapeString(data["ModifiedTerm2"].ToString());
                    string earlyReinstatenCond1 = data["EarlyReinstatementCondition"].ToString();
                    string earlyReinstatenCond2 = data["EarlyReinstatementCondition2"].ToString();

                    // Numeric and boolean-looking fields go through SqlLiteral, so they are
                    // written unquoted when they parse and quoted otherwise.
                    queryHolder = queryHolder + "INSERT INTO " + dispTableName + " (StuRefNum, DateAndTime, RemovalDate, Removal2Date, LengthInDays, LengthInDaysRemoval2, ActualRemovalLength, ActualRemoval2Length, WeaponType, SeriousBodilyInjury, ModifiedTerm, ModifiedTerm2, EarlyReinstatementCondition, EarlyReinstatementCondition2, ViolationCode, ConsequenceCode1, ConsequenceCode2, IsFinished, UpdateDate) " +
                    "Values(" + stuRefNum + ", " + dDate + ", " + removalDate + ", " + removal2Date + ", " + SqlLiteral(removal1length) + ", " + SqlLiteral(removal2Length) + ", " + SqlLiteral(actualRemoval1length) + ", " + SqlLiteral(actualRemoval2Length) + ", '" + weaponType + "', " + SqlLiteral(seriousBodilyInjury) + ", '" + modifiedTerm + "', '" + modifiedTerm2 + "', " + SqlLiteral(earlyReinstatenCond1) + ", " + SqlLiteral(earlyReinstatenCond2) + ", " + SqlLiteral(violation) + ", " + SqlLiteral(consqCode1) + ", " + SqlLiteral(consqCode2) + ", true, NOW()); ";
                }

                if (!string.IsNullOrEmpty(queryHolder))
                {
                    TelmeLio.DataAccess.RunNonQueryTransaction(queryHolder);
                }
            }
        }
        /// <summary>
        /// Removes the student's discipline rows from the given building's table for the current
        /// year.
        /// </summary>
        protected void DeletePreviousStudentDiscipline(string stuRefNum, int building_number)
        {
            var discTable = SqlTableDefinitions.GetYearAndBuildingNumTablename("Discipline", building_number);
            var deleteDiscipline = "DELETE FROM " + discTable + " WHERE StuRefNum = " + stuRefNum + ";";
            TelmeLio.DataAccess.RunNonQueryTransaction(deleteDiscipline);
        }
        /// <summary>
        /// Inserts the imported transcript rows into the current building's tables. Each row is
        /// matched to an existing course by name, weight, school year and building, and to a grade
        /// by name and year. An unmatched course is created with the next free course number for
        /// its year.
        /// </summary>
        protected void UploadNewStudentTranscripts(DataTable dt, DataTable dt_buiding)
        {
            //get the names of all the tables that are going to be created.
            string stuRefNum = dt.Rows[0]["StuRefNum"].ToString();
            // An existing student's transcript rows are removed in every building before the new
            // rows are inserted.
            if (!Convert.ToBoolean(dt.Rows[0]["IsNewStudent"]))
            {
                DeletePreviousStudentTranscriptInformation(stuRefNum, dt_buiding);
            }

            int buiding_number = Convert.ToInt16(Lic_Specs.CurrentBuildingSpecs().lic_Number);
            string coursesTableName = SqlTableDefinitions_Thread_Safe.GetABuildingNumTablename("Transcript_Courses", buiding_number);
            string transcriptTableName = SqlTableDefinitions_Thread_Safe.GetABuildingNumTablename("Transcript_Students", buiding_number);

            //get the time periods for this data.
            List<string> timePeriods = new List<string>();

            // The distinct years decide which course and grade lists are loaded.
            for (int row = 0; row < dt.Rows.Count; row++)
            {
                var year = Convert.ToInt32(dt.Rows[row]["Year"]).ToString();
                if (!timePeriods.Contains(year))
                {
                    timePeriods.Add(year);
                }

            }

            string[] valueArray = timePeriods.ToArray();

            // Called with an empty filter and a limit of 1000 rows per building table.
            DataTable dt_courses = LoadCourseList("LIMIT 1000", "", valueArray);
            DataTable dt_grades = LoadTranscriptGrades(valueArray);
            string queryHolder = "";

            foreach (DataRow row in dt.Rows)
            {
                string cNum = row["CourseNum"].ToString();
                string cName = row["CourseName"].ToString();
                string cWeight = row["CourseWeight"].ToString();
                string year = Convert.ToInt32(row["Year"]).ToString();
                string yearxxyy = year.Substring(2, 2);
                // Converts the transcript year to yearXXYY: a Year ending in 05 gives 04 and 05,
                // so 0405. The zero padding covers a single-digit previous year.
                int calc_year = Convert.ToInt16(yearxxyy) - 1;
                string calcYearXXYY = "";
                if(calc_year.ToString().Length == 1)
                {
                    calcYearXXYY = "0" + calc_year.ToString() + yearxxyy;
                }
                else
                {
                    calcYearXXYY = calc_year.ToString() + yearxxyy;
                }
                // The exported grade number is kept unless a grade with the same name exists for
                // that year here; that grade's number then replaces it.
                int gradeNum = Convert.ToInt16(row["GradeNumber"]);
                var gradeName = row["GradeName"].ToString();
                DataRow[] foundRows = dt_grades.Select("YearXXYY = '" + calcYearXXYY + "' AND GradeName = '" + gradeName + "'");
                if(foundRows.Length != 0)
                {
                    gradeNum = Convert.ToInt16(foundRows[0]["GradeNumber"]);
                }
                string gradeLevel = row["GradeLevel"].ToString();
                bool GPA = Convert.ToBoolean(row["IsGPA"]);
                // Every imported row is stored as a transfer grade; in the matched-course insert
                // it is also always counted toward credit.
                bool gcr = true;
                string comment = Common_thread_safe.StringCleaner(row["Comment"].ToString());
                string creditsA = row["CreditsAttemptedOverride"].ToString();
                string creditsE = row["CreditsEarnedOverride"].ToString();
                bool isTransfer = true;
                // Apostrophes become spaces so the name can sit inside the quoted Select filter
                // below; a created course keeps the changed name.
                cName = cName.Replace("'", " ");

                // The course lookup needs name, weight, yearXXYY and the current building to match
                // exactly; the weight is compared as the exported text.
                DataRow[] row_course = dt_courses.Select("CourseName = '" + cName + "' AND Weight = '" + cWeight + "' AND YearXXYY = '" + calcYearXXYY + "' AND BuildingNumber = '" + buiding_number + "'");
                if (row_course.Length != 0)
                {
                    // A matched course supplies the course number, the year to store and its term
                    // type, which becomes the term number.
                    string cNumb = row_course[0]["CourseNum"].ToString();
                    string cYear = row_course[0]["YearForTranscript"].ToString();
                    string tNum = row_course[0]["Term"].ToString();
                    queryHolder = queryHolder + "INSERT INTO " + transcriptTableName + " (CourseNum, Year, StuRefNum, TermNumber, GradeNumber, IsStudentInGPA, IsStudentInGCR, IsTransferGrade, GradeLevel, Comment, InstitutionProviding, CreditsAttemptedOverride, CreditsEarnedOverride) VALUES(" + cNumb + ", " + cYear + ", " + stuRefNum + ", " + tNum + ", '" + gradeNum.ToString() + "', " + GPA + ", " + gcr + ", " + isTransfer + ", " + SqlLiteral(gradeLevel) + ", '" + comment + "', '', " + SqlLiteral(creditsA) + ", " + SqlLiteral(creditsE) + ");";
                }
                else
                {
                    // A new course number looks only at existing numbers below 1000 for that year.
                    // The search starts at 600 for older years and at 1 from the threshold year
                    // on, and moves past the highest existing number. Example: existing 600 and
                    // 601 give 602.
                    string maxCourseNum = "SELECT DISTINCT tc.CourseNum , tc.Year FROM " + coursesTableName + " tc WHERE tc.CourseNum < " + 1000.ToString() + " AND tc.Year = " + year + " ORDER BY tc.CourseNum;";
                    DataTable dt_maxCourseNum = TelmeLio.DataAccess.RunSqlQuerywithDataTable(maxCourseNum);
                    int newCourseNum = 600;
                    if(Convert.ToInt32(year) >= 2022)
                    {
                        newCourseNum = 1;
                    }

                    // The rows are sorted by CourseNum, so each existing number at or above the
                    // candidate pushes it one past that number.
                    foreach (DataRow r in dt_maxCourseNum.Rows)
                    {
                        var maxTemp = Convert.ToInt16(r["CourseNum"]);
                        if (newCourseNum <= maxTemp)
                        {
                            newCourseNum = maxTemp + 1;
                        }
                    }

                    var tNum = row["TermNumber"].ToString();

                    string isGCR_course = row["IsCourseInGCR"].ToString();

                    int ediCode = 0;
                    // Only Wisconsin carries the state course code; elsewhere it is stored as 0.
                    if (Lic_Specs.CurrentBuildingSpecs().lic_State == "WI")
                    {
                        if (row["RalvoBexCourseCode"].ToString() != "")
                        {
                            ediCode = Convert.ToInt16(row["RalvoBexCourseCode"]);
                        }
                        else
                        {
                            ediCode = 0;
                        }
                    }

                    // The course is created at once, outside the batched transcript inserts, with
                    // divisor 1 and default codes.
                    TelmeLio.DataAccess.RunNonQueryTransaction("INSERT INTO " + coursesTableName + " SET CourseNum = " + newCourseNum.ToString() + 
                        " , UserCourseID = '" + MySqlHelper.EscapeString(cNum) + "' , Year = " + year + ", CourseName = '" + MySqlHelper.EscapeString(cName) + "', CourseWeight = " + SqlLiteral(cWeight) + ", Divisor = 1 , IsCourseInGPA = " + GPA + ", IsCourseInGCR = " + SqlLiteral(isGCR_course) + ", IsCourseOnReportCard = 1 " +
                        ", GradingScaleType = 0 , CourseArea = 0 , CourseTitle = 0 , CourseSite = 0 , AccredProgArea = 0 , InstitutionProvidingCourse = NULL , NcesCode = NULL , RalvobexCourseCode = " + ediCode.ToString() + ", UpdateDate = NOW();");

                    queryHolder = queryHolder + "INSERT INTO " + transcriptTableName + " SET CourseNum = " + newCourseNum.ToString() + ", Year = " + year + ", StuRefNum = " + stuRefNum + ", TermNumber = " + SqlLiteral(tNum) + ", GradeNumber = " + gradeNum.ToString() + ", IsStudentInGPA = " + GPA + ", IsStudentInGCR = " + SqlLiteral(isGCR_course) + ", IsTransferGrade = " + gcr + ", GradeLevel = " + SqlLiteral(gradeLevel) + ", Comment = '" + comment + "', InstitutionProviding = 0, CreditsAttemptedOverride = " + SqlLiteral(creditsA) + ", CreditsEarnedOverride = " + SqlLiteral(creditsE) + ";";
                }
                                
            }

            // All transcript rows are sent together at the end.
            if (!string.IsNullOrEmpty(queryHolder))
            {
                TelmeLio.DataAccess.RunNonQueryTransaction(queryHolder);
            }
        }
        /// <summary>
        /// Looks up course rows for the given years in every building's course table for each year,
        /// tagging each row with its yearXXYY, building and transcript year. For each building it
        /// tries a name or ID match on the filter text, then a SCED code match, then courses with
        /// an empty name, and each fallback runs only when the previous query returned nothing. The
        /// Merge call adds a building's rows to the returned table.
        /// </summary>
        protected DataTable LoadCourseList(string limit, string expression, string[] years)
        {
            //this will load all courses regardless of who it has..
            DataTable dt = new DataTable();
            string yearXXYY = "";
            for (int i = 0; i < years.Length; i++)
            {
                string theYear = years[i];
                string yearxxyy = theYear.Substring(2, 2);
                int calc_year = Convert.ToInt16(yearxxyy) - 1;
                
                if (calc_year.ToString().Length == 1)
                {
                    yearXXYY = "0" + calc_year.ToString() + yearxxyy;
                }
                else
                {
                    yearXXYY = calc_year.ToString() + yearxxyy;
                }

                //get a list of all of the buildings this year has and search through all those databases
                DataTable dt_buildings = Lic_Specs.GetBuildings(yearXXYY);

                // Buildings come from Lic_Specs for that specific year, so courses are read from
                // each building that existed then.
                for (int x = 0; x < dt_buildings.Rows.Count; x++)
                {
                    int buildingNum = Convert.ToInt16(dt_buildings.Rows[x]["BuildingNumber"]);
                    string expandedFilterStatement = "";

                    string tableName = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Courses", yearXXYY, buildingNum);
                    DataTable dt2 = new DataTable();

                    // From the threshold year on, course IDs are matched and sorted through
                    // UserCourseID, cast to a number for sorting; earlier years use CourseNum.
                    if (Convert.ToInt32(theYear) >= 2022)
                    {
                        // With an empty filter, the LIKE matches any course whose name or ID is
                        // not NULL.
                        expandedFilterStatement = "WHERE (CourseName LIKE '%" + expression + "%' OR UserCourseID LIKE '%" + expression + "%') ";

                        dt2 = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT CAST(CourseNum AS CHAR) AS CourseNum "
                            + ", UserCourseID , CAST(UserCourseID AS SIGNED) AS CourseNumSort "
                            + ", (CASE WHEN CourseName IS NULL THEN '*Available Course*' WHEN CourseName = '' THEN '*Available Course*' ELSE CourseName END) AS CourseName "
                            + ", Weight , CourseTermType AS Term , '" + yearXXYY + "' AS YearXXYY , '" + buildingNum.ToString() + "' AS BuildingNumber "
                            + ", '" + theYear + "' AS YearForTranscript "
                            + "FROM " + tableName + " " + expandedFilterStatement + "ORDER BY CourseNumSort " + limit + ";");
                        if (dt2.Rows.Count == 0)
                        {
                            expandedFilterStatement = "WHERE (c.SCEDCode LIKE '%" + expression + "%')";
                            dt2 = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT "
                                + "CAST(CourseNum AS CHAR) AS CourseNum , UserCourseID , CAST(UserCourseID AS SIGNED) AS CourseNumSort , '" + yearXXYY + "' AS YearXXYY , "
                                + "(CASE WHEN CourseName IS NULL THEN '*Available Course*' WHEN CourseName = '' THEN '*Available Course*' ELSE CourseName END) AS CourseName , "
                                + "Weight , "
                                + "CourseTermType AS Term , '" + buildingNum.ToString() + "' AS BuildingNumber "
                                + ", '" + theYear + "' AS YearForTranscript "
                                + "FROM " + tableName + " c " + expandedFilterStatement + "ORDER BY CourseNumSort " + limit + ";");
                        }
                        if (dt2.Rows.Count == 0)
                        {
                            expandedFilterStatement = "WHERE (CourseName = '' OR CourseName IS NULL)";
                            dt2 = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT CAST(CourseNum AS CHAR) AS CourseNum "
                                + ", UserCourseID , CAST(UserCourseID AS SIGNED) AS CourseNumSort , (CASE WHEN CourseName IS NULL THEN '*Available Course*' WHEN CourseName = '' THEN '*Available Course*' ELSE CourseName END) AS CourseName "
                                + ", Weight, CourseTermType AS Term , '" + yearXXYY + "' AS YearXXYY , '" + buildingNum.ToString() + "' AS BuildingNumber "
                                + ", '" + theYear + "' AS YearForTranscript "
                                + "FROM " + tableName + " " + expandedFilterStatement + "ORDER BY CourseNumSort " + limit + ";");
                        }
                    }
                    else
                    {
                        expandedFilterStatement = "WHERE (CourseName LIKE '%" + expression + "%' OR CourseNum LIKE '%" + expression + "%') ";

                        dt2 = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT CAST(CourseNum AS CHAR) AS CourseNum "
                            + ", UserCourseID , CourseNum AS CourseNumSort "
                            + ", (CASE WHEN CourseName IS NULL THEN '*Available Course*' WHEN CourseName = '' THEN '*Available Course*' ELSE CourseName END) AS CourseName "
                            + ", Weight , CourseTermType AS Term , '" + yearXXYY + "' AS YearXXYY , '" + buildingNum.ToString() + "' AS BuildingNumber "
                            + ", '" + theYear + "' AS YearForTranscript "
                            + "FROM " + tableName + " " + expandedFilterStatement + "ORDER BY CourseNumSort " + limit + ";");
                        if (dt2.Rows.Count == 0)
                        {
                            expandedFilterStatement = " WHERE (c.SCEDCode like '%" + expression + "%')";
                            dt2 = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT CAST(CourseNum AS CHAR) AS CourseNum "
                                + ", CourseNum AS CourseNumSort , '" + yearXXYY + "' AS YearXXYY "
                                + ", (CASE WHEN CourseName IS NULL THEN '*Available Course*' WHEN CourseName = '' THEN '*Available Course*' ELSE CourseName END) AS CourseName "
                                + ", Weight , CourseTermType AS Term , '" + buildingNum.ToString() + "' AS BuildingNumber "
                                + ", '" + theYear + "' AS YearForTranscript "
                                + "FROM " + tableName + " c " + expandedFilterStatement + " ORDER BY CourseNumSort " + limit + ";");
                        }
                        if (dt2.Rows.Count == 0)
                        {
                            expandedFilterStatement = " WHERE (CourseName = '' OR CourseName IS NULL)";
                            dt2 = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT CAST(CourseNum AS CHAR) AS CourseNum "
                                + ", CourseNum AS CourseNumSort , (CASE WHEN CourseName IS NULL THEN '*Available Course*' WHEN CourseName = '' THEN '*Available Course*' ELSE CourseName END) AS CourseName "
                                + ", Weight, CourseTermType AS Term , '" + yearXXYY + "' AS YearXXYY , '" + buildingNum.ToString() + "' AS BuildingNumber "
                                + ", '" + theYear + "' AS YearForTranscript "
                                + "FROM " + tableName + " " + expandedFilterStatement + " ORDER BY CourseNumSort " + limit + ";");
                        }
                        // Adds this building's rows to the combined result.
                        dt.Merge(dt2);
                        if (dt2.Rows.Count == 0)
                        {
                            expandedFilterStatement = "WHERE (c.SCEDCode LIKE '%" + expression + "%')";
                            dt2 = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT CAST(CourseNum AS CHAR) AS CourseNum "
                                + ", UserCourseID , CourseNum AS CourseNumSort , '" + yearXXYY + "' AS YearXXYY "
                                + ", (CASE WHEN CourseName IS NULL THEN '*Available Course*' WHEN CourseName = '' THEN '*Available Course*' ELSE CourseName END) AS CourseName "
                                + ", Weight , CourseTermType AS Term , '" + buildingNum.ToString() + "' AS BuildingNumber "
                                + ", '" + theYear + "' AS YearForTranscript "
                                + "FROM " + tableName + " c " + expandedFilterStatement + "ORDER BY CourseNumSort " + limit + ";");
                        }

                        if (dt2.Rows.Count == 0)
                        {
                            expandedFilterStatement = "WHERE (CourseName = '' OR CourseName IS NULL)";
                            dt2 = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT CAST(CourseNum AS CHAR) AS CourseNum "
                                + ", UserCourseID , CourseNum AS CourseNumSort , (CASE WHEN CourseName IS NULL THEN '*Available Course*' WHEN CourseName = '' THEN '*Available Course*' ELSE CourseName END) AS CourseName "
                                + ", Weight, CourseTermType AS Term , '" + yearXXYY + "' AS YearXXYY , '" + buildingNum.ToString() + "' AS BuildingNumber "
                                + ", '" + theYear + "' AS YearForTranscript "
                                + "FROM " + tableName + " " + expandedFilterStatement + "ORDER BY CourseNumSort " + limit + ";");
                        }
                    }
                }
            }

            return dt;
        }
        /// <summary>
        /// Loads grade names and numbers for each given year from the current building's grade
        /// table, tagged with yearXXYY for the lookup in UploadNewStudentTranscripts.
        /// </summary>
        protected DataTable LoadTranscriptGrades(string[] years)
        {

            string gradesTableName = SqlTableDefinitions.GetABuildingNumTablename("Transcript_Grades");
            DataTable dt = new DataTable();
            string yearXXYY = "";

            for (int i = 0; i < years.Length; i++)
            {
                string theYear = years[i];
                string yearxxyy = theYear.Substring(2, 2);
                int calc_year = Convert.ToInt16(yearxxyy) - 1;
                if (calc_year.ToString().Length == 1)
                {
                    yearXXYY = "0" + calc_year.ToString() + yearxxyy;
                }
                else
                {
                    yearXXYY = calc_year.ToString() + yearxxyy;
                }
                // The filter uses the full transcript year, while the tag uses the yearXXYY
                // derived from it.
                string expandedFilterStatement = "WHERE Year = " + theYear + ";";

                DataTable dt2 = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT GradeName, GradeNumber, Year, '"
                        + yearXXYY + "' AS YearXXYY FROM " + gradesTableName + " " + expandedFilterStatement);

                dt.Merge(dt2);
            }
            return dt;
        }
        /// <summary>
        /// Deletes the student's transcript rows from each building's table in one call.
        /// </summary>
        protected void DeletePreviousStudentTranscriptInformation(string stuRefNum, DataTable dt_building)
        {
            string selectStatement3 = "";
            for (int i = 0; i < dt_building.Rows.Count; i++)
            {
                int buildingNum = Convert.ToInt16(dt_building.Rows[i]["DbBuildingNumber"]);
                string tableName = SqlTableDefinitions_Thread_Safe.GetABuildingNumTablename("Transcript_Students", buildingNum);
                selectStatement3 = selectStatement3 + "DELETE FROM " + tableName + " WHERE StuRefNum = " + stuRefNum + ";";
            }
            if (!string.IsNullOrEmpty(selectStatement3))
            {
                TelmeLio.DataAccess.RunNonQueryTransaction(selectStatement3);
            }
        }
        /// <summary>
        /// Deletes every health history row for the student.
        /// </summary>
        protected void DeletePreviousStudentHealthHistory(string stuRefNum)
        {

            string historyTableName = "HealthHistory";
            TelmeLio.DataAccess.RunNonQueryTransaction("DELETE FROM " + historyTableName + " WHERE StuRefNum = " + stuRefNum);
        }
        /// <summary>
        /// Every data row's dropdown gets the full activity list; no value field is set, so each
        /// item's value is its name.
        /// </summary>
        protected void gv_activities_RowDataBound(Object sender, GridViewRowEventArgs e)
        {
            if (e.Row.RowType == DataControlRowType.DataRow)
            {
                var theDDL = (DropDownList)e.Row.FindControl("ddl_activities");
                if (theDDL != null)
                {
                    theDDL.DataSource = dt_school_Activities;
                    theDDL.DataTextField = "School_Activity";
                    theDDL.DataBind();

                }
            }
        }
        /// <summary>
        /// Records the activity chosen in a grid row. The row index is read from the dropdown's
        /// UniqueID, and the chosen name is looked up in dt_school_Activities. Its ID, building and
        /// name are then written onto that row of dt_student_Activities; a name that is not found
        /// changes nothing.
        /// </summary>
        protected void ddl_activities_SelectedIndexChanged(Object sender, EventArgs e)
        {
            DropDownList ddlSender = (DropDownList)sender;
            string ddl_id = ddlSender.UniqueID;
            int count = 0;
            for (int i = 0; i < ddl_id.Length; i++)
            {
                if (ddl_id[i] == '$')
                {
                    count++;
                }
                if (count == 3)
                {
                    // Takes the five characters after the third '$', keeps their last two digits
                    // and subtracts 2. Example: a segment ctl05 gives 5 - 2 = 3, row index 3;
                    // ctl02 maps to row 0.
                    int rowNum = Convert.ToInt16(ddl_id.Substring(i + 1, 5).Substring(3, 2)) - 2;
                    string activity = ddlSender.SelectedValue;
                    // When several buildings have an activity with the same name, the first match
                    // wins.
                    DataRow[] testValue = dt_school_Activities.Select("School_Activity = '" + activity + "'");
                    if (testValue.Length == 0)
                    {
                        break;
                    }
                    string act_ID = testValue[0]["AutoSequenceID"].ToString();
                    string building_number_act = testValue[0]["BuildingNumber"].ToString();

                    // Writes the chosen ID, building and name into the student row the dropdown
                    // belongs to.
                    dt_student_Activities.Rows[rowNum]["School_Activity"] = act_ID;
                    dt_student_Activities.Rows[rowNum]["School_Activity_Building"] = building_number_act;
                    dt_student_Activities.Rows[rowNum]["School_Activity_Name"] = activity;

                    break;
                }
            }
        }
        /// <summary>
        /// Inserts each mapped activity into the Activities_Student table of its chosen building
        /// for the current school year and lists it in the summary. It then advances to the health
        /// history step whether or not anything was inserted.
        /// </summary>
        protected void btn_import_activities_Click(object sender, EventArgs e)
        {


            if (dt_student_Activities.Rows.Count != 0)
            {
                string sturef = dt_student_Activities.Rows[0]["StuRefNum"].ToString();
                Int16 currentSchoolYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);

                string queryHolder = "";

                for (int i = 0; i < dt_student_Activities.Rows.Count; i++)
                {
                    string building_number = dt_student_Activities.Rows[i]["School_Activity_Building"].ToString();
                    // Rows left unmapped or on No Selection have no building and are skipped.
                    if (!string.IsNullOrEmpty(building_number))
                    {
                        int bldgNum;
                        try
                        {
                            // Rows from the building 0 table carry the text BuildingNumber here,
                            // which fails to convert and lands in building 0.
                            bldgNum = Convert.ToInt16(building_number);
                        }
                        catch
                        {
                            bldgNum = 0;
                        }

                        var theTable = SqlTableDefinitions_Thread_Safe.GetABuildingNumTablename("Activities_Student", bldgNum);  

                        string activity_code = dt_student_Activities.Rows[i]["School_Activity"].ToString();
                        string activity = dt_student_Activities.Rows[i]["School_Activity_Name"].ToString();

                        DataRow dr = dt_finished_product.NewRow();
                        dr["ItemName"] = "Activity";
                        dr["ItemInserted"] = activity;
                        dt_finished_product.Rows.Add(dr);

                        // The stored activity ID is the chosen definition's AutoSequenceID.
                        queryHolder = queryHolder + "INSERT INTO " + theTable + " (StuRefNum, Year, ActivityCodeSequenceID, UpdateDate) VALUES (" + sturef + ", " + currentSchoolYear.ToString() + ", '" + activity_code + "', NOW());";
                    }
                }
                if (!string.IsNullOrEmpty(queryHolder))
                {
                    TelmeLio.DataAccess.RunNonQueryTransaction(queryHolder);
                    lbl_activity_success_fail.Text = pStudentName + "'s Activity data imported successfully.</br></br>";
                }


            }
            // Advances past the activity step and runs the health history step in the same
            // postback.
            pCurProgress++;
            UpdateStudentInformation();
        }
        /// <summary>
        /// Marks a health row for import when its box is checked; the row index is parsed from the
        /// UniqueID the same way as in ddl_activities_SelectedIndexChanged. Clearing a box leaves
        /// the stored value unchanged.
        /// </summary>
        protected void cb_import_CheckedChanged(object sender, EventArgs e)
        {
            CheckBox cbSender = (CheckBox)sender;
            string ddl_id = cbSender.UniqueID;
            int count = 0;
            for (int i = 0; i < ddl_id.Length; i++)
            {
                if (ddl_id[i] == '$')
                {
                    count++;
                }
                if (count == 3)
                {
                    // Same index arithmetic as the activity dropdowns: segment ctl03 gives row 1.
                    int rowNum = Convert.ToInt16(ddl_id.Substring(i + 1, 5).Substring(3, 2)) - 2;
                    bool value = cbSender.Checked;
                    if (!value)
                    {
                        break;
                    }

                    dt_Health_History.Rows[rowNum]["Is_Import"] = value;

                    break;
                }
            }
        }
        /// <summary>
        /// Inserts the selected health rows, converting the display date back to MySQL form and
        /// escaping every value, then advances to the finished step. With no rows nothing runs and
        /// the marker stays where it is.
        /// </summary>
        protected void btn_import_health_Click(object sender, EventArgs e)
        {
            if (dt_Health_History.Rows.Count != 0)
            {
                string historyTable = "HealthHistory";
                string stuRefNum = dt_Health_History.Rows[0]["StuRefNum"].ToString();
                string queryHolder = "";
                for (int i = 0; i < dt_Health_History.Rows.Count; i++)
                {
                    string importValue = dt_Health_History.Rows[i]["Is_Import"].ToString();
                    // An empty value counts as selected, so rows never touched by a checkbox are
                    // imported.
                    if (string.IsNullOrEmpty(importValue) || importValue.ToUpper() == "TRUE")
                    {
                        string healthDate = dt_Health_History.Rows[i]["hhDate"].ToString();
                        if (!string.IsNullOrEmpty(healthDate))
                        {
                            healthDate = Common_thread_safe.ReformatDateForMySQL(healthDate);
                        }
                        healthDate = MySqlHelper.EscapeString(healthDate);
                        string healthGrade = MySqlHelper.EscapeString(dt_Health_History.Rows[i]["Grade"].ToString());
                        string healthFieldA = MySqlHelper.EscapeString(dt_Health_History.Rows[i]["FieldA"].ToString());
                        string healthFieldB = MySqlHelper.EscapeString(dt_Health_History.Rows[i]["FieldB"].ToString());
                        string healthFlag = MySqlHelper.EscapeString(dt_Health_History.Rows[i]["Flag"].ToString());
                        string healthComments = MySqlHelper.EscapeString(dt_Health_History.Rows[i]["Comment"].ToString());
                        string recordType = MySqlHelper.EscapeString(dt_Health_History.Rows[i]["RecordType"].ToString());

                        // Each selected row becomes one INSERT; all of them are sent in one call
                        // after the loop.
                        queryHolder = queryHolder + "INSERT INTO " + historyTable + " SET StuRefNum = " + stuRefNum + " , Date = '" + healthDate + "' , Grade = '" + healthGrade + "' , FieldA = '" + healthFieldA +
                            "' , FieldB = '" + healthFieldB + "' , Flag = '" + healthFlag + "' , Comment = '" + healthComments + "' , RecordType = '" + recordType + "', UpdateDate = NOW();";


                    }
                }
                if (!string.IsNullOrEmpty(queryHolder))
                {
                    TelmeLio.DataAccess.RunNonQueryTransaction(queryHolder);
                }
                // Advances to the finished summary in the same postback.
                pCurProgress++;
                UpdateStudentInformation();
            }
        }
        /// <summary>
        /// Removes a partly imported new student: the Students and StuContactRefOther rows, the
        /// contacts and phones of each linked family, and finally the links, all in one call.
        /// </summary>
        protected void DeleteStudentInfoFromAllTables()
        {
            string studentsTableName = SqlTableDefinitions.GetAYearTablename("Students");
            string ContactsTableName = "Contacts";
            string ContactsPhonesTableName = "ContactsPhones";
            string StuContactRefOtherTableName = "StuContactRefOther";
            string StuContactRefTableName = "StuContactRef";

            string stuRefNum = pStuRefNum;

            string deleteQuery = "DELETE FROM " + studentsTableName + " WHERE StuRefNum = " + stuRefNum + ";" +
                "DELETE FROM " + StuContactRefOtherTableName + " WHERE StuRefNum = " + stuRefNum + ";";

            //StuContactRef
            DataTable contactsDT = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT FamRefNum FROM " + StuContactRefTableName + " WHERE StuRefNum = " + stuRefNum + ";");
            // Family numbers are read from StuContactRef before the delete string runs, because
            // its last statement removes those links.
            for (int i = 0; i < contactsDT.Rows.Count; i++)
            {
                var famRef = contactsDT.Rows[i]["FamRefNum"].ToString();
                deleteQuery = deleteQuery + "DELETE FROM " + ContactsPhonesTableName + " WHERE FamRefNum = " + famRef + ";" +
                    "DELETE FROM " + ContactsTableName + " WHERE FamRefNum = " + famRef + ";";
            }

            deleteQuery = deleteQuery + "DELETE FROM " + StuContactRefTableName + " WHERE StuRefNum = " + stuRefNum + ";";
            TelmeLio.DataAccess.RunNonQueryTransaction(deleteQuery);
        }
        /// <summary>
        /// Creates the empty two-column summary table of item names and inserted values.
        /// </summary>
        protected DataTable CreateFinishedDatatable()
        {
            DataTable dt = new DataTable();
            DataColumn dc_courseN = new DataColumn();
            dc_courseN.DataType = System.Type.GetType("System.String");
            dc_courseN.ColumnName = "ItemName";

            dt.Columns.Add(dc_courseN);

            dc_courseN = new DataColumn();
            dc_courseN.DataType = System.Type.GetType("System.String");
            dc_courseN.ColumnName = "ItemInserted";

            dt.Columns.Add(dc_courseN);

            return dt;
        }
        /// <summary>
        /// True when the current year's Students table already has a row with the same first name,
        /// last name and birth date as the archive's demographics.
        /// </summary>
        protected bool CheckIfStudentExists()
        {
            string studentTableName = SqlTableDefinitions.GetAYearTablename("Students");
            bool stuExists = false;

            string firstName = dt_demographics.Rows[0]["FirstName"].ToString();
            string lastName = dt_demographics.Rows[0]["LastName"].ToString();
            string dob = dt_demographics.Rows[0]["DateofBirth"].ToString();
            if (!string.IsNullOrEmpty(dob))
            {
                dob = Common_thread_safe.ReformatDateForMySQL(dob);
            }

            // The birth date is compared in MySQL form; an empty birth date is compared as an
            // empty string.
            int stuExists2 = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT StuRefNum FROM " + studentTableName + " WHERE " +
                "(FirstName = '" + MySqlHelper.EscapeString(firstName) + "' AND LastName = '" + MySqlHelper.EscapeString(lastName) + "' AND DateOfBirth = '" + MySqlHelper.EscapeString(dob) + "');").Rows.Count;

            if (stuExists2 != 0)
            {
                stuExists = true;
            }

            return stuExists;
        }
        protected long CheckIfContactExists(int contactTouching)
        {
            string ContactsTableName = "Contacts";
            long contactExists = 0;
            string colNameAppend = "";
            // Contact 0 uses the unsuffixed name columns; contact n uses the (n) columns.
            if (contactTouching != 0)
            {
                colNameAppend = "(" + contactTouching.ToString() + ")";
            }

            string firstName = dt_demographics.Rows[0]["ContactFirstName" + colNameAppend].ToString();
            string lastName = dt_demographics.Rows[0]["ContactLastName" + colNameAppend].ToString();

            // Matches on name only; when several families share the name, the first FamRefNum
            // returned is used.
            DataTable dt_found = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT FamRefNum FROM " + ContactsTableName + " WHERE FirstName = '" + MySqlHelper.EscapeString(firstName) + "' AND LastName = '" + MySqlHelper.EscapeString(lastName) + "'");
            if (dt_found.Rows.Count != 0)
            {
                contactExists = Convert.ToInt64(dt_found.Rows[0]["FamRefNum"]);
            }
            return contactExists;
        }
        /// <summary>
        /// Returns one more than the family's highest phone ID, as text: IDs 1 and 2 give 3, and no
        /// phones give 1.
        /// </summary>
        protected string CheckContactPhoneIDs(long famRefNum, string contacts_phones_table)
        {
            return (Convert.ToInt64(TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT IFNULL(MAX(ID), 0) AS ID FROM " + contacts_phones_table + " WHERE FamRefNum = " + famRefNum.ToString() + ";").Rows[0]["ID"]) + 1).ToString();
        }
        /// <summary>
        /// Returns the family's eight email columns in slot order, or no rows when the family has
        /// no Contacts row.
        /// </summary>
        protected DataTable CheckConectEmails(long famRefNum, string contacts_table)
        {
            return TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT Email, Email2, Email3, Email4, Email5, Email6, Email7, Email8 FROM " + contacts_table + " WHERE FamRefNum = " + famRefNum.ToString() + ";");
        }
        /// <summary>
        /// Wraps a column name in backticks, doubling any backtick inside: a`b becomes `a``b`.
        /// </summary>
        private static string QuoteIdentifier(string name)
        {
            return "`" + name.Replace("`", "``") + "`";
        }
        /// <summary>
        /// Formats a value for direct use in SQL text.
        /// </summary>
        private static string SqlLiteral(string value)
        {
            decimal number;
            bool flag;
            // Numbers are written in invariant form: 01 becomes 1, and 1.50 stays 1.50 because
            // decimal keeps its scale.
            if (decimal.TryParse(value, NumberStyles.Float, CultureInfo.InvariantCulture, out number))
            {
                return number.ToString(CultureInfo.InvariantCulture);
            }
            // true and false, in any letter case, become TRUE and FALSE.
            if (bool.TryParse(value, out flag))
            {
                return flag ? "TRUE" : "FALSE";
            }
            // Everything else, including empty and null, becomes an escaped quoted string, so an
            // empty value is written as ''.
            return "'" + MySqlHelper.EscapeString(value ?? string.Empty) + "'";
        }
        /// <summary>
        /// Reloads the page's own URL, which drops the import state kept in ViewState.
        /// </summary>
        protected void btn_finished_Click(object sender, EventArgs e)
        {
            HttpContext.Current.Response.Redirect(HttpContext.Current.Request.Url.ToString(), true);
        }
        /// <summary>
        /// Writes a message to the database's exception log; the connection is created only to read
        /// its database name, which selects the log path.
        /// </summary>
        public static void sWriteToErrorLogFile(string message)
        {
            DbConnection myConnection = new MySqlConnection(TelmeLio.DataAccess.ConnectionString());
            string currentdb = myConnection.Database;
            ZENRETIX.Global.WriteToErrorLogFileNoSession(SqlGenericFunctions_thread_safe.BuildExceptionLogPath(myConnection.Database), message, currentdb);
        }
        #endregion
    }
}
