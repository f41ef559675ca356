using System;
using System.Data;
using System.Web;
using System.Web.UI;

using PrireTia;
using TelmeLio;
using SolviVex;
using RalraTo;
using ZENRETIXTeacherTakeAttendance;
using MySql.Data.MySqlClient;
using Telerik.Web.UI;

public partial class header_info : System.Web.UI.UserControl
{
	protected void Page_Load(object sender, EventArgs e)
	{
		// Labels are filled only on first load and rely on view state across postbacks.
		if (!Page.IsPostBack)
		{
			// Throws if either session value is missing.
			lbl_teacher_name.Text = "Teacher: " + Session["TeacherName"].ToString() + " (Term: " + Session["DefaultTermCodeDesc"].ToString() + ")";
			lbl_school_name_year.Text = Lic_Specs.CurrentBuildingSpecs().lic_Name + " - " + Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]) + "-" + (Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]) + 1);
			
			lbl_school_name_year.BackColor = System.Drawing.ColorTranslator.FromHtml(GetYearColor(Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"])));

			//Day Number calculation
			//-----------------------
			if (Session["MassagedDayNumber"] == null || Session["MassagedDayNumber"].ToString() == "")
			{
				//Mysql connection
				MySqlConnection DBConnection = new MySqlConnection(DataAccess.ConnectionString());
				//Current day 
				DateTime TodaysDate = DateTime.Now.Date;
				// Date is written as month/day/year with no leading zeros, e.g. 3/7/2024.
				string today = TodaysDate.Month + "/" + TodaysDate.Day + "/" + TodaysDate.Year;
				int dayNumber = Common.FindClosestDayNumber(today, false);
				//dB for students
				Int16 v_schoolYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
				// Builds the four-digit year code from two-digit halves, e.g. 2023 gives "2324"
				// and 1999 gives "9900"; it selects the per-year students table.
				string v_schoolYear_TwoChar = Convert.ToString(string.Format("{0:00}{1:00}", (v_schoolYear % 100), ((v_schoolYear + 1) % 100)));
				string tablename = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", v_schoolYear_TwoChar);
				string SQLstring = "SELECT DbBuildingNumber, Grade FROM " + tablename + " WHERE Grade >= 0 AND GRADE <= 12 GROUP BY DbBuildingNumber, Grade;";
				DataTable myDataTable = DataAccess_thread_safe.RunSqlQuerywithDataTable(SQLstring, DBConnection);

				int Huge_LATEST_entry_count_TheVeryLatestSchoolDayAmongAllGrades = 0;
				// Passed as the string "1" to the day count call for each grade.
				int TwoIfFullDayAttendanceBeforeThisDate = 1;

				// Only years 1 to 9999 are counted; otherwise the count stays 0 and the label
				// still shows "School Day 0".
				if (v_schoolYear > (Int16)0 && v_schoolYear <= (Int16)9999)
				{
					Int32 v_DbBuildingNumber = Convert.ToInt32(Lic_Specs.CurrentBuildingSpecs().lic_Number);
					DataTable[] myDT_array = Attendance_thread_safe.InMemInit_ReadAllSpecialAtt(v_DbBuildingNumber, v_schoolYear_TwoChar, DBConnection);

					// The query groups by building and grade across all buildings, so rows are
					// narrowed here to the current building.
					string filter_clause = "DbBuildingNumber = " + v_DbBuildingNumber;
					foreach (DataRow DR in myDataTable.Select(filter_clause))
					{
						int entry_count_TheVeryLatestSchoolDayAmongAllGrades = 0;

						//------------ FULL FULL FULL FULL FULL FULL FULL FULL FULL FULL FULL FULL FULL FULL FULL FULL
						//------ this is called for the maximun elementary school date even for middle and HS students that might not have attended full days for a long time.
						entry_count_TheVeryLatestSchoolDayAmongAllGrades = Attendance_thread_safe.CountOfDaysForGradeAndBuilding_HalfDaysCountAsWhole(Convert.ToInt16(DR["Grade"]), (short)0, v_DbBuildingNumber, v_schoolYear_TwoChar, TwoIfFullDayAttendanceBeforeThisDate.ToString(), dayNumber.ToString(), myDT_array, DBConnection);
						// Keeps the largest count over every grade in this building, so the header
						// shows the furthest school day reached by any grade.
						if (entry_count_TheVeryLatestSchoolDayAmongAllGrades > Huge_LATEST_entry_count_TheVeryLatestSchoolDayAmongAllGrades) { Huge_LATEST_entry_count_TheVeryLatestSchoolDayAmongAllGrades = entry_count_TheVeryLatestSchoolDayAmongAllGrades; }
					}
					//------------ FULL FULL FULL FULL FULL FULL FULL FULL FULL FULL FULL FULL FULL FULL FULL FULL
				}
					
				//Corresponding DayDate
				DataTable myDaysDT = Common.LoadDays();
				if (myDaysDT.Rows.Count > 0)
				{
					DataRow[] foundRow = myDaysDT.Select("DayNumber = " + dayNumber);
					if (foundRow.Length > 0)
					{
						string label_day_fix = foundRow[0]["DayDate"] + "   School Day " + Huge_LATEST_entry_count_TheVeryLatestSchoolDayAmongAllGrades;
						lbl_day.Text = label_day_fix;
						// Only a found day is cached; an empty or missing-calendar result is not
						// stored, so the lookup runs again on the next load.
						Session["MassagedDayNumber"] = label_day_fix;
					}
					else { lbl_day.Text = ""; }
				}
				else
				{
					lbl_day.Text = "District Calendar First/Last Days need to be defined at:  Attendance->Calendar->Days";
					lbl_day.CssClass = "label_red";//makes red text						
				}
			}
			else
			{
				// Later loads reuse the cached label from session, so the day count is computed at
				// most once per session and is not refreshed if the date changes during that
				// session.
				lbl_day.Text = Session["MassagedDayNumber"].ToString();
			}
		}
	}

	/// <summary>
	/// Colours repeat every ten years, 2009 to 2018 and again 2019 to 2028; any other year gets
	/// white.
	/// </summary>
	protected string GetYearColor(Int16 school_year)
	{
		switch (school_year)
		{
		    case 2009:
				return "#FFFF00";//Yellow
            case 2010:
				return "#FAAFBA";//Pink
            case 2011:
				return "#348017";//Dark green
            case 2012:
				return "#D4A017";//Dark yellow
            case 2013:
				return "#FF6347";//Tomato
            case 2014:
				return "#BA55D3";//Medium Orchid
            case 2015:
				return "#00FFFF";//Cyan
            case 2016:
				return "#E9967A";//Dark salmon
            case 2017:
				return "#4EEE94";//Sea green
            case 2018:
				return "#EC7E1A";//Orange
            //Repeat starts with 2019
            case 2019:
				return "#FFFF00";//Yellow
            case 2020:
				return "#FAAFBA";//Pink
            case 2021:
				return "#348017";//Dark green
            case 2022:
				return "#D4A017";//Dark yellow
            case 2023:
				return "#FF6347";//Tomato
            case 2024:
				return "#BA55D3";//Medium Orchid
            case 2025:
				return "#00FFFF";//Cyan
            case 2026:
				return "#E9967A";//Dark salmon
            case 2027:
				return "#4EEE94";//Sea green
            case 2028:
				return "#EC7E1A";//Orange
			default:
				return "#FFFFFF";//White
		}
	}
}
