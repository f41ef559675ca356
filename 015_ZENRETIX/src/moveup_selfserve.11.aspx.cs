/*
 * Page code-behind with helpers that carry school-year data forward for a move-up run.
 * CopyRalvoBexBuildingSettingsFromLastYear and the two SyncMasterYearlyRecords methods each read
 * the source year's rows and then insert into the target year only what is not there yet, so a
 * second call adds nothing new. The duplicate helpers compare a temp table with a students table
 * by StudentRef, and CheckForDuplicateStudentIDs lists repeated next-year IDs in the
 * rpt_duplicates repeater. The helpers share the page's runPlan and pOutputSchemaPlusDot. The
 * nested classes hold the data for wizard steps, readiness checks, stage plans, counts, module
 * choices, finished runs and snapshots.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.Services;
using Newtonsoft.Json;
using System.Net.Http;
using System.Text;
using static SmallWorld_namespace.SmallWorld;

using DormeRel.Sdk;
using DormeRel.Sdk.Rest.Collections;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;
using static System.Net.Mime.MediaTypeNames;
using System.Runtime.Remoting.Messaging;
using System.Web.Http;
using TelmeLio;
using BririVio;
using ZENRETIX.Material_UI_Controls;
using Telerik.Web.UI;
using ADBservice;

using static ZENRETIXInfoPublicMaster;
using static webServices_v2_0;
using static Ilp_secureHtml;
using static VellaRio;

public partial class moveup_selfserve : System.Web.UI.Page
{
	/// <summary>
	/// Copies the four named RalvoBex building settings one year forward, adding only rows whose
	/// setting name, building and user record are missing from the target year. Example: with
	/// schoolSpecsYear 10, rows of year 11 are copied into year 12.
	/// </summary>
	protected void CopyRalvoBexBuildingSettingsFromLastYear()
	{
		string settingsTable = "building_settings";
		// A null session value converts to 0, giving fromYear 1; a value outside the Int16 range
		// or one that is not a number throws.
		int fromYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]) + 1;
		int toYear = fromYear + 1;
		// The query ends at "YearAsOfSpring = ", so each use appends a year and the closing
		// semicolon.
		string settingsQuery = "SELECT SettingName , UserRecordNumber, YearAsOfSpring , DbBuildingNumber, Value, Details  FROM " + settingsTable
			+ " WHERE SettingName IN ('RalvoBex_Building_SSFSPA_Unknown','RalvoBex_Building_NoStudentAddressSend','RalvoBex_Building_DoStudentTranscriptSend','RalvoBex_Building_DoChoiceStudentLepSlipaSend')  AND YearAsOfSpring = ";
		// Read once before the loop, so the existence check only sees rows that were present
		// before any insert made here.
		DataTable existingSettings = TelmeLio.DataAccess.RunSqlQuerywithDataTable(settingsQuery + toYear.ToString() + ";");
		DataTable lastYearSettings = TelmeLio.DataAccess.RunSqlQuerywithDataTable(settingsQuery + fromYear.ToString() + ";");

		foreach (DataRow row in lastYearSettings.Rows)
		{
			string settingName = row["SettingName"].ToString();
			string userRecordNumber = row["UserRecordNumber"].ToString();
			string buildingNumber = row["DbBuildingNumber"].ToString();
			// In a later stage (some buildings already moved before), rows for buildings not
			// moving in this run are skipped. With no plan, or in a first stage, every row is
			// considered.
			if (runPlan != null && runPlan.Later && !MovesUpThisRun(Convert.ToInt32(row["DbBuildingNumber"])))
			{
				continue;
			}

			string value = row["Value"].ToString();
			string details = row["Details"].ToString();
			// DataTable.Select expression on the three key columns: the setting name is quoted as
			// text, while the two numbers are pasted unquoted.
			string filter = "SettingName='" + settingName + "' AND DbBuildingNumber=" + buildingNumber + " AND UserRecordNumber = " + userRecordNumber;
			if (existingSettings.Select(filter).Length == 0)
			{
				// The INSERT has no column list, so the table's column order must match
				// SettingName, UserRecordNumber, YearAsOfSpring, DbBuildingNumber, Value, Details.
				// The text values go through MySqlHelper.EscapeString; the numbers are inserted as
				// read.
				TelmeLio.DataAccess.RunNonQueryTransaction("INSERT INTO " + settingsTable + " VALUES ( '"
					+ MySql.Data.MySqlClient.MySqlHelper.EscapeString(settingName) + "', " + userRecordNumber + ", " + toYear.ToString() + ", " + buildingNumber + ", '"
					+ MySql.Data.MySqlClient.MySqlHelper.EscapeString(value) + "', '"
					+ MySql.Data.MySqlClient.MySqlHelper.EscapeString(details) + "' ) ; ");
			}
		}
	}

	/// <summary>
	/// There is no WHERE clause, so every row of the table gets DefaultTermCode 4 and
	/// DefaultCAETermCode 0.
	/// </summary>
	protected void SetDefaultsTable_Gradebook_Preferences(string outputSchemaPlusDot, string ny_table)
	{
		TelmeLio.DataAccess.RunNonQueryTransaction("UPDATE " + outputSchemaPlusDot + ny_table + " SET DefaultTermCode=4, DefaultCAETermCode=0;");
	}

	/// <summary>
	/// Counts join matches, not distinct students: a StuRefNum that appears twice in either table
	/// adds more than one. COUNT always returns one row, so the 0 fallback only covers an empty
	/// result.
	/// </summary>
	protected int CountDuplicateStudents(string outputSchemaPlusDot, string temp_table, string ny_students)
	{
		DataTable result = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT COUNT(stu1.StuRefNum) FROM " + outputSchemaPlusDot + temp_table + " stu1 INNER JOIN " + outputSchemaPlusDot + ny_students + " stu2 ON stu2.StuRefNum=stu1.StuRefNum;");
		return result.Rows.Count > 0 ? Convert.ToInt32(result.Rows[0][0]) : 0;
	}

	protected void DeleteDuplicateStudents(string outputSchemaPlusDot, string temp_table, string ny_students)
	{
		// MySQL multi-table DELETE that names only stu1, so rows go from the temp table while the
		// students table is left as it is.
		TelmeLio.DataAccess.RunNonQueryTransaction("DELETE stu1 FROM " + outputSchemaPlusDot + temp_table + " stu1 INNER JOIN " + outputSchemaPlusDot + ny_students + " stu2 ON stu2.StuRefNum=stu1.StuRefNum;");
	}

	protected void CheckForDuplicateStudentIDs()
	{
		string nextYearStudents = SqlTableDefinitions.GetANextYearTablename("Students");
		// Keeps only StudentIDs used more than once in next year's students table, and gives one
		// line per repeated ID.
		DataTable duplicates = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT StudentID, CONCAT(LastName,', ',FirstName) As Name, Grade FROM " + pOutputSchemaPlusDot + nextYearStudents + " GROUP BY StudentID HAVING COUNT(StudentID)>1 ORDER BY StudentID,Grade;");
		ArrayList lines = new ArrayList();
		foreach (DataRow row in duplicates.Rows)
		{
			lines.Add(row["StudentID"].ToString() + " - " + row["Name"].ToString() + " - Grade " + row["Grade"].ToString());
		}
		// With no duplicates, an empty list is bound and the repeater shows no items.
		rpt_duplicates.DataSource = lines;
		rpt_duplicates.DataBind();
	}

	/// <summary>
	/// Adds to the building's next-year health custom-field listing every permanent field
	/// (Permanence = 2) not yet listed there. Each new row takes this year's flags and sort order
	/// when this year's listing table exists.
	/// </summary>
	protected void SyncMasterYearlyRecords_HealthCustomFields(int bldg_number)
	{
		string descriptionsTable = SqlTableDefinitions_Thread_Safe.GetABuildingNumTablename("HealthCustomFields_TableDescriptions", bldg_number);
		string nextYearListing = SqlTableDefinitions.GetNextYearAndBuildingNumTablename("HealthCustomFields_TableListing", bldg_number);
		string thisYearListing = SqlTableDefinitions.GetYearAndBuildingNumTablename("HealthCustomFields_TableListing", bldg_number);
		// Because of the NOT IN against the next-year listing, rerunning the method finds no rows
		// and inserts nothing.
		string notYetListed = " WHERE cftd.Permanence = 2 AND cftd.CustomFieldNum NOT IN (SELECT CustomFieldNum FROM " + pOutputSchemaPlusDot + nextYearListing + ");";

		string query;
		// IFNULL covers fields absent from this year's list. When the table itself is missing,
		// every field starts with all flags false and sort order 0.
		if (SqlGenericFunctions.TableExists(thisYearListing))
		{
			query = "SELECT cftd.CustomFieldNum, IFNULL(cftl.IsCurrentYear,0) AS WasOnLastYear, IFNULL(cftl.IsStudentSubmission,0) AS IsStudentSubmissionLastYear, IFNULL(cftl.IsRequiredDuringRegistration,0) AS IsRequiredDuringRegistrationLastYear, IFNULL(cftl.SortOrder,0) AS SortOrderLastYear FROM "
				+ descriptionsTable + " cftd LEFT JOIN " + thisYearListing + " cftl ON cftl.CustomFieldNum=cftd.CustomFieldNum" + notYetListed;
		}
		else
		{
			query = "SELECT cftd.CustomFieldNum, 0 AS WasOnLastYear, 0 AS IsStudentSubmissionLastYear, 0 AS IsRequiredDuringRegistrationLastYear, 0 AS SortOrderLastYear FROM "
				+ descriptionsTable + " cftd" + notYetListed;
		}

		DataTable missingFields = TelmeLio.DataAccess.RunSqlQuerywithDataTable(query);
		if (missingFields.Rows.Count > 0)
		{
			StringBuilder inserts = new StringBuilder();
			foreach (DataRow row in missingFields.Rows)
			{
				// Convert.ToBoolean(...).ToString() writes True or False, which MySQL reads as
				// boolean literals. All statements are joined into one string.
				inserts.Append("INSERT INTO " + pOutputSchemaPlusDot + nextYearListing + " (CustomFieldNum, IsCurrentYear, IsStudentSubmission, IsRequiredDuringRegistration, SortOrder, UpdateDate) VALUES("
					+ Convert.ToInt32(row["CustomFieldNum"]).ToString() + ", "
					+ Convert.ToBoolean(row["WasOnLastYear"]).ToString() + ", "
					+ Convert.ToBoolean(row["IsStudentSubmissionLastYear"]).ToString() + ", "
					+ Convert.ToBoolean(row["IsRequiredDuringRegistrationLastYear"]).ToString() + ", "
					+ Convert.ToInt32(row["SortOrderLastYear"]).ToString() + ", Now());");
			}
			// The whole batch goes through a single RunNonQueryTransaction call.
			TelmeLio.DataAccess.RunNonQueryTransaction(inserts.ToString());
		}
	}

	/// <summary>
	/// Same steps as SyncMasterYearlyRecords_HealthCustomFields, run on the
	/// CustomFields_TableDescriptions and CustomFields_TableListing tables of the building.
	/// </summary>
	protected void SyncMasterYearlyRecords_CustomFields(int bldg_number)
	{
		string descriptionsTable = SqlTableDefinitions_Thread_Safe.GetABuildingNumTablename("CustomFields_TableDescriptions", bldg_number);
		string nextYearListing = SqlTableDefinitions.GetNextYearAndBuildingNumTablename("CustomFields_TableListing", bldg_number);
		string thisYearListing = SqlTableDefinitions.GetYearAndBuildingNumTablename("CustomFields_TableListing", bldg_number);
		string notYetListed = " WHERE cftd.Permanence = 2 AND cftd.CustomFieldNum NOT IN (SELECT CustomFieldNum FROM " + pOutputSchemaPlusDot + nextYearListing + ");";

		string query;
		if (SqlGenericFunctions.TableExists(thisYearListing))
		{
			query = "SELECT cftd.CustomFieldNum, IFNULL(cftl.IsCurrentYear,0) AS WasOnLastYear, IFNULL(cftl.IsStudentSubmission,0) AS IsStudentSubmissionLastYear, IFNULL(cftl.IsRequiredDuringRegistration,0) AS IsRequiredDuringRegistrationLastYear, IFNULL(cftl.SortOrder,0) AS SortOrderLastYear FROM "
				+ descriptionsTable + " cftd LEFT JOIN " + thisYearListing + " cftl ON cftl.CustomFieldNum=cftd.CustomFieldNum" + notYetListed;
		}
		else
		{
			query = "SELECT cftd.CustomFieldNum, 0 AS WasOnLastYear, 0 AS IsStudentSubmissionLastYear, 0 AS IsRequiredDuringRegistrationLastYear, 0 AS SortOrderLastYear FROM "
				+ descriptionsTable + " cftd" + notYetListed;
		}

		DataTable missingFields = TelmeLio.DataAccess.RunSqlQuerywithDataTable(query);
		if (missingFields.Rows.Count > 0)
		{
			StringBuilder inserts = new StringBuilder();
			foreach (DataRow row in missingFields.Rows)
			{
				inserts.Append("INSERT INTO " + pOutputSchemaPlusDot + nextYearListing + " (CustomFieldNum, IsCurrentYear, IsStudentSubmission, IsRequiredDuringRegistration, SortOrder, UpdateDate) VALUES("
					+ Convert.ToInt32(row["CustomFieldNum"]).ToString() + ", "
					+ Convert.ToBoolean(row["WasOnLastYear"]).ToString() + ", "
					+ Convert.ToBoolean(row["IsStudentSubmissionLastYear"]).ToString() + ", "
					+ Convert.ToBoolean(row["IsRequiredDuringRegistrationLastYear"]).ToString() + ", "
					+ Convert.ToInt32(row["SortOrderLastYear"]).ToString() + ", Now());");
			}
			TelmeLio.DataAccess.RunNonQueryTransaction(inserts.ToString());
		}
	}

	/// <summary>
	/// Instance fields start empty for each request, since a new page object serves each request.
	/// </summary>
	private List<long> studentsAdded = new List<long>();
	private List<long> familiesAdded = new List<long>();
	/// <summary>
	/// The outer key is the building number; the inner map goes from one string to another.
	/// </summary>
	private Dictionary<int, Dictionary<string, string>> groupLevelsByBuilding = new Dictionary<int, Dictionary<string, string>>();
	private Dictionary<int, Dictionary<string, string>> groupNamesByBuilding = new Dictionary<int, Dictionary<string, string>>();
	private Dictionary<int, Dictionary<string, string>> screenGroupNamesByBuilding = new Dictionary<int, Dictionary<string, string>>();
	private List<int> newBuildingsMissing = new List<int>();

	/// <summary>
	/// Result of an access check for the move-up page. Kind and WhyNot start as empty strings
	/// rather than null.
	/// </summary>
	protected class MoveUpAccess
	{
		public string Kind { get; set; }
		public bool CanOpen { get; set; }
		public bool CanRun { get; set; }
		public string WhyNot { get; set; }

		public MoveUpAccess() { Kind = ""; WhyNot = ""; }
	}

	/// <summary>
	/// One marker per wizard step; StepNames holds the five step titles.
	/// </summary>
	protected class StepDot
	{
		public int Number { get; set; }
		public string Name { get; set; }
		public string State { get; set; }
	}

	/// <summary>
	/// One line of the readiness list. Stop marks a blocking item and Students stays null unless it
	/// is set.
	/// </summary>
	protected class ReadyCheck
	{
		public bool Stop { get; set; }
		public bool Note { get; set; }
		public bool CanFix { get; set; }
		public string Title { get; set; }
		public string Detail { get; set; }
		public List<StateBuildingStudent> Students { get; set; }

		public ReadyCheck(bool stop, string title, string detail)
		{
			Stop = stop;
			Title = title;
			Detail = detail;
		}

		/// <summary>
		/// A non-blocking line with Note set.
		/// </summary>
		public static ReadyCheck NoteLine(string title, string detail)
		{
			return new ReadyCheck(false, title, detail) { Note = true };
		}

		/// <summary>
		/// A blocking line that is flagged as fixable.
		/// </summary>
		public static ReadyCheck FixLine(string title, string detail)
		{
			return new ReadyCheck(true, title, detail) { CanFix = true };
		}
	}

	/// <summary>
	/// A state building number with a problem, whether it is missing, and the students concerned.
	/// </summary>
	protected class StateBuildingProblem
	{
		public int BuildingNum { get; set; }
		public bool Missing { get; set; }
		public List<StateBuildingStudent> Students { get; set; }
	}

	protected class StateBuildingStudent
	{
		public string Name { get; set; }
		public string Grade { get; set; }
		public string Number { get; set; }
	}

	/// <summary>
	/// One question about where a group of students goes next year, with its display texts, choices
	/// and the answer given.
	/// </summary>
	protected class WhereQuestion
	{
		public string Key { get; set; }
		public bool NewGrade { get; set; }
		public bool Seniors { get; set; }
		public bool Group { get; set; }
		public string FromGrade { get; set; }
		public string GroupText { get; set; }
		public System.Collections.Generic.Dictionary<string, string> ChoiceWords { get; set; }
		public int Students { get; set; }
		public int BuildingNum { get; set; }
		public string ToGrade { get; set; }
		public string StudentsText { get; set; }
		public string FromGradesText { get; set; }
		public string ScreenFromGradesText { get; set; }
		public string GradersText { get; set; }
		public string BuildingText { get; set; }
		public string ToGradeText { get; set; }
		public List<ListItem> Choices { get; set; }
		public string Answer { get; set; }

		/// <summary>
		/// Linear scan with an exact, case-sensitive match on Value; it throws if Choices is null.
		/// </summary>
		public bool HasChoice(string value)
		{
			foreach (ListItem choice in Choices)
			{
				if (choice.Value == value) { return true; }
			}
			return false;
		}
	}

	/// <summary>
	/// Buildings in a staged run. Example: MovedBefore {3} and StillToMove {} give Later true and
	/// Partial false. Both lists must be set before either property is read, or it throws.
	/// </summary>
	protected class StagePlan
	{
		public List<int> Buildings { get; set; }
		public List<int> MovedBefore { get; set; }
		public List<int> StillToMove { get; set; }

		public bool Later
		{
			get { return MovedBefore.Count > 0; }
		}

		public bool Partial
		{
			get { return StillToMove.Count > 0; }
		}
	}

	/// <summary>
	/// Per-building plan: a summary plus rows of current place, next place and how many.
	/// </summary>
	protected class BuildingPlan
	{
		public int Number { get; set; }
		public string Name { get; set; }
		public string Summary { get; set; }
		public List<PlanRow> Rows { get; set; }
	}

	protected class PlanRow
	{
		public string Now { get; set; }
		public string Next { get; set; }
		public string HowMany { get; set; }
	}

	/// <summary>
	/// One row of the numbers table; IsTotal marks a totals row.
	/// </summary>
	protected class NumbersRow
	{
		public string Building { get; set; }
		public string Grades { get; set; }
		public int Now { get; set; }
		public int Moving { get; set; }
		public int Graduating { get; set; }
		public int Leaving { get; set; }
		public int NotMoving { get; set; }
		public int Students { get; set; }
		public bool IsTotal { get; set; }
	}

	/// <summary>
	/// A summary line with a bold lead (Strong) and plain text.
	/// </summary>
	protected class SummaryLine
	{
		public string Strong { get; set; }
		public string Text { get; set; }

		public SummaryLine(string strong, string text) { Strong = strong; Text = text; }
	}

	/// <summary>
	/// Static, so the lock object and the flag are shared by every request and user in the
	/// application.
	/// </summary>
	private static readonly object RunLock = new object();
	private static bool RunInProgress = false;

	private static readonly string[] StepNames = new string[] { "Get ready", "Where students go", "Check the numbers", "Move up", "Done" };

	/// <summary>
	/// Seven group labels.
	/// </summary>
	protected static readonly string[] GroupLabels = new string[] { "KG", "KA", "KB", "KC", "KD", "EC", "HK" };

	/// <summary>
	/// Ten modules, each with a scope of building, district or both.
	/// </summary>
	protected static readonly ModuleChoice[] ModuleChoices = new ModuleChoice[] {
		new ModuleChoice("PERIOD_ATT",                 "Period Attendance",             "building"),
		new ModuleChoice("Health",                     "Health",                        "both"),
		new ModuleChoice("Discipline",                 "Discipline",                    "building"),
		new ModuleChoice("Lunch",                      "Lunch",                         "both"),
		new ModuleChoice("StdsAndBenchmarks",          "Standards and Benchmarks",      "building"),
		new ModuleChoice("TeacherConferenceScheduler", "Teacher Conference Scheduler",  "building"),
		new ModuleChoice("CommunityMessenger",         "Community Messenger",           "district"),
		new ModuleChoice("TuitionFees",                "Tuition/Fees",                  "both"),
		new ModuleChoice("Activities",                 "Activities",                    "both"),
		new ModuleChoice("GeneralStore",               "General Store",                 "district"),
	};
	protected class ModuleChoice
	{
		public string Key { get; set; }
		public string Name { get; set; }
		public string Scope { get; set; }                 // "building" | "district" | "both"

		public ModuleChoice(string key, string name, string scope)
		{
			Key = key;
			Name = name;
			Scope = scope;
		}
	}

	/// <summary>
	/// A building's modules: those it offers and, by key, the reason it lacks the others.
	/// </summary>
	protected class ModuleBuilding
	{
		public string Number { get; set; }
		public string Name { get; set; }
		public List<ModuleChoice> Available { get; set; }
		public Dictionary<string, string> NotOffered { get; set; }

		// "" for one it offers; the plain words for one it doesn't.
		public string WhyNot(string key)
		{
			// Available is checked first, so a key found there returns "" even if NotOffered also
			// lists it. NotOffered must be set, or a missing key throws.
			foreach (ModuleChoice item in Available)
			{
				if (item.Key == key) { return ""; }
			}
			return NotOffered.ContainsKey(key) ? NotOffered[key] : "not a module zenretix offers here";
		}
	}

	/// <summary>
	/// Outcome of a completed run: its record, the count of students moving, the duplicate lines
	/// and the UTC finish time.
	/// </summary>
	protected class FinishedRun
	{
		public VellaRio.MoveUpRunRecord Record { get; set; }
		public int StudentsMoving { get; set; }
		public ArrayList Duplicates { get; set; }
		public DateTime FinishedUtc { get; set; }
	}

	/// <summary>
	/// State recorded before a run. The constructor makes the name sets and the StudentRows keys
	/// case-insensitive; TakenAt is left null.
	/// </summary>
	protected class MoveUpSnapshot
	{
		public string TakenAt { get; set; }
		public HashSet<string> NextYearObjects { get; set; }
		public Dictionary<int, int> ScheduleLocks { get; set; }
		public bool HadDatabaseVersion { get; set; }
		public HashSet<string> BuildingSettings { get; set; }
		public Dictionary<string,HashSet<long>> StudentRows { get; set; }

		public MoveUpSnapshot()
		{
			NextYearObjects = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
			ScheduleLocks = new Dictionary<int, int>();
			BuildingSettings = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
			StudentRows = new Dictionary<string, HashSet<long>>(StringComparer.OrdinalIgnoreCase);
		}
	}
}
