/*
 * Builds a tab-delimited school enrollment file for the current building, and checks the selected
 * students for data errors before the file is made. The user picks students in one of these ways:
 * a StudentID range ("S"), a hand-picked list ("R"), a grade range ("G"), a homeroom range ("A")
 * or everyone. LoadSelect_init shows the inputs for that choice, and each later query rebuilds its
 * WHERE and ORDER BY text from the choice and from those inputs, passed through SqlNumber.
 * btn_check_errors_Click runs the building, kindergarten-group and end-of-year checks, binds what
 * it finds to repeaters, and hides Create File when an end-of-year day number is missing.
 * Create_File reads each student's attendance add and drop rows, derives entry and exit codes,
 * writes one line per code to a temp file and streams that file as a download.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Text;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using ZENRETIX;
using NorleTro;

public class ne_nssrs_school_enrollment_template : System.Web.UI.Page
{
	/// <summary>
	/// Page_Load replaces this on every request, postbacks included, with the result of
	/// PrireTia.Common.LoadDays, before any event handler runs.
	/// </summary>
	DataTable dt_days = new DataTable(); // load from page


	public const string PRESCHOOL = "1";
	/// <summary>
	/// checkKGGrades_init compares SchoolGradeData01 with this value; only school data lines whose
	/// group equals it get their literacy translation checked.
	/// </summary>
	public const string KINDERGARTEN = "2";
	public const string PK = "PK";

	protected progress Progress;
	protected Panel pnl_indistrict;
	protected Label lbl_indistrict;
	protected Panel pnl_notindistrict;
	protected UpdatePanel update_panel_search;
	protected RadioButtonList rbl_select;
	protected PlaceHolder ph_sequential;
	protected Label lbl_student;
	protected Label lbl_student_from;
	protected TextBox txt_student_from;
	protected Label lbl_student_to;
	protected TextBox txt_student_to;
	protected PlaceHolder ph_grade;
	protected Label lbl_grade;
	protected Label lbl_grade_from;
	protected DropDownList ddl_grade_from;
	protected Label lbl_grade_to;
	protected DropDownList ddl_grade_to;
	protected PlaceHolder ph_advisor;
	protected Label lbl_advisor;
	protected Label lbl_advisor_from;
	protected TextBox txt_advisor_from;
	protected Label lbl_advisor_to;
	protected TextBox txt_advisor_to;
	protected PlaceHolder ph_random;
	protected Label lbl_find;
	protected TextBox txt_find;
	protected AjaxControlToolkit.TextBoxWatermarkExtender txt_find_wme;
	protected ListBox lbox_student_names;
	protected ListBox lbox_student_sub;
	protected Label lbl_eoy;
	protected Button btn_check_errors;
	protected Button btn_print_errors;
	protected Button btn_create_file;
	protected Label lbl_capture_date;
	protected Label lbl_error;
	protected UpdatePanel update_panel_student;
	protected Panel pnl_student;
	protected Label lbl_entry_dates_error;
	protected Repeater rpt_student;
	protected Label lbl_entry_dist_dates_error;
	protected Repeater rpt_enter_dist;
	protected Label lbl_enter_error;
	protected Repeater rpt_enter_error;
	protected Label lbl_buildingNum_error;
	protected Repeater rpt_buildingNum_error;
	protected Label lbl_res_dist;
	protected Repeater rpt_res_dist;
	protected Label lbl_lep_error;
	protected Repeater rpt_lep_error;
	protected Label lbl_eoy_error;
	protected Repeater rpt_eoy_error;
	protected Label lbl_depl_error;
	protected Repeater rpt_depl_error;
	protected Label lbl_grad_error;
	protected Repeater rpt_grad_error;
	protected Label lbl_grad_date_error;
	protected Repeater rpt_grad_date_error;
	protected Label lbl_sced_error;
	protected Repeater rpt_sced_error;
	protected Label lbl_stu_kg_group_err;
	protected Repeater rpt_stu_kg_group_err;
	protected Label lbl_sch_kg_group_err;
	protected Repeater rpt_sch_kg_group_err;
	protected Label lbl_sch_kg_lit_err;
	protected Repeater rpt_sch_kg_lit_err;

	/// <summary>
	/// Registers the two buttons and then, on the first request only, sets the district panels, the
	/// list filter script, the selection inputs and the capture date message.
	/// </summary>
	protected void Page_Load(object sender, EventArgs e) {
		ScriptManager scriptManager = ScriptManager.GetCurrent(this.Page);

		dt_days = PrireTia.Common.LoadDays();
		// Both buttons are registered as full postback controls, so a click from inside an update
		// panel posts the whole page. Create_File replaces the entire response with a file, which
		// needs a full postback.
		scriptManager.RegisterPostBackControl(btn_create_file);
		scriptManager.RegisterPostBackControl(btn_check_errors);
		if (!Page.IsPostBack) {

			if (!Lic_Specs.LoggedIntoDistrict()) {
				pnl_notindistrict.Visible = true;
				pnl_indistrict.Visible = false;
			} else {
				pnl_notindistrict.Visible = false;
				pnl_indistrict.Visible = true;
				return;
			}
			 CurrentUserSettings.GetCurrentUserPriv(7);
			string str_list_box_txt_id = txt_find.ClientID.ToString();
			string str_list_box_id = lbox_student_names.ClientID.ToString();

			// Adds client-side filtering of the student list box as the user types in txt_find.
			// The rendered ClientIDs are passed because ids inside naming containers may not match
			// the server ids.
			this.txt_find.Attributes.Add("onkeyup", "return ListBoxFind('" + str_list_box_txt_id + "' , '" + str_list_box_id + "');");
			lbl_error.Visible = false;

			// Shows the inputs for the radio list's current choice, hides the error panel and
			// refreshes both update panels.
			LoadSelect_init();
			btn_create_file.Visible = true;
			btn_create_file.Enabled = true;


			// The capture date comes from the first school data row, and LoadSchoolData fills that
			// column from ThirdFridayDate. An empty value shows the "not specified" message
			// instead.
			string year_cap = LoadSchoolData().Rows[0]["CAPTURE_DATE"].ToString();
			if (year_cap.Length > 0) {
				lbl_capture_date.Text = "Capture Date specified on Edit School Data page is: " + year_cap;
			} else {
				lbl_capture_date.Text = "Capture Date has not been specified on Edit School Data page.";
			}

		}
	}

	/// <summary>
	/// Produces the download. It derives the year end date and the file name, builds the id list
	/// for hand-picked students, and requires the end-of-year day number. It then queries the
	/// selected students and, for each one, turns their attendance rows into one or two records. A
	/// file is sent only when the student query returns rows.
	/// </summary>
	protected void Create_File(object sender, EventArgs e) {

		//Checks the user's privilege level for display security purposes.
		CurrentUserSettings.GetCurrentUserPriv(7);
		// Convert.ToInt16 turns a missing session value into 0. The result also decides the
		// graduation rule below, which applies only to years before 2016.
		short yearCode = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
		// The year end date is the same on every record: the school year plus one, with a fixed
		// -06-30 suffix. A year code of N gives (N+1)-06-30.
		string str_YearCode = Convert.ToString(yearCode + 1) + "-06-30";
		 

		string str_grade_from = SqlNumber(ddl_grade_from.SelectedValue);
		string str_grade_to = SqlNumber(ddl_grade_to.SelectedValue);
		string str_get_student_from = SqlNumber(txt_student_from.Text);
		string str_get_student_to = SqlNumber(txt_student_to.Text);
		string str_get_advisor_from = SqlNumber(txt_advisor_from.Text);
		string str_get_advisor_to = SqlNumber(txt_advisor_to.Text);
		// PadLeft only adds zeros to shorter values, so a five-digit 30123 becomes 030123. The two
		// Substring calls then take characters 0-1 and 2-5, so the formatted number uses exactly
		// the first six digits.
		string str_district_number = Lic_Specs.CurrentBuildingSpecs().lic_DistNum.PadLeft(6, '0');
		/***********************
		 * Need to display 6 digit district number in ##-#### format
		 * e.g. 030123 should display 03-0123
		 * *********************/
		string fmt_district_number = str_district_number.Substring(0,2) + "-" + str_district_number.Substring(2, 4);
		// The licensed building number is used unpadded in the student WHERE clause, and padded to
		// three digits on the second record type.
		string str_get_building_number = Lic_Specs.CurrentBuildingSpecs().lic_Number;
		string  thisDate;
		string thisTime;
		string TXT_FILE;
		string localFullFileName;
		string str_attendance_tablename;
		string str_students_tablename;
		string str_stu_contact_ref_other_tablename;
		DataTable dt_rawData1;
		DataTable dt_rawData2;

		/* get database values */
		thisDate = DateTime.Now.Date.Year.ToString().PadLeft(4, '0') + DateTime.Now.Date.Month.ToString().PadLeft(2, '0') + DateTime.Now.Date.Day.ToString().PadLeft(2, '0');
		// Month, day, hour and minute are each padded to two digits, so the stamp is always
		// yyyyMMddHHmm. That gives file names of the form <district>_SCHOOL_ENROLL_<stamp>.tab.
		thisTime = (DateTime.Now.TimeOfDay.Hours.ToString().PadLeft(2, '0') + DateTime.Now.TimeOfDay.Minutes.ToString().PadLeft(2, '0'));
		TXT_FILE = Convert.ToString(fmt_district_number + "_" + "SCHOOL_ENROLL_" + thisDate + thisTime + ".tab");

		// GetTempFileName creates an empty file with a unique name. The FileMode.Create stream
		// below reuses and truncates it, and the name the user sees is set separately in the
		// response header.
		localFullFileName = System.IO.Path.GetTempFileName();
		str_attendance_tablename = SqlTableDefinitions.GetAYearTablename("Attendance_View");
		str_students_tablename = SqlTableDefinitions.GetAYearTablename("Students");
		// This contact table name is fixed, while the student and attendance table names are
		// resolved per year through SqlTableDefinitions.
		str_stu_contact_ref_other_tablename = "StuContactRefOther";
		dt_rawData1 = new DataTable();
		dt_rawData2 = new DataTable();
        string str_select = "";
        string str_update = "";
		/********************
		 * The minimum day number is going the be day 1, but also need the end of year day number.
		 */
        string str_eoyDayNum = "";

        //only fill it if there is something there.
        if (lbox_student_sub.Items.Count > 0) {

            // Joins the hand-picked StudentIDs, each passed through SqlNumber, into one comma list
            // for IN() and FIND_IN_SET. With ids 42 and 7 the loop gives "42,7,", and Remove drops
            // the trailing comma to leave "42,7".
            for (int li = 0; li < lbox_student_sub.Items.Count; li++) {
                str_select = SqlNumber(lbox_student_sub.Items[li].Value);
                str_update = str_update + str_select + ",";
            }
            //remove the last "," inorder to use a sql IN() string.
            str_update = str_update.Remove(str_update.Length - 1, 1);
        }

		string strTemp = "";
		DataTable dtSchool = new DataTable();
		// YR_CAPTURE on the first school data row holds the end-of-year day number. The attendance
		// query needs it to fetch each student's final-day row.
		dtSchool = LoadSchoolData();
		if (dtSchool.Rows.Count > 0)
		{
			strTemp = dtSchool.Rows[0]["YR_CAPTURE"].ToString();
		}

		if (strTemp.Length > 0)
			str_eoyDayNum = strTemp;
		else
		{
			// Because addScriptTags is false, the string carries its own script tags. After the
			// return the page renders normally with the alert, and no file is written.
			ScriptManager.RegisterClientScriptBlock(this,
				typeof(Page),
				"SetEndOfYearDayNumber",
				"<script language='javascript'>alert('The end of year day number is not set.  Please set this on Edit - Edit School Data.'); </script>",
				false);
			return;
		}

		string rbValue = rbl_select.SelectedValue;
		string where;
		string orderby;
		where = "";
		// REPLACE with '''' strips apostrophes from last names for sorting only, so a name written
		// with an apostrophe sorts as if it had none.
		orderby = " ORDER BY REPLACE(s.LastName, '''', ''), s.FirstName, s.MiddleName;";
		string str_studentFilter = "";
		// Every selection mode, the default included, keeps only students whose Grade is below 98.
		str_studentFilter = " AND s.Grade < 98 ";
		switch (rbValue)
		{
			case "S":
				{
					where = "AND s.StudentID BETWEEN " + str_get_student_from + " AND " + str_get_student_to + " " + str_studentFilter;
					orderby = " ORDER BY REPLACE(s.LastName, '''', ''), s.FirstName, s.MiddleName;";
					break;
				}
			case "R":
				{
					where = "AND s.StudentID IN (" + str_update + ") " + str_studentFilter;
					// FIND_IN_SET returns each id's position in the picked list, so rows come back
					// in the order the students were added. With "42,7", student 42 comes first.
					orderby = "ORDER BY FIND_IN_SET(s.StudentID, '" + str_update + "');";
					break;
				}
			case "G":
				{
					where = "AND s.Grade BETWEEN " + str_grade_from + " AND " + str_grade_to + "  " + str_studentFilter;
					orderby = "ORDER BY s.Grade, REPLACE(s.LastName, '''', ''), s.FirstName, s.MiddleName;";
					break;
				}
			case "A":
				{
					where = "AND s.Homeroom BETWEEN " + str_get_advisor_from + " AND " + str_get_advisor_to + " " + str_studentFilter;
					orderby = " ORDER BY s.Homeroom, REPLACE(s.LastName, '''', ''), s.FirstName, s.MiddleName;";
					break;
				}
			// Any other value, such as "ALL", keeps just the grade filter and the default name
			// order set above.
			default:
				where = str_studentFilter;
				break;
		}




		// Selects students of the current building that are flagged IncludeInAttendance. The inner
		// join drops any student who has no StuContactRefOther row. Grade is cast to text so it
		// can be padded, and the kindergarten group is kept only for grade 0; every other grade
		// reads 0.
		dt_rawData1 = TelmeLio.DataAccess.RunSqlQuerywithDataTable(
			  "SELECT " +
			  "  s.StuRefNum, " +
			  "  s.GeneralStateID,  " +
			  "  s.BuildingNumber, " +
			  "  s.StudentID, " +
			  "  s.FirstName, " +
			  "  s.MiddleName, " +
			  "  s.LastName, " +
			  "  s.SuffixName as Suffix, " +
			  "  Date_Format(s.DateOfBirth, '%Y-%m-%d') AS BirthDate, " +
			  "  CAST(s.Grade AS CHAR) AS StuGrade, " +
			  "  CASE WHEN s.Grade=0 THEN s.KindergartenGroup ELSE 0 END AS StuKindGrp, " +
			  "  CASE WHEN s.Grade=0 THEN s.KindergartenGroup ELSE 0 END AS KindergartenGroup, " +
			  "  s.ResidentDistrictStr, " +
			  "  s.AttendingDistrictStr, " +
			  "  s.Gender, " +
			  "  s.ResidentStatus, " +
			  "  s.IsMember, " +
			  "  scro.GraduationDate " +
			  " FROM " + str_students_tablename + " s " +
			   " JOIN " + str_stu_contact_ref_other_tablename + " scro " +
			 " ON s.StuRefNum = scro.StuRefNum " +
			 " WHERE s.DbBuildingNumber = " + str_get_building_number +
			 "  AND s.IncludeInAttendance = 1 " + where + orderby);


        string student;
        string day_number;
        string start_date;
        string w_add_code;
        string w_drop_code;
        string act;
        string studentsKG;
        string studentsKGPlacement;
        string yr;

        string sendBuilding;
        string withdrawDate;
        string student_id;
        string student_Placement;
        string resDistrictStr;
        string student_num;




        student = "";
        day_number = "";
        start_date = "";
        w_add_code = "";
        w_drop_code ="";
        studentsKG = "";
        studentsKGPlacement = "";
        yr = "";
        student_id = "";
        student_Placement = "";
        resDistrictStr = "";


        act = "";

		// When no student matches, nothing is written or sent, and the page renders as usual.
		if (dt_rawData1.Rows.Count > 0) {
			StreamWriter objFilelocal = new StreamWriter(new FileStream(localFullFileName, FileMode.Create));
			for (int j = 0; j < dt_rawData1.Rows.Count; j++) {

                student = dt_rawData1.Rows[j]["StuRefNum"].ToString();


                // The grade text is padded to two digits, so 0 becomes "00" and 5 becomes "05".
                // "00" selects the kindergarten placement lookup here and the 101 default add code
                // below.
                studentsKG = Convert.ToString(dt_rawData1.Rows[j]["StuGrade"]).PadLeft(2, '0');

                if(studentsKG == "00")
                {
                    studentsKGPlacement = dt_rawData1.Rows[j]["StuKindGrp"].ToString();

                    // Grade 0 students get their placement by looking up their kindergarten group
                    // in school data. All other grades report the padded grade itself, for example
                    // "05".
                    student_Placement = GetGradeLevelPlacement(studentsKGPlacement);
                }
                else
                {
                    student_Placement = studentsKG;
                }

                        withdrawDate = dt_rawData1.Rows[j]["GraduationDate"].ToString();

                student_id = dt_rawData1.Rows[j]["GeneralStateID"].ToString();



                // The first record column comes from AttendingDistrictStr, and student_num, the
                // last data column, comes from ResidentStatus.
                resDistrictStr = Convert.ToString(dt_rawData1.Rows[j]["AttendingDistrictStr"]);
         
                student_num = Convert.ToString(dt_rawData1.Rows[j]["ResidentStatus"]);

                // The building number is padded to three digits, so 7 becomes "007". Only the
                // first record type uses it.
                sendBuilding = Convert.ToString(dt_rawData1.Rows[j]["BuildingNumber"]).PadLeft(3, '0');
						
				// Runs one query per student. It returns attendance rows that carry an add or drop
				// code, plus the rows for day 1 and for the end-of-year day even when they have no
				// code. The order of the returned rows drives the look-ahead below.
				dt_rawData2 = TelmeLio.DataAccess.RunSqlQuerywithDataTable(
					 "SELECT " +
					 "  a.StuRefNum, " +
					 "  a.AddCode, " +
					 "  a.DropCode, " +
					 "  a.DayNumber " +
					 " FROM " + str_attendance_tablename + " a " +
					 " WHERE (a.AddCode IS NOT NULL or a.DropCode IS NOT NULL " +
					 " OR a.DayNumber = 1 OR a.DayNumber = " + str_eoyDayNum + ")" +
					 " AND a.StuRefNum = " + student);


				if (dt_rawData2.Rows.Count > 0) {
					for (int k = 0; k < dt_rawData2.Rows.Count; k++) {

						day_number = dt_rawData2.Rows[k]["DayNumber"].ToString();

                        // Each row's day number becomes a yyyy-MM-dd date through one more query.
                        // A day number with no single matching day gives an empty date field.
                        start_date = GetDateForDayNum(day_number);


                        w_drop_code = dt_rawData2.Rows[k]["DropCode"].ToString();
                        w_add_code = dt_rawData2.Rows[k]["AddCode"].ToString();

                        act = "";

                        // act is the next row's AddCode, read only while at least two more rows
                        // follow. With four rows, rows 0 and 1 look ahead, and for rows 2 and 3
                        // act stays empty.
                        if (k < dt_rawData2.Rows.Count - 2)
                        {

                            act = dt_rawData2.Rows[k + 1]["AddCode"].ToString();

                        }
							// On day 1 with no add code, a default add code is supplied: 101 for
							// grade "00", otherwise 100. This happens only when the row has
							// neither a drop code nor a following add code, or has both. A day 1
							// row with just one of the two keeps its empty add code.
							if (day_number == "1") {

								if (w_add_code == null || w_add_code == "")
								{
									if ((w_drop_code == null || w_drop_code == "")
										&& (act == null || act == ""))
									{
                                        if(studentsKG == "00")
                                        {
                                            w_add_code = "101";
                                        }
                                        else
                                        {
                                            w_add_code = "100";
                                        }


                                    }
									else if (act != null && act != "")
                                    {
										if (w_drop_code != null && w_drop_code != "") {

                                            if (studentsKG == "00")
                                            {
                                                w_add_code = "101";
                                            }
                                            else
                                            {
                                                w_add_code = "100";
                                            }


                                        }
									}
								
									
								}
							} else if (day_number == str_eoyDayNum && yearCode < 2016) {
								// On the end-of-year day, and only when yearCode is below 2016, a
								// student with a non-empty graduation date and no drop code gets
								// drop code 203.
								if (w_drop_code == null || w_drop_code == "") {
									if (!(dt_rawData1.Rows[j]["GraduationDate"].ToString() == null ||
                                        dt_rawData1.Rows[j]["GraduationDate"].ToString() == ""))
                                    {
										w_drop_code = "203";
									}
								}
							}
							// The reported code prefers the add code over the drop code. A row
							// with neither code produces no record.
							yr = "";
							if (w_add_code.Length > 0) {
								yr = w_add_code;
							} else if (w_drop_code.Length > 0) {
								yr = w_drop_code;
							}

							if (yr != "")
							{
                                // The record has tab-separated columns: district, building, year
                                // end date, state student id, an empty field, date, code, an empty
                                // age field, grade placement and resident status. A trailing tab
                                // follows, then CRLF.
                                StringBuilder sb = new StringBuilder();
                                sb.Append(resDistrictStr); //District
                                sb.Append("\t");

                                sb.Append(sendBuilding); //buidling/school
								sb.Append("\t");

                                sb.Append(str_YearCode); //year end date
                                sb.Append("\t");

                                sb.Append(student_id); //student_id
                                sb.Append("\t");



                                sb.Append("\t");

                                sb.Append(start_date); //SDATE/YR_BEGIN
                                sb.Append("\t");

                                sb.Append(yr); //ENTER_CODE/EXIT_CODE
                                sb.Append("\t");



                                sb.Append("\t"); //student_age


                                sb.Append(student_Placement); // GradePlacement
                                sb.Append("\t");

                                sb.Append(student_num); // student_num
                                sb.Append("\t");

                                sb.Append("\r\n");
								objFilelocal.Write(sb.ToString());

   

                            }

                            // A row that carries both codes gets a second record with the drop
                            // code and the same date, right after the first record, which already
                            // carried the add code. A row with add code A and drop code D
                            // therefore yields a line with A and then a line with D.
                            if (w_add_code != "" && w_drop_code != "")
							{
                                StringBuilder sb = new StringBuilder();
                                sb.Append(resDistrictStr); //District
                                sb.Append("\t");

                                sb.Append(str_get_building_number.PadLeft(3, '0') ); //buidling/school
                                sb.Append("\t");

                                sb.Append(str_YearCode); //year end date
                                sb.Append("\t");

                                sb.Append(student_id); //student_id
                                sb.Append("\t");



                                sb.Append("\t");

                                sb.Append(start_date); //SDATE
                                sb.Append("\t");

                                sb.Append(w_drop_code); //ENTER_CODE/EXIT_CODE
                                sb.Append("\t");

                                sb.Append("\t"); // Student_age

                                sb.Append(student_Placement); // GradePlacement
                                sb.Append("\t");

                                sb.Append(student_num); // student_num
                                sb.Append("\t");


                                sb.Append("\r\n");
								objFilelocal.Write(sb.ToString());
							}

						}
					

				}
			}
			// The writer is closed first so that every buffered line is in the temp file before
			// WriteFile reads it.
			objFilelocal.Close();


			FileInfo fileLocal = new FileInfo(localFullFileName);
			// Clear discards page output so that the response holds only the file. The attachment
			// disposition with octet-stream makes the browser save it as TXT_FILE. The temp file
			// is deleted after Flush has sent its contents, and Response.End stops any further
			// rendering.
			Response.Clear();
			Response.AppendHeader("content-disposition", "attachment;filename=" + TXT_FILE);
			Response.ContentType = "application/octet-stream";
			Response.WriteFile(fileLocal.FullName);
			Response.Flush();
			fileLocal.Delete();
			Response.End();
		}//end if rows found
	}
	/// <summary>
	/// Maps a kindergarten group, stored as the school data LineNumber, to a placement code. It
	/// looks up that line's SchoolGradeData01 as GradeCode in the placement table and returns the
	/// GradeID. If no school data line matches, the result is "KG". If the line exists but its code
	/// has no placement row, the left join yields DBNull and the result is an empty string.
	/// </summary>
	protected string GetGradeLevelPlacement(string str_KindergartenGroup)
	{
		string str_static_school_grade = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_SchoolData");
		string str_static_grade_level_placement = "Static_GradeLevelPlacementCodes_NE";
		string str_cmd;
		string str_gradeLevelPlacement = "";


            str_cmd = "Select s.LineNumber, " +
                                    " s.GradeLevel, " +
                                    " s.SchoolGradeData01, " +
                                    " sg.GradeID as GRADE_LEVEL_PLACEMENT " +
                                    "FROM " + str_static_school_grade + " s " +
                                    " LEFT JOIN " + str_static_grade_level_placement + " sg " +
                                    " ON sg.GradeCode = s.SchoolGradeData01 " +
                                    " WHERE s.LineNumber = " + str_KindergartenGroup +
                                    ";";

            DataTable dt_grade_level_placement = TelmeLio.DataAccess.RunSqlQuerywithDataTable(str_cmd);

            if (dt_grade_level_placement.Rows.Count > 0)
            {
                str_gradeLevelPlacement = dt_grade_level_placement.Rows[0]["GRADE_LEVEL_PLACEMENT"].ToString();

            }
            //scenario were the instructional group is not assigned
            else
            {
                str_gradeLevelPlacement = "KG";
            }



        return str_gradeLevelPlacement;
    }


    /// <summary>
    /// Returns DayDate for the given day number, formatted yyyy-MM-dd by DATE_FORMAT. It returns an
    /// empty string unless exactly one day row matches.
    /// </summary>
    protected string GetDateForDayNum(string in_day_num)
    {
        string str_table_names = SqlTableDefinitions.GetAYearTablename("DayNames");

        string str_cmd = "SELECT " +
                      "DayNumber " +
                      ", DATE_FORMAT(DayDate, '%Y-%m-%d') AS DayDate " +
                      ", CAST(DayName(DayDate) AS CHAR) AS DayName " +
                      " FROM " + str_table_names +
                      "  WHERE DayNumber = " + in_day_num + ";";


        System.Data.DataTable dt_dayNum = TelmeLio.DataAccess.RunSqlQuerywithDataTable(str_cmd);

        string str_formatted_date = "";
        if (dt_dayNum.Rows.Count == 1)
        {
            str_formatted_date = dt_dayNum.Rows[0]["DayDate"].ToString();
        }

        return str_formatted_date;
    }

    /// <summary>
    /// Writes every cell as text, with a tab between columns but none after the last, and CRLF
    /// after each row. DBNull cells become empty through Convert.ToString. A table of 2 rows and 3
    /// columns gives two lines with two tabs each.
    /// </summary>
    protected StringBuilder loadSB(DataTable dt)
	{
		int lastRow = dt.Rows.Count;
		int lastColumn = dt.Columns.Count;

		StringBuilder sb = new StringBuilder();
		//write raw data to string builder delimit tabs
		for (int row = 0; row < lastRow; row++)
		{
			for (int col = 0; col < lastColumn; col++)
			{
				sb.Append(Convert.ToString(dt.Rows[row][col]));
				if ((col + 1) < lastColumn)
				{
					sb.Append("\t");
				}
			}
			sb.Append("\r\n");
		}
		return sb;
	}

	/// <summary>
	/// Returns one row per school data line, with all-text columns LINE_NUMB, GRADE, YR_CAPTURE and
	/// CAPTURE_DATE. YR_CAPTURE comes from YearCapture, the end-of-year day number Create_File
	/// depends on. CAPTURE_DATE comes from ThirdFridayDate.
	/// </summary>
	protected DataTable LoadSchoolData()
	{
		String tablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_SchoolData");
		String gradeTable = "static_kindergartengroups";
		String selectCmd = "SELECT " +
			"s.LineNumber, " +
			"s.GradeLevel, " +
			"s.SchoolGradeData01, " +
			"s.ThirdFridayDate, " +
			"s.YearCapture" +
		" FROM " + tablename + " s;";
		// The kindergarten group table supplies the grade text for the first seven school data
		// lines.
		String gradeCmd = "SELECT * FROM " + gradeTable + " ;";

		DataTable dt = new DataTable();
		dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable(selectCmd);
		DataTable dtGrades = TelmeLio.DataAccess.RunSqlQuerywithDataTable(gradeCmd);

		DataTable dt2 = new DataTable();
		DataColumn dc = new DataColumn();

		dc = new DataColumn();
		dc.DataType = System.Type.GetType("System.String");
		dc.ColumnName = "LINE_NUMB";
		dt2.Columns.Add(dc);

		dc = new DataColumn();
		dc.DataType = System.Type.GetType("System.String");
		dc.ColumnName = "GRADE";
		dt2.Columns.Add(dc);

		dc = new DataColumn();
		dc.DataType = System.Type.GetType("System.String");
		dc.ColumnName = "YR_CAPTURE";
		dt2.Columns.Add(dc);

		dc = new DataColumn();
		dc.DataType = System.Type.GetType("System.String");
		dc.ColumnName = "CAPTURE_DATE";
		dt2.Columns.Add(dc);

		DataTable dtReturn = dt2.Clone();

		int lastRow = dt.Rows.Count;
		//logic for capture date
		for (int z = 0; z < lastRow; z++)
		{
			dtReturn.Rows.Add(dtReturn.NewRow());
			dtReturn.Rows[z]["LINE_NUMB"] = Convert.ToString(dt.Rows[z]["LineNumber"]);

			//the first seven rows always take the grade from the kindergarten groups
			if (z < 7)
			{
				dtReturn.Rows[z]["GRADE"] = Convert.ToString(dtGrades.Rows[z][1]);
			}
			else
			{
				dtReturn.Rows[z]["GRADE"] = Convert.ToString(dt.Rows[z]["GradeLevel"]);
			}

					
		
			dtReturn.Rows[z]["YR_CAPTURE"] = Convert.ToString(dt.Rows[z]["YearCapture"]);
			dtReturn.Rows[z]["CAPTURE_DATE"] = dt.Rows[z]["ThirdFridayDate"].ToString();
		}
		return dtReturn;
	}

	protected void LoadStudents()
	{
		// The list values are StudentIDs, which become the ids in the hand-picked IN() list once
		// moved into lbox_student_sub.
		lbox_student_names.DataTextField = "FullName";
		lbox_student_names.DataValueField = "StudentID";

		DataTable dt = NorleTro.Student.LoadStudentNamesBuilding(true, true, true); /* true for by real names, true for include WITHDRAWN students, true for load all fields. */
		lbox_student_names.DataSource = dt;
		lbox_student_names.DataBind();
	}
	protected void txt_day_OnTextChanged(object sender, EventArgs e)
	{

	}
	/// <summary>
	/// Returns GradeLevel, YearCapture and a display date for each school data line whose
	/// GradeLevel is one of the building's grades. The left join keeps lines whose YearCapture
	/// matches no day, and their DisplayDate becomes " (no date assigned)".
	/// </summary>
	protected DataTable LoadSchoolInfo_init()
	{
        String tablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_SchoolData");
		String tableDayNames = SqlTableDefinitions.GetAYearTablename("DayNames");

		/* get the grades of the building to fill the list */

		DataTable dtGrades = NorleTro.Student.LoadGradesBuilding();
		string grades_in = "(";
		for (int i = 0; i < dtGrades.Rows.Count; i++)
		{
			string rv = dtGrades.Rows[i]["Grade"].ToString();
			// The list starts as "(", so a length below 2 means no grade has been added yet, and
			// the first grade goes in without a comma. Grades 0, 1 and 2 give "(0,1,2);",
			// semicolon included.
			if (grades_in.Length < 2)
			{
				grades_in = grades_in + rv;
			}
			else
			{
				grades_in = grades_in + "," + rv;
			}
		}
		grades_in = grades_in + ");";
        string selectCmd = "Select ssd.GradeLevel, " +
                                    "ssd.YearCapture, " +
                                    " CAST(CONCAT(" +
                                               "IFNULL(DayName(d.DayDate), ''),' '," +
                                               "IFNULL(Date_Format(d.DayDate, '%m/%d/%Y'), '(no date assigned)')" +
                                               ") AS CHAR) AS DisplayDate " +
                                    "FROM " + tablename + " ssd " +
                                    " LEFT JOIN " + tableDayNames + " d " +
                                    " ON d.DayNumber=ssd.YearCapture " +
                                    "WHERE ssd.GradeLevel IN " + grades_in;
        return TelmeLio.DataAccess.RunSqlQuerywithDataTable(selectCmd);
        
	}
	/// <summary>
	/// Both lists bind the same building grades. "From" starts at the first and "to" at the last,
	/// so the default range covers every grade.
	/// </summary>
	protected void LoadGrades_init()
	{
		DataTable dtGrades = NorleTro.Student.LoadGradesBuilding();

		ddl_grade_from.DataTextField = "Grade";
		ddl_grade_from.DataValueField = "Grade";
		ddl_grade_from.DataSource = dtGrades;
		ddl_grade_from.DataBind();
		ddl_grade_from.SelectedIndex = 0;

		ddl_grade_to.DataTextField = "Grade";
		ddl_grade_to.DataValueField = "Grade";
		ddl_grade_to.DataSource = dtGrades;
		ddl_grade_to.DataBind();
		ddl_grade_to.SelectedIndex = ddl_grade_to.Items.Count - 1;
	}
	protected void rbl_select_OnSelectedIndexChanged(
	  object sender, EventArgs e)
	{
		LoadSelect_init();
	}

	/// <summary>
	/// Copies the clicked student into the picked list. Nothing prevents adding the same student
	/// again, and each copy then puts the id into the IN() list once more.
	/// </summary>
	protected void lbox_student_names_SelectedIndexChanged(object sender, EventArgs e)
	{

		ListItem item = new ListItem();
		item.Value = lbox_student_names.SelectedItem.Value;
		item.Text = lbox_student_names.SelectedItem.Text;

		lbox_student_sub.Items.Add(item);
		lbox_student_sub.DataBind();
	}
	protected void lbox_student_sub_SelectedIndexChanged(object sender, EventArgs e)
	{
		// ListItem equality compares both Value and Text, so this new item matches the selected
		// entry, and Remove takes out the first match.
		ListItem item = new ListItem();
		item.Value = lbox_student_sub.SelectedItem.Value;
		item.Text = lbox_student_sub.SelectedItem.Text;
		lbox_student_sub.Items.Remove(item);
	}
	/// <summary>
	/// Shows only the input group for the chosen mode and clears its text inputs. "R" also empties
	/// the picked list and reloads all student names, and "G" rebinds the grade lists. Every call
	/// hides the error panel and disables Print, then refreshes both update panels so that a
	/// partial postback shows the new state.
	/// </summary>
	protected void LoadSelect_init()
	{
		switch (rbl_select.SelectedValue.ToString())
		{
			case "S":
				{
					ph_sequential.Visible = true;
					txt_student_from.Text = "";
					txt_student_to.Text = "";
					ph_random.Visible = false;
					ph_grade.Visible = false;
					ph_advisor.Visible = false;
					pnl_student.Height = 400;
					break;
				}
			case "R":
				{
					ph_sequential.Visible = false;
					ph_random.Visible = true;
					lbox_student_sub.Items.Clear();
					LoadStudents();
					ph_grade.Visible = false;
					ph_advisor.Visible = false;
					pnl_student.Height = 310;
					break;
				}
			case "G":
				{
					ph_sequential.Visible = false;
					ph_random.Visible = false;
					ph_grade.Visible = true;
					ph_advisor.Visible = false;
					LoadGrades_init();
					pnl_student.Height = 390;

					break;
				}
			case "A":
				{
					ph_sequential.Visible = false;
					ph_random.Visible = false;
					ph_grade.Visible = false;
					ph_advisor.Visible = true;
					txt_advisor_from.Text = "";
					txt_advisor_to.Text = "";
					pnl_student.Height = 400;

					break;
				}
			case "ALL":
				{
					ph_sequential.Visible = false;
					ph_random.Visible = false;
					ph_grade.Visible = false;
					ph_advisor.Visible = false;
					pnl_student.Height = 400;

					break;
				}
		}
		lbl_error.Visible = false;
		pnl_student.Visible = false;
		btn_print_errors.Enabled = false;
		update_panel_search.Update();
		update_panel_student.Update();
	}
	/// <summary>
	/// Lists, as "Last, First", each student in the year's Students table whose DbBuildingNumber is
	/// 0. The query has no building or selection filter. The message still lets the user create the
	/// file.
	/// </summary>
	protected void checkBuilding_init()
	{
		String tablename = SqlTableDefinitions.GetAYearTablename("Students");
		DataTable dt_buildings = new DataTable();

		/*add columns for zenretix_exception style table that will be used for display */
		DataColumn dc = new DataColumn();
		dc = new DataColumn();
		dc.DataType = System.Type.GetType("System.String");
		dc.ColumnName = "FULL_NAME";
		dt_buildings.Columns.Add(dc);


		DataTable dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT  " +
											"FirstName, " +
											"LastName, " +
											"DbBuildingNumber " +
											"FROM " + tablename + ";");

		for (int i = 0; i < dt.Rows.Count; i++)
		{
			string lastname = dt.Rows[i]["LastName"].ToString();
			string firstname = dt.Rows[i]["FirstName"].ToString();

			if (dt.Rows[i]["DbBuildingNumber"].ToString() == "0")
			{
				DataRow NewRow = dt_buildings.NewRow();
				NewRow["FULL_NAME"] = lastname + ", " + firstname;
				dt_buildings.Rows.Add(NewRow);
			}
		}

		if (dt_buildings.Rows.Count > 0)
		{
			pnl_student.Visible = true;
			rpt_buildingNum_error.DataSource = dt_buildings;
			rpt_buildingNum_error.DataBind();
			lbl_buildingNum_error.Visible = true;
			lbl_buildingNum_error.Text = " Students are in Building Number 0. Under the 'Edit' menu use 'Mass Change Fields' or 'Edit Student Data'  to change student Building Numbers.  Press 'Print' to print a copy of the list and correct student data or Press 'Create File' to continue anyway.";

		}
	}
	/// <summary>
	/// Checks grade 0 data for the given students in three lists. It collects students without a
	/// kindergarten group, used group lines that school data sets to group 0, and kindergarten
	/// lines whose literacy translation is outside the accepted values. The first two lists are
	/// shown with their messages when not empty.
	/// </summary>
	protected void checkKGGrades_init(DataTable dt_grades)
	{
		lbl_sch_kg_lit_err.Visible = false;
		lbl_stu_kg_group_err.Visible = false;
		lbl_sch_kg_group_err.Visible = false;

		String tablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_SchoolData");
		string tablename_KGS = "static_kindergartengroups";

		DataTable dt_grade_zero_not_translated = new DataTable();
		DataTable dt_grade_zero_used = new DataTable();
		DataTable dt_grade_zero_not_placed = new DataTable(); /* used but no grade placement set. */

		//add columns for zenretix_exception style table that will be used for display
		DataColumn dc = new DataColumn();
		dc = new DataColumn();
		dc.DataType = System.Type.GetType("System.String");
		dc.ColumnName = "FULL_NAME";

		dt_grade_zero_not_translated.Columns.Add(dc);
		dt_grade_zero_used = dt_grade_zero_not_translated.Clone();
		dt_grade_zero_not_placed = dt_grade_zero_not_translated.Clone();

		// arr_is_used[n] records that some student uses group line n. Group numbers 7 and above
		// are not tracked.
		bool[] arr_is_used = new bool[7];
		for (int i = 0; i < 7; i++)
		{
			arr_is_used[i] = false;
		}
		string first_name;
		string last_name;

		first_name = "";
		last_name = "";


		for (int i = 0; i < dt_grades.Rows.Count; i++)
		{
			first_name = dt_grades.Rows[i]["FirstName"].ToString();
			last_name = dt_grades.Rows[i]["LastName"].ToString();
			string grade = dt_grades.Rows[i]["Grade"].ToString();
			string kgGroup = dt_grades.Rows[i]["KindergartenGroup"].ToString();

			/* need error for student grade zero and kgGroup indicator not set. */
			if (grade == "0" && (kgGroup.Length < 1 || kgGroup == null))
			{
				// A grade 0 student with an empty group goes on the missing-group list, and
				// continue skips the parsing below.
				DataRow dataRow = dt_grade_zero_not_translated.NewRow();
				dataRow["FULL_NAME"] = first_name + ", " + last_name;
				dt_grade_zero_not_translated.Rows.Add(dataRow);

				continue;
			}

			int lineNum = Convert.ToInt32(kgGroup);
			if (lineNum < 7)
			{
				arr_is_used[lineNum] = true;
			}
		}

		/* students have been translated, now declare zero grades with no translations and translations with no grade placement. */
		string str_num_used = "";
		for (int i = 0; i < 7; i++)
		{
			if (arr_is_used[i])
			{
				if (str_num_used.Length < 1)
				{
					str_num_used = i.ToString();
				}
				else
				{
					str_num_used = str_num_used + "," + i.ToString();
				}
			}
		}

		string selectCmd;
		// The lookup runs only when the list is longer than two characters. "0,2" (length 3) runs
		// it, while a single line such as "3" does not.
		if (str_num_used.Length > 2)
		{
			selectCmd = "Select st.LineNumber, " +
											"st.GradeLevel, " +
											"st.SchoolGradeData01, " +
											 "st.SchoolGradeData02," +
											"st.YearCapture, " +
											"KindergartenGroupTypeDescription AS kgName " +
											"FROM " + tablename + " st " +
											" LEFT JOIN " + tablename_KGS + " kg " +
											" ON st.LineNumber = kg.KindergartenGroupType " +
											" WHERE LineNumber IN (" + str_num_used + ");";

			/* load this select */
			DataTable dt_1 = TelmeLio.DataAccess.RunSqlQuerywithDataTable(selectCmd);

			//load clone tables made above.
			for (int i = 0; i < dt_1.Rows.Count; i++)
			{
				//set the rows from above selectCmd
				string kgName = dt_1.Rows[i]["kgName"].ToString();
				string DistKGGroup = dt_1.Rows[i]["SchoolGradeData01"].ToString();
				string DistKGLitTranslation = dt_1.Rows[i]["SchoolGradeData02"].ToString();

				/* if group is set to 'none - not translated - non-standardized' */

				if (DistKGGroup == "0")
				{

					// A used line whose group is "0" is listed by its kindergarten group
					// description, for example "GradeLevel :" followed by the name.
					DataRow dataRow = dt_grade_zero_used.NewRow();
					dataRow["FULL_NAME"] = "GradeLevel :" + kgName;
					dt_grade_zero_used.Rows.Add(dataRow);

				}
				else if (DistKGGroup == KINDERGARTEN)
				{
					// Translations 1, 2, 3, 5, 6, 8, 9, 10, 11 and 13 pass. Any other value, empty
					// included, lists the line as lacking a placement. Each continue moves on to
					// the next school data row.
					switch (DistKGLitTranslation)
					{
						case "1":
							continue;
						case "2":
							continue;
						case "3":
							continue;
						case "5":
							continue;
						case "6":
							continue;
						case "8":
							continue;
						case "9":
							continue;
						case "10":
							continue;
						case "11":
							continue;
						case "13":
							continue;

						default:
							DataRow dr = dt_grade_zero_not_placed.NewRow();
							dr["FULL_NAME"] = "GradeLevel :" + kgName;
							dt_grade_zero_not_placed.Rows.Add(dr);
							continue;
					}
				}
			}
		}


		// Each non-empty list makes pnl_student visible, and the callers test that panel to decide
		// whether any error was found.
		if (dt_grade_zero_not_translated.Rows.Count > 0)
		{
			pnl_student.Visible = true;
			rpt_stu_kg_group_err.DataSource = dt_grade_zero_not_translated;
			rpt_stu_kg_group_err.DataBind();
			lbl_stu_kg_group_err.Visible = true;
			lbl_stu_kg_group_err.Text = " Students in Grade 0 are missing a KindergardenGroup indicator.  Under the 'Edit' menu use 'Mass Change Fields' or 'Edit Student Data'  to change student KinderGardenGroup.  Press 'Print' to print a copy of the list and correct student data or Press 'Create File' to continue anyway.";

		}

		if (dt_grade_zero_used.Rows.Count > 0)
		{
			pnl_student.Visible = true;
			rpt_sch_kg_group_err.DataSource = dt_grade_zero_used;
			rpt_sch_kg_group_err.DataBind();
			lbl_sch_kg_group_err.Visible = true;
			lbl_sch_kg_group_err.Text = " Grade zero groups that are in use do not have a grade translation set.  Under the 'Edit' menu use 'Mass Change Fields' or 'Edit Student Data' to change student KinderGardenGroup.  Press 'Print' to print a copy of the list and correct student data or Press 'Create File' to continue anyway.";

		}
	}
	/// <summary>
	/// Runs the pre-file checks on the current selection. It resets the labels and checks for
	/// building 0. It then rebuilds the selection filter used by Create_File, without the Grade
	/// below 98 limit, and keeps students flagged IsIncludeInStateReporting. Finally it runs the
	/// kindergarten checks and the end-of-year day check, which can hide Create File and Print.
	/// </summary>
	protected void btn_check_errors_Click(object sender, EventArgs e)
	{
		String tablename = SqlTableDefinitions.GetAYearTablename("Students");
		String tableContactRefOther = "StuContactRefOther";

		string str_grade_from = SqlNumber(ddl_grade_from.SelectedValue);
		string str_grade_to = SqlNumber(ddl_grade_to.SelectedValue);
		string str_get_student_from = SqlNumber(txt_student_from.Text);
		string str_get_student_to = SqlNumber(txt_student_to.Text);
		string str_get_advisor_from = SqlNumber(txt_advisor_from.Text);
		string str_get_advisor_to = SqlNumber(txt_advisor_to.Text);

		string str_select = "";
		string str_update = "";
		string str_get_building_number = Lic_Specs.CurrentBuildingSpecs().lic_Number;

		lbl_error.Visible = false;
		pnl_student.Visible = false;
		lbl_entry_dates_error.Visible = false;
		lbl_entry_dist_dates_error.Visible = false;
		lbl_enter_error.Visible = false;
		lbl_lep_error.Visible = false;
		lbl_res_dist.Visible = false;
		lbl_eoy_error.Visible = false;
		lbl_grad_error.Visible = false;
		lbl_sced_error.Visible = false;
		btn_create_file.Enabled = true;
		btn_create_file.Visible = true;
		/* building number of zero errors check*/
		checkBuilding_init();

		if (lbox_student_sub.Items.Count > 0)
		{

			for (int li = 0; li < lbox_student_sub.Items.Count; li++)
			{
				str_select = SqlNumber(lbox_student_sub.Items[li].Value);
				str_update = str_update + str_select + ",";
			}
			//remove the last "," inorder to use a sql IN() string.
			str_update = str_update.Remove(str_update.Length - 1, 1);
		}

		string rbValue = rbl_select.SelectedValue;
		string where;
		string orderby;
		where = "";
		orderby = " ORDER BY REPLACE(s.LastName, '''', ''), s.FirstName, s.MiddleName;";
		// There is no default case here, so "ALL" leaves the extra filter empty and every included
		// student of the building is checked.
		switch (rbValue)
		{
			case "S":
				{
					where = "AND s.StudentID BETWEEN " + str_get_student_from + " AND " + str_get_student_to + " ";
					orderby = " ORDER BY REPLACE(s.LastName, '''', ''), s.FirstName, s.MiddleName;";
					break;
				}
			case "R":
				{
					where = "AND s.StudentID IN (" + str_update + ") ";
					orderby = "ORDER BY FIND_IN_SET(s.StudentID, '" + str_update + "');";
					break;
				}
			case "G":
				{
					where = "AND s.Grade BETWEEN " + str_grade_from + " AND " + str_grade_to + "  ";
					orderby = "ORDER BY s.Grade, REPLACE(s.LastName, '''', ''), s.FirstName, s.MiddleName;";
					break;
				}
			case "A":
				{
					where = "AND s.Homeroom BETWEEN " + str_get_advisor_from + " AND " + str_get_advisor_to + " ";
					orderby = " ORDER BY s.Homeroom, REPLACE(s.LastName, '''', ''), s.FirstName, s.MiddleName;";
					break;
				}
		}

		// Grade 0 students carry their KindergartenGroup and all others carry 0, which
		// checkKGGrades_init relies on.
		DataTable dt_0_grades = TelmeLio.DataAccess.RunSqlQuerywithDataTable(
			"SELECT " +
			"'SD' AS RecordType, " +
			"s.StuRefNum, " +
			"s.ResidentDistrict, " +
			"s.GeneralStateID, " +
			" s.StudentID, " +
			"s.FirstName, " +
			"s.LastName, " +
			"s.LepPart, " +
			"s.LanguageIso, " +
			"s.DateOfBirth, " +
			"s.Grade, " +
			"scr.EthnicityHispanic, " +
			"scr.EthnicityIndian, " +
			"scr.EthnicityAsian, " +
			"scr.EthnicityBlack, " +
			"scr.EthnicityPacificIslander, " +
			"scr.EthnicityWhite, " +
			"CASE WHEN s.Grade=0 THEN s.KindergartenGroup ELSE 0 END AS KindergartenGroup, " +
			"s.Gender, " +
			"s.Homeroom, " +
			"s.MN_TitleOneParticipation, " +
			"s.IsTitle1Math, " +
			"'0' AS IsFreeLunch, " +
			"'0' AS IsReducedLunch, " +
			"s.IepValue, " +
			"s.IsHas504Plan, " +
			"s.IsGifted, " +
			"scr.Migrant, " +
			"scr.IsImmigrant, " +
			"s.Homeless, " +
			"s.LanguageIso AS NativeLanguage, " +
			"s.LepAssessment, " +
			"s.EllPlacementDate, " +
			"s.EllExitDate " +
			"FROM " + tablename + " s" +
			" LEFT JOIN " + tableContactRefOther + " scr " +
			" ON s.StuRefNum = scr.StuRefNum " +
			" WHERE s.DbBuildingNumber = " + str_get_building_number +
			"  AND s.IsIncludeInStateReporting = 1 " + where + orderby);

		//add columns for zenretix_exception style table that will be used for display
		DataTable dt_exceptions = new DataTable();
		DataColumn dc = new DataColumn();
		dc = new DataColumn();
		dc.DataType = System.Type.GetType("System.String");
		dc.ColumnName = "FULL_NAME";
		dt_exceptions.Columns.Add(dc);

		dc = new DataColumn();
		dc.DataType = System.Type.GetType("System.String");
		dc.ColumnName = "CHANGED";
		dt_exceptions.Columns.Add(dc);

		DataTable dt_exceptions1 = dt_exceptions.Clone();
		DataTable dt_exceptions3 = dt_exceptions.Clone();



		if (dt_0_grades.Rows.Count > 0)
		{
			/* kindergarten literacy group lit translation errors */
			checkKGGrades_init(dt_0_grades);


			btn_print_errors.Enabled = true;
			/* checks resident district == 0 */
			for (int i = 0; i < dt_0_grades.Rows.Count; i++)
			{
				string lastname = dt_0_grades.Rows[i]["LastName"].ToString();
				string firstname = dt_0_grades.Rows[i]["FirstName"].ToString();
				// A ResidentDistrict of "0" puts the student on the resident-district list. A
				// LepPart from 1 to 3 together with LanguageIso "eng" puts the student on the
				// English-learner list.
				string temp_dist = dt_0_grades.Rows[i]["ResidentDistrict"].ToString();
				if (temp_dist == "0" || temp_dist == null)
				{
					DataRow NewRow = dt_exceptions.NewRow();
					NewRow["FULL_NAME"] = lastname + ", " + firstname;
					dt_exceptions.Rows.Add(NewRow);
				}
				int lepPart = Convert.ToInt32(dt_0_grades.Rows[i]["LepPart"]);
				string str_LI = dt_0_grades.Rows[i]["LanguageISO"].ToString();
				if (lepPart >= 1 && lepPart <= 3 && str_LI == "eng")
				{
					DataRow NewRow = dt_exceptions3.NewRow();
					NewRow["FULL_NAME"] = lastname + ", " + firstname;
					dt_exceptions3.Rows.Add(NewRow);
				}

			}
			/*Now load the school info*/
			DataTable dt_grades_school = LoadSchoolInfo_init();

			/***************************
			* logic for checking all grade end of year day numbers
			***************************/
			string str_valYearCapture = "";
			string str_SchoolDateForDayNum = "";

			bool isDayNumbersSet = true;
			// Each grade line with YearCapture empty or "0" is listed and turns off Create File
			// and Print. isDayNumbersSet turns Create File back on only when no line failed.
			for (int i = 0; i < dt_grades_school.Rows.Count; i++)
			{
				str_valYearCapture = dt_grades_school.Rows[i]["YearCapture"].ToString();
				str_SchoolDateForDayNum = dt_grades_school.Rows[i]["DisplayDate"].ToString();

				string gradeLevel = dt_grades_school.Rows[i]["GradeLevel"].ToString();

				if (str_valYearCapture == "0" || str_valYearCapture == null || str_valYearCapture.Length < 1)
				{
					DataRow NewRow = dt_exceptions1.NewRow();
					NewRow["FULL_NAME"] = "GRADE " + gradeLevel + " END YEAR DATE : " + str_valYearCapture;
					dt_exceptions1.Rows.Add(NewRow);
					btn_create_file.Enabled = false;
					btn_create_file.Visible = false;
					btn_print_errors.Visible = false;
					isDayNumbersSet = false;
				}

			}

			if (isDayNumbersSet)
			{
				btn_create_file.Enabled = true;
				btn_create_file.Visible = true;
			}
			// With no failures, the message shows the day number and date of the last grade line
			// read, because the loop leaves those values in the variables.
			if (dt_exceptions1.Rows.Count < 1)
			{
				lbl_eoy.Visible = true;
				lbl_eoy.Text = "Student Attendance and Membership will be calculated using day number: ** " + str_valYearCapture + " " + str_SchoolDateForDayNum + "  **. <br/>  If this day number is incorrect please edit it on the EDIT->EDIT SCHOOL DATA screen.";
			}
			if (dt_exceptions1.Rows.Count > 0)
			{
				pnl_student.Visible = true;
				rpt_eoy_error.DataSource = dt_exceptions1;
				rpt_eoy_error.DataBind();
				lbl_eoy_error.Visible = true;
				lbl_eoy_error.Text = " Please edit the End of Year date on the Edit School Data screen under the Edit menu to be a valid day this year.  Please set the End of Year Day # for all buildings using EDIT->EDIT SCHOOL DATA.  These Errors MUST be fixed before a data file may be created.";
				lbl_error.Text = "END OF YEAR MUST BE SET.  UNABLE TO REPORT.";
				btn_create_file.Enabled = false;
				btn_create_file.Visible = false;
				btn_print_errors.Visible = false;
			}
		}
		else
		{
			btn_print_errors.Enabled = false;
		}

		// pnl_student becomes visible only when some check bound an error list, so a hidden panel
		// means the selection passed.
		if (!pnl_student.Visible)
		{
			lbl_error.Text = "No Errors were found in the student selection.";
			btn_print_errors.Enabled = false;
		}
	}
	/// <summary>
	/// Repeats the check in btn_check_errors_Click and also selects EntryDateDistrict and
	/// LepProgram. Unlike that handler, it shows students with a resident district of 0 in
	/// rpt_res_dist, and it does not set the end-of-year day message.
	/// </summary>
	protected void RunCheck()
	{
		String tablename = SqlTableDefinitions.GetAYearTablename("Students");
		String tableContactRefOther = "StuContactRefOther";

		string str_grade_from = SqlNumber(ddl_grade_from.SelectedValue);
		string str_grade_to = SqlNumber(ddl_grade_to.SelectedValue);
		string str_get_student_from = SqlNumber(txt_student_from.Text);
		string str_get_student_to = SqlNumber(txt_student_to.Text);
		string str_get_advisor_from = SqlNumber(txt_advisor_from.Text);
		string str_get_advisor_to = SqlNumber(txt_advisor_to.Text);

		string str_select = "";
		string str_update = "";
		string str_get_building_number = Lic_Specs.CurrentBuildingSpecs().lic_Number;

		lbl_error.Visible = false;
		pnl_student.Visible = false;
		lbl_entry_dates_error.Visible = false;
		lbl_entry_dist_dates_error.Visible = false;
		lbl_enter_error.Visible = false;
		lbl_lep_error.Visible = false;
		lbl_res_dist.Visible = false;
		lbl_eoy_error.Visible = false;
		lbl_grad_error.Visible = false;
		lbl_sced_error.Visible = false;
		btn_create_file.Enabled = true;
		btn_create_file.Visible = true;
		/* building number of zero errors check*/
		checkBuilding_init();

		if (lbox_student_sub.Items.Count > 0)
		{

			for (int li = 0; li < lbox_student_sub.Items.Count; li++)
			{
				str_select = SqlNumber(lbox_student_sub.Items[li].Value);
				str_update = str_update + str_select + ",";
			}
			//remove the last "," inorder to use a sql IN() string.
			str_update = str_update.Remove(str_update.Length - 1, 1);
		}

		string rbValue = rbl_select.SelectedValue;
		string where;
		string orderby;
		where = "";
		orderby = " ORDER BY REPLACE(s.LastName, '''', ''), s.FirstName, s.MiddleName;";
		switch (rbValue)
		{
			case "S":
				{
					where = "AND s.StudentID BETWEEN " + str_get_student_from + " AND " + str_get_student_to + " ";
					orderby = " ORDER BY REPLACE(s.LastName, '''', ''), s.FirstName, s.MiddleName;";
					break;
				}
			case "R":
				{
					where = "AND s.StudentID IN (" + str_update + ") ";
					orderby = "ORDER BY FIND_IN_SET(s.StudentID, '" + str_update + "');";
					break;
				}
			case "G":
				{
					where = "AND s.Grade BETWEEN " + str_grade_from + " AND " + str_grade_to + "  ";
					orderby = "ORDER BY s.Grade, REPLACE(s.LastName, '''', ''), s.FirstName, s.MiddleName;";
					break;
				}
			case "A":
				{
					where = "AND s.Homeroom BETWEEN " + str_get_advisor_from + " AND " + str_get_advisor_to + " ";
					orderby = " ORDER BY s.Homeroom, REPLACE(s.LastName, '''', ''), s.FirstName, s.MiddleName;";
					break;
				}
		}

		DataTable dt_0_grades = TelmeLio.DataAccess.RunSqlQuerywithDataTable(
			"SELECT " +
			"'SD' AS RecordType, " +
			"s.StuRefNum, " +
			"s.ResidentDistrict, " +
			"s.GeneralStateID, " +
			" s.StudentID, " +
			"s.FirstName, " +
			"s.LastName, " +
			"s.LepPart, " +
			"s.LanguageIso, " +
			"s.DateOfBirth, " +
			"s.Grade, " +
			"scr.EthnicityHispanic, " +
			"scr.EthnicityIndian, " +
			"scr.EthnicityAsian, " +
			"scr.EthnicityBlack, " +
			"scr.EthnicityPacificIslander, " +
			"scr.EthnicityWhite, " +
			"CASE WHEN s.Grade=0 THEN s.KindergartenGroup ELSE 0 END AS KindergartenGroup, " +
			"s.Gender, " +
			"s.Homeroom, " +
			"scr.EntryDateDistrict, " +
			"s.MN_TitleOneParticipation, " +
			"s.IsTitle1Math, " +
			"'0' AS IsFreeLunch, " +
			"'0' AS IsReducedLunch, " +
			"s.IepValue, " +
			"s.IsHas504Plan, " +
			"s.IsGifted, " +
			"scr.Migrant, " +
			"scr.IsImmigrant, " +
			"s.Homeless, " +
			"s.LanguageIso AS NativeLanguage, " +
			"s.EllPlacementDate, " +
			"s.EllExitDate, " +
			"s.LepProgram " +
			"FROM " + tablename + " s" +
			" LEFT JOIN " + tableContactRefOther + " scr " +
			" ON s.StuRefNum = scr.StuRefNum " +
			" WHERE s.DbBuildingNumber = " + str_get_building_number +
			"  AND s.IsIncludeInStateReporting = 1 " + where + orderby);

		//add columns for zenretix_exception style table that will be used for display
		DataTable dt_exceptions = new DataTable();
		DataColumn dc = new DataColumn();
		dc = new DataColumn();
		dc.DataType = System.Type.GetType("System.String");
		dc.ColumnName = "FULL_NAME";
		dt_exceptions.Columns.Add(dc);

		dc = new DataColumn();
		dc.DataType = System.Type.GetType("System.String");
		dc.ColumnName = "CHANGED";
		dt_exceptions.Columns.Add(dc);

		DataTable dt_exceptions3 = dt_exceptions.Clone();
		DataTable dt_exceptions4 = dt_exceptions.Clone();

		if (dt_0_grades.Rows.Count > 0)
		{
			/* kindergarten literacy group lit translation errors */
			checkKGGrades_init(dt_0_grades);


			btn_print_errors.Enabled = true;
			/* checks resident district == 0 */
			for (int i = 0; i < dt_0_grades.Rows.Count; i++)
			{
				string lastname = dt_0_grades.Rows[i]["LastName"].ToString();
				string firstname = dt_0_grades.Rows[i]["FirstName"].ToString();
				string temp_dist = dt_0_grades.Rows[i]["ResidentDistrict"].ToString();
				if (temp_dist == "0" || temp_dist == null)
				{
					DataRow NewRow = dt_exceptions.NewRow();
					NewRow["FULL_NAME"] = lastname + ", " + firstname;
					dt_exceptions.Rows.Add(NewRow);
				}
				int lepPart = Convert.ToInt32(dt_0_grades.Rows[i]["LepPart"]);
				string str_LI = dt_0_grades.Rows[i]["LanguageISO"].ToString();
				if (lepPart >= 1 && lepPart <= 3 && str_LI == "eng")
				{
					DataRow NewRow = dt_exceptions4.NewRow();
					NewRow["FULL_NAME"] = lastname + ", " + firstname;
					dt_exceptions4.Rows.Add(NewRow);
				}

			}
			/*Now load the school info*/
			DataTable dt_grades_school = LoadSchoolInfo_init();

			/***************************
			* logic for checking all grade end of year day numbers
			***************************/
			string str_valYearCapture = "";

			bool isDayNumbersSet = true;
			for (int i = 0; i < dt_grades_school.Rows.Count; i++)
			{
				str_valYearCapture = dt_grades_school.Rows[i]["YearCapture"].ToString();
				string gradeLevel = dt_grades_school.Rows[i]["GradeLevel"].ToString();

				if (str_valYearCapture == "0" || str_valYearCapture == null || str_valYearCapture.Length < 1)
				{
					DataRow NewRow = dt_exceptions3.NewRow();
					NewRow["FULL_NAME"] = "GRADE " + gradeLevel + " END YEAR DATE : " + str_valYearCapture;
					dt_exceptions3.Rows.Add(NewRow);
					btn_create_file.Enabled = false;
					btn_create_file.Visible = false;
					btn_print_errors.Visible = false;
					isDayNumbersSet = false;
				}

			}

			if (isDayNumbersSet)
			{
				btn_create_file.Enabled = true;
				btn_create_file.Visible = true;
			}

			// The resident-district list is only a warning, so Create File stays available; only
			// end-of-year failures hide it.
			if (dt_exceptions.Rows.Count > 0)
			{
				pnl_student.Visible = true;
				rpt_res_dist.DataSource = dt_exceptions;
				rpt_res_dist.DataBind();
				lbl_res_dist.Visible = true;
				lbl_res_dist.Text = " Students are missing a Resident District Number.  Under the 'Edit' menu use 'Mass Change Fields' or 'Edit Student Data' to change student Resident District Numbers.  Press 'Print' to print a copy of the list and correct student data or Press 'Create File' to continue anyway.";

			}
			if (dt_exceptions3.Rows.Count > 0)
			{
				pnl_student.Visible = true;
				rpt_eoy_error.DataSource = dt_exceptions3;
				rpt_eoy_error.DataBind();
				lbl_eoy_error.Visible = true;
				lbl_eoy_error.Text = " Please edit the End of Year date on the Edit School Data screen under the Edit menu to be a valid day this year.  Please set the End of Year Day # for all buildings using EDIT->EDIT SCHOOL DATA.  These Errors MUST be fixed before a data file may be created.";
				lbl_error.Text = "END OF YEAR MUST BE SET.  UNABLE TO REPORT.";
				btn_create_file.Enabled = false;
				btn_create_file.Visible = false;
				btn_print_errors.Visible = false;
			}
		}
		else
		{
			btn_print_errors.Enabled = false;
		}

		if (!pnl_student.Visible)
		{
			lbl_error.Text = "No Errors were found in the student selection.";
			btn_print_errors.Enabled = false;
		}
	}

	//returns the entered value as a plain number for use in sql, or NULL when it is not a number.
	protected static string SqlNumber(string value)
	{
		decimal number;
		// Accepts a sign, a decimal point, thousands separators and surrounding spaces in
		// invariant format. " 1,250 " becomes "1250" and "12.5" stays "12.5", while "abc" or an
		// empty box becomes NULL, so a BETWEEN built from it matches no rows.
		if (decimal.TryParse(value, NumberStyles.Number, CultureInfo.InvariantCulture, out number))
		{
			return number.ToString(CultureInfo.InvariantCulture);
		}
		return "NULL";
	}

}
