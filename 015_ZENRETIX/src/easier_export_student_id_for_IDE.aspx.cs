/*
 * Builds a tab-separated student ID file for the current building and either sends it to the
 * browser as a download or shows how many students it would contain. The export button handler and
 * Check_Errors both read the rbl_select choice, run the same student query joined with
 * StuContactRefOther, and pass the result to LoadStudents, which adds one output row per student
 * that has an enrollment history row. The session value schoolSpecsYear picks the layout: at 2025
 * or above the table gets 62 extra columns, and the header carries version 3.0 plus a source
 * field. The export path then sorts the rows by name, wraps them in a TH header and a TT trailer
 * that share one random stamp, writes everything to a temp file and streams it back. Check_Errors
 * instead binds a short text summary to rpt_summary, and Page_Load runs it once on the first
 * request for a district login.
 */
using TelmeLio;
using NorleTro;
using System;
using System.Data;
using System.IO;
using System.Text;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

public partial class easier_export_student_id_for_IDE : System.Web.UI.Page
{
	#region " Page Events "
	/// <summary>
	/// Runs on every request, postbacks included, before the button and radio list event handlers
	/// below. It decides which panel is visible, registers the export button for full postbacks
	/// and, only on the first request, fills the summary.
	/// </summary>
	protected void Page_Load(object sender, EventArgs e)
	{
		// Lic_Specs.LoggedIntoDistrict decides which of the two panels is shown, and exactly one
		// of them is visible after this if/else.
		if (!Lic_Specs.LoggedIntoDistrict())
		{
			// Outside a district only the not-in-district panel is shown, and the method returns
			// at once. No postback registration is made and no summary is built for this request.
			pnl_notindistrict.Visible = true;
			pnl_indistrict.Visible = false;
			return;
		}
		else
		{
			// For a district login the in-district panel is shown. Just after this, the export
			// button is registered with the ScriptManager as a full postback control, because its
			// handler writes a file attachment straight into Response, and an asynchronous
			// UpdatePanel postback cannot deliver that as a download.
			pnl_notindistrict.Visible = false;
			pnl_indistrict.Visible = true;
		}
		//
		ScriptManager.GetCurrent(this.Page).RegisterPostBackControl(this.btn_export_student_id_file);
		//
		if (!this.Page.IsPostBack)
		{
			// Only on the first request: the same privilege call that opens each data-reading
			// path, then Check_Errors fills the summary for whatever rbl_select holds initially.
			// Later postbacks refresh the summary through the radio list and check button handlers
			// instead.
			CurrentUserSettings.GetCurrentUserPriv(7);
			//
			Check_Errors();
			//
		}
		return;
	}
	/// <summary>
	/// Rebuilds the summary when the radio list selection changes, so the shown student count
	/// follows the new choice of A, AWO or IWO.
	/// </summary>
	protected void rbl_select_OnSelectedIndexChanged(object sender, EventArgs e)
	{
		Check_Errors();
		//
		return;
	}
    /// <summary>
    /// Builds the whole export in memory and sends it as an attachment. The steps must run in this
    /// order: build the empty table, fill it through the switch and LoadStudents, sort it, render
    /// the header, ID lines and trailer into one string, write that to a temp file and close it,
    /// then stream it, flush, delete the file and end the response.
    /// </summary>
    protected void btn_export_student_id_file_Click(object sender, EventArgs e)
    {
        //
        CurrentUserSettings.GetCurrentUserPriv(7);
        //
        Int16 schoolSpecsYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        //
        string select;
        // These query pieces are assigned only inside the switch cases. A selection value other
        // than A, AWO or IWO matches no case, so no query runs and the student table stays empty.
        string where_clause;
        string orderby_clause;
        string search;

        // The SELECT is concatenated from these four parts. The field list, FROM part and WHERE
        // part each end with a space, so the joined text reads "SELECT fields FROM ... WHERE ...
        // ORDER BY ..." without words running together.
        string select_field;
        string select_from;
        string select_where;
        string select_orderby;
        //
        select = rbl_select.SelectedValue;
        //
        string building_number_min = Lic_Specs.CurrentBuildingSpecs().lic_Number;
        // building_number_min is the only building filter in every WHERE clause below, where it is
        // compared against s.DbBuildingNumber. The district number is used here only for the file
        // name.
        string district_number = Lic_Specs.CurrentBuildingSpecs().lic_DistNum;
        //
        string file_name;
        // Both license values go into the name unchanged. For example, building "0301" and
        // district "1234" give "ID_0301_1234.txt".
        file_name = "ID_" + building_number_min + "_" + district_number + ".txt";
        //
        string tempFileName = Path.GetTempFileName();
        // Path.GetTempFileName creates an empty, uniquely named file, and FileMode.Create opens it
        // for writing from the start. The StreamWriter gets no explicit encoding, so its default
        // of UTF-8 without a byte order mark applies.
        StreamWriter export_student_id_file = new StreamWriter(new FileStream(tempFileName, FileMode.Create));
        //
        DataTable dt_student = new DataTable();
        // Each block below creates a fresh DataColumn before adding it, because a column object
        // can belong to only one table and adding the same instance twice throws.
        DataColumn dtCol_student_string = new DataColumn();
        #region " Create Data Table"
        //
        dtCol_student_string = new DataColumn();
        // Every column is typed string, so dates, grades and IDs are all stored and later written
        // as text, exactly as LoadStudents formats them.
        dtCol_student_string.DataType = System.Type.GetType("System.String");
        // The order of these Columns.Add calls is the field order of each ID line in the file,
        // since the writer loop walks the columns by index. Inserting or moving a column here
        // shifts every later field in the output.
        dtCol_student_string.ColumnName = "RecordType";
        dt_student.Columns.Add(dtCol_student_string);
        //
        dtCol_student_string = new DataColumn();
        dtCol_student_string.DataType = System.Type.GetType("System.String");
        // SchoolNumber receives the student's BuildingNumber padded to four characters in
        // LoadStudents, so 301 becomes "0301".
        dtCol_student_string.ColumnName = "SchoolNumber";
        dt_student.Columns.Add(dtCol_student_string);
        //
        dtCol_student_string = new DataColumn();
        dtCol_student_string.DataType = System.Type.GetType("System.String");
        // ResidentDistrict comes from the student's first matching enrollment history row, padded
        // to four characters like the school number.
        dtCol_student_string.ColumnName = "ResidentDistrict";
        dt_student.Columns.Add(dtCol_student_string);
        //
        dtCol_student_string = new DataColumn();
        dtCol_student_string.DataType = System.Type.GetType("System.String");
        // The four name columns hold the legal name when both the legal last and first names are
        // non-blank, and the regular name fields otherwise.
        dtCol_student_string.ColumnName = "StudentLastName";
        dt_student.Columns.Add(dtCol_student_string);
        //
        dtCol_student_string = new DataColumn();
        dtCol_student_string.DataType = System.Type.GetType("System.String");
        dtCol_student_string.ColumnName = "StudentFirstName";
        dt_student.Columns.Add(dtCol_student_string);
        //
        dtCol_student_string = new DataColumn();
        dtCol_student_string.DataType = System.Type.GetType("System.String");
        dtCol_student_string.ColumnName = "StudentMiddleName";
        dt_student.Columns.Add(dtCol_student_string);
        //
        dtCol_student_string = new DataColumn();
        dtCol_student_string.DataType = System.Type.GetType("System.String");
        dtCol_student_string.ColumnName = "StudentSuffix";
        dt_student.Columns.Add(dtCol_student_string);
        //
        dtCol_student_string = new DataColumn();
        dtCol_student_string.DataType = System.Type.GetType("System.String");
        // Gender is filled from s.Gender before 2025 and from scr.BirthSex in 2025 and later.
        dtCol_student_string.ColumnName = "Gender";
        dt_student.Columns.Add(dtCol_student_string);
        //
        dtCol_student_string = new DataColumn();
        dtCol_student_string.DataType = System.Type.GetType("System.String");
        // BirthDate arrives already formatted by the SQL Date_Format call as a two-digit month,
        // two-digit day and four-digit year separated by slashes.
        dtCol_student_string.ColumnName = "BirthDate";
        dt_student.Columns.Add(dtCol_student_string);
        //
        dtCol_student_string = new DataColumn();
        dtCol_student_string.DataType = System.Type.GetType("System.String");
        // Grade is always two characters: the numeric grade left-padded with a zero, or "PK" for
        // grade 0 students whose grade-level setting is 1.
        dtCol_student_string.ColumnName = "Grade";
        dt_student.Columns.Add(dtCol_student_string);
        //
        dtCol_student_string = new DataColumn();
        dtCol_student_string.DataType = System.Type.GetType("System.String");
        dtCol_student_string.ColumnName = "LocalStudentID";
        dt_student.Columns.Add(dtCol_student_string);
        //
        dtCol_student_string = new DataColumn();
        dtCol_student_string.DataType = System.Type.GetType("System.String");
        // SocialSecurityNumber is always written as an empty field, because LoadStudents assigns
        // an empty string to it in every row.
        dtCol_student_string.ColumnName = "SocialSecurityNumber";
        dt_student.Columns.Add(dtCol_student_string);
        //
        dtCol_student_string = new DataColumn();
        dtCol_student_string.DataType = System.Type.GetType("System.String");
        // Race holds the single code that Student.GetRaceCodeFromMultipleRaceEthnicityData returns
        // for the student's query row, which carries the six ethnicity flags.
        dtCol_student_string.ColumnName = "Race";
        dt_student.Columns.Add(dtCol_student_string);
        //
        dtCol_student_string = new DataColumn();
        dtCol_student_string.DataType = System.Type.GetType("System.String");
        // StateStudentID is GeneralStateID as read. For the AWO and IWO selections the WHERE
        // clause admits only students whose value is NULL or a single space, so the field comes
        // out empty after trimming.
        dtCol_student_string.ColumnName = "StateStudentID";
        dt_student.Columns.Add(dtCol_student_string);
        //
        dtCol_student_string = new DataColumn();
        dtCol_student_string.DataType = System.Type.GetType("System.String");
        // AttendingDistrict is the license district padded to four characters. The exception is
        // inactive students with exit code 2, 3, 10 or 11, who get the first four characters of
        // DestinationLocation instead.
        dtCol_student_string.ColumnName = "AttendingDistrict";
        dt_student.Columns.Add(dtCol_student_string);
        //
        dtCol_student_string = new DataColumn();
        dtCol_student_string.DataType = System.Type.GetType("System.String");
        // CurrentSchoolYear is one more than the session's schoolSpecsYear, written as text.
        dtCol_student_string.ColumnName = "CurrentSchoolYear";
        dt_student.Columns.Add(dtCol_student_string);
        //
        if (schoolSpecsYear >= 2025)
        {
            // 25 and over columns added
            dtCol_student_string = new DataColumn();
            // This year test must match the schoolSpecsYear check in LoadStudents. That method
            // writes three of these columns by name, and setting a cell in a column that was never
            // added throws an ArgumentException.
            dtCol_student_string.DataType = System.Type.GetType("System.String");
            // The 62 columns added in this branch widen each ID line from 16 to 78 fields. Any
            // column that LoadStudents leaves unset is written as an empty field between tabs,
            // because Convert.ToString turns DBNull into an empty string.
            dtCol_student_string.ColumnName = "AlternateLastName";
            dt_student.Columns.Add(dtCol_student_string);
            //
            dtCol_student_string = new DataColumn();
            dtCol_student_string.DataType = System.Type.GetType("System.String");
            dtCol_student_string.ColumnName = "AlternateID";
            dt_student.Columns.Add(dtCol_student_string);
            //
            dtCol_student_string = new DataColumn();
            dtCol_student_string.DataType = System.Type.GetType("System.String");
            dtCol_student_string.ColumnName = "AlternateIdSource";
            dt_student.Columns.Add(dtCol_student_string);
            //
            dtCol_student_string = new DataColumn();
            dtCol_student_string.DataType = System.Type.GetType("System.String");
            dtCol_student_string.ColumnName = "CustomerDefinedField1";
            dt_student.Columns.Add(dtCol_student_string);
            //
            dtCol_student_string = new DataColumn();
            dtCol_student_string.DataType = System.Type.GetType("System.String");
            dtCol_student_string.ColumnName = "CustomerDefinedField2";
            dt_student.Columns.Add(dtCol_student_string);
            //
            dtCol_student_string = new DataColumn();
            dtCol_student_string.DataType = System.Type.GetType("System.String");
            dtCol_student_string.ColumnName = "CustomerDefinedField3";
            dt_student.Columns.Add(dtCol_student_string);
            //
            dtCol_student_string = new DataColumn();
            dtCol_student_string.DataType = System.Type.GetType("System.String");
            dtCol_student_string.ColumnName = "CustomerDefinedField4";
            dt_student.Columns.Add(dtCol_student_string);
            //
            dtCol_student_string = new DataColumn();
            dtCol_student_string.DataType = System.Type.GetType("System.String");
            dtCol_student_string.ColumnName = "CustomerDefinedField5";
            dt_student.Columns.Add(dtCol_student_string);
            //
            dtCol_student_string = new DataColumn();
            dtCol_student_string.DataType = System.Type.GetType("System.String");
            dtCol_student_string.ColumnName = "CustomerDefinedField6";
            dt_student.Columns.Add(dtCol_student_string);
            //
            dtCol_student_string = new DataColumn();
            dtCol_student_string.DataType = System.Type.GetType("System.String");
            dtCol_student_string.ColumnName = "CustomerDefinedField7";
            dt_student.Columns.Add(dtCol_student_string);
            //
            dtCol_student_string = new DataColumn();
            dtCol_student_string.DataType = System.Type.GetType("System.String");
            dtCol_student_string.ColumnName = "CustomerDefinedField8";
            dt_student.Columns.Add(dtCol_student_string);
            //
            dtCol_student_string = new DataColumn();
            dtCol_student_string.DataType = System.Type.GetType("System.String");
            dtCol_student_string.ColumnName = "CustomerDefinedFieldDate";
            dt_student.Columns.Add(dtCol_student_string);
            //
            dtCol_student_string = new DataColumn();
            dtCol_student_string.DataType = System.Type.GetType("System.String");
            dtCol_student_string.ColumnName = "CustomerDefinedFieldNumber";
            dt_student.Columns.Add(dtCol_student_string);
            //
            dtCol_student_string = new DataColumn();
            dtCol_student_string.DataType = System.Type.GetType("System.String");
            dtCol_student_string.ColumnName = "CustomerDefinedFieldCode";
            dt_student.Columns.Add(dtCol_student_string);
            //
            dtCol_student_string = new DataColumn();
            dtCol_student_string.DataType = System.Type.GetType("System.String");
            dtCol_student_string.ColumnName = "EthnicityIndicator";
            dt_student.Columns.Add(dtCol_student_string);
            //
            dtCol_student_string = new DataColumn();
            dtCol_student_string.DataType = System.Type.GetType("System.String");
            dtCol_student_string.ColumnName = "Race2Code";
            dt_student.Columns.Add(dtCol_student_string);
            //
            dtCol_student_string = new DataColumn();
            dtCol_student_string.DataType = System.Type.GetType("System.String");
            dtCol_student_string.ColumnName = "Race3Code";
            dt_student.Columns.Add(dtCol_student_string);
            //
            dtCol_student_string = new DataColumn();
            dtCol_student_string.DataType = System.Type.GetType("System.String");
            dtCol_student_string.ColumnName = "Race4Code";
            dt_student.Columns.Add(dtCol_student_string);
            //
            dtCol_student_string = new DataColumn();
            dtCol_student_string.DataType = System.Type.GetType("System.String");
            dtCol_student_string.ColumnName = "Race5Code";
            dt_student.Columns.Add(dtCol_student_string);
            //
            dtCol_student_string = new DataColumn();
            dtCol_student_string.DataType = System.Type.GetType("System.String");
            dtCol_student_string.ColumnName = "EthnicSubgroup";
            dt_student.Columns.Add(dtCol_student_string);
            //
            dtCol_student_string = new DataColumn();
            dtCol_student_string.DataType = System.Type.GetType("System.String");
            dtCol_student_string.ColumnName = "MothersMaidenName";
            dt_student.Columns.Add(dtCol_student_string);
            //
            dtCol_student_string = new DataColumn();
            dtCol_student_string.DataType = System.Type.GetType("System.String");
            dtCol_student_string.ColumnName = "FullPersonName";
            dt_student.Columns.Add(dtCol_student_string);
            //
            dtCol_student_string = new DataColumn();
            dtCol_student_string.DataType = System.Type.GetType("System.String");
            dtCol_student_string.ColumnName = "Nickname";
            dt_student.Columns.Add(dtCol_student_string);
            //
            dtCol_student_string = new DataColumn();
            dtCol_student_string.DataType = System.Type.GetType("System.String");
            dtCol_student_string.ColumnName = "BirthLocation";
            dt_student.Columns.Add(dtCol_student_string);
            //
            dtCol_student_string = new DataColumn();
            dtCol_student_string.DataType = System.Type.GetType("System.String");
            dtCol_student_string.ColumnName = "Address1";
            dt_student.Columns.Add(dtCol_student_string);
            //
            dtCol_student_string = new DataColumn();
            dtCol_student_string.DataType = System.Type.GetType("System.String");
            dtCol_student_string.ColumnName = "Address2";
            dt_student.Columns.Add(dtCol_student_string);
            //
            dtCol_student_string = new DataColumn();
            dtCol_student_string.DataType = System.Type.GetType("System.String");
            dtCol_student_string.ColumnName = "City";
            dt_student.Columns.Add(dtCol_student_string);
            //
            dtCol_student_string = new DataColumn();
            dtCol_student_string.DataType = System.Type.GetType("System.String");
            dtCol_student_string.ColumnName = "State";
            dt_student.Columns.Add(dtCol_student_string);
            //
            dtCol_student_string = new DataColumn();
            dtCol_student_string.DataType = System.Type.GetType("System.String");
            dtCol_student_string.ColumnName = "Zip";
            dt_student.Columns.Add(dtCol_student_string);
            //
            dtCol_student_string = new DataColumn();
            dtCol_student_string.DataType = System.Type.GetType("System.String");
            dtCol_student_string.ColumnName = "GeoCode";
            dt_student.Columns.Add(dtCol_student_string);
            //
            dtCol_student_string = new DataColumn();
            dtCol_student_string.DataType = System.Type.GetType("System.String");
            dtCol_student_string.ColumnName = "ResidencyStatus";
            dt_student.Columns.Add(dtCol_student_string);
            //
            dtCol_student_string = new DataColumn();
            dtCol_student_string.DataType = System.Type.GetType("System.String");
            dtCol_student_string.ColumnName = "ResidencyExpirationDate";
            dt_student.Columns.Add(dtCol_student_string);
            //
            dtCol_student_string = new DataColumn();
            dtCol_student_string.DataType = System.Type.GetType("System.String");
            dtCol_student_string.ColumnName = "HighestDegreeEarned";
            dt_student.Columns.Add(dtCol_student_string);
            //
            dtCol_student_string = new DataColumn();
            dtCol_student_string.DataType = System.Type.GetType("System.String");
            dtCol_student_string.ColumnName = "SubjectMatterArea";
            dt_student.Columns.Add(dtCol_student_string);
            //
            dtCol_student_string = new DataColumn();
            dtCol_student_string.DataType = System.Type.GetType("System.String");
            dtCol_student_string.ColumnName = "DegreeProvider";
            dt_student.Columns.Add(dtCol_student_string);
            //
            dtCol_student_string = new DataColumn();
            dtCol_student_string.DataType = System.Type.GetType("System.String");
            dtCol_student_string.ColumnName = "CertificateNumber";
            dt_student.Columns.Add(dtCol_student_string);
            //
            dtCol_student_string = new DataColumn();
            dtCol_student_string.DataType = System.Type.GetType("System.String");
            dtCol_student_string.ColumnName = "CertificateType";
            dt_student.Columns.Add(dtCol_student_string);
            //
            dtCol_student_string = new DataColumn();
            dtCol_student_string.DataType = System.Type.GetType("System.String");
            dtCol_student_string.ColumnName = "ItinerantFlag";
            dt_student.Columns.Add(dtCol_student_string);
            //
            dtCol_student_string = new DataColumn();
            dtCol_student_string.DataType = System.Type.GetType("System.String");
            // SubmissionPurpose, PersonType and ActiveInactiveIndicator are the only columns in
            // this branch that LoadStudents fills, with the fixed texts "001", "02" and "1".
            dtCol_student_string.ColumnName = "SubmissionPurpose";
            dt_student.Columns.Add(dtCol_student_string);
            //
            dtCol_student_string = new DataColumn();
            dtCol_student_string.DataType = System.Type.GetType("System.String");
            dtCol_student_string.ColumnName = "PersonType";
            dt_student.Columns.Add(dtCol_student_string);
            //
            dtCol_student_string = new DataColumn();
            dtCol_student_string.DataType = System.Type.GetType("System.String");
            dtCol_student_string.ColumnName = "ActiveInactiveIndicator";
            dt_student.Columns.Add(dtCol_student_string);
            //
            dtCol_student_string = new DataColumn();
            dtCol_student_string.DataType = System.Type.GetType("System.String");
            dtCol_student_string.ColumnName = "PlaceholderEnrollmentStatus";
            dt_student.Columns.Add(dtCol_student_string);
            //
            dtCol_student_string = new DataColumn();
            dtCol_student_string.DataType = System.Type.GetType("System.String");
            dtCol_student_string.ColumnName = "PlaceholderEntryExitDate";
            dt_student.Columns.Add(dtCol_student_string);
            //
            dtCol_student_string = new DataColumn();
            dtCol_student_string.DataType = System.Type.GetType("System.String");
            dtCol_student_string.ColumnName = "PlaceholderEntryExitType";
            dt_student.Columns.Add(dtCol_student_string);
            //
            dtCol_student_string = new DataColumn();
            dtCol_student_string.DataType = System.Type.GetType("System.String");
            dtCol_student_string.ColumnName = "PlaceholderEntryExitCode";
            dt_student.Columns.Add(dtCol_student_string);
            //
            dtCol_student_string = new DataColumn();
            dtCol_student_string.DataType = System.Type.GetType("System.String");
            dtCol_student_string.ColumnName = "PlaceholderEntryExitVerifiedFlag";
            dt_student.Columns.Add(dtCol_student_string);
            //
            dtCol_student_string = new DataColumn();
            dtCol_student_string.DataType = System.Type.GetType("System.String");
            dtCol_student_string.ColumnName = "HireDate";
            dt_student.Columns.Add(dtCol_student_string);
            //
            dtCol_student_string = new DataColumn();
            dtCol_student_string.DataType = System.Type.GetType("System.String");
            dtCol_student_string.ColumnName = "AnnualSalary";
            dt_student.Columns.Add(dtCol_student_string);
            //
            dtCol_student_string = new DataColumn();
            dtCol_student_string.DataType = System.Type.GetType("System.String");
            dtCol_student_string.ColumnName = "JobClassification";
            dt_student.Columns.Add(dtCol_student_string);
            //
            dtCol_student_string = new DataColumn();
            dtCol_student_string.DataType = System.Type.GetType("System.String");
            dtCol_student_string.ColumnName = "JobAssignmentPrimary";
            dt_student.Columns.Add(dtCol_student_string);
            //
            dtCol_student_string = new DataColumn();
            dtCol_student_string.DataType = System.Type.GetType("System.String");
            dtCol_student_string.ColumnName = "JobAssignmentSecondary";
            dt_student.Columns.Add(dtCol_student_string);
            //
            dtCol_student_string = new DataColumn();
            dtCol_student_string.DataType = System.Type.GetType("System.String");
            dtCol_student_string.ColumnName = "JobAssignmentTertiary";
            dt_student.Columns.Add(dtCol_student_string);
            //
            dtCol_student_string = new DataColumn();
            dtCol_student_string.DataType = System.Type.GetType("System.String");
            dtCol_student_string.ColumnName = "LocationComment";
            dt_student.Columns.Add(dtCol_student_string);
            //
            dtCol_student_string = new DataColumn();
            dtCol_student_string.DataType = System.Type.GetType("System.String");
            dtCol_student_string.ColumnName = "ActiveLocationCount";
            dt_student.Columns.Add(dtCol_student_string);
            //
            dtCol_student_string = new DataColumn();
            dtCol_student_string.DataType = System.Type.GetType("System.String");
            dtCol_student_string.ColumnName = "SourceRefreshDate";
            dt_student.Columns.Add(dtCol_student_string);
            //
            dtCol_student_string = new DataColumn();
            dtCol_student_string.DataType = System.Type.GetType("System.String");
            dtCol_student_string.ColumnName = "MatchScore";
            dt_student.Columns.Add(dtCol_student_string);
            //
            dtCol_student_string = new DataColumn();
            dtCol_student_string.DataType = System.Type.GetType("System.String");
            dtCol_student_string.ColumnName = "IDRecordStatus";
            dt_student.Columns.Add(dtCol_student_string);
            //
            dtCol_student_string = new DataColumn();
            dtCol_student_string.DataType = System.Type.GetType("System.String");
            dtCol_student_string.ColumnName = "PlaceholderLocationStatus";
            dt_student.Columns.Add(dtCol_student_string);
            //
            dtCol_student_string = new DataColumn();
            dtCol_student_string.DataType = System.Type.GetType("System.String");
            dtCol_student_string.ColumnName = "PlaceholderEventStatus";
            dt_student.Columns.Add(dtCol_student_string);
            //
            dtCol_student_string = new DataColumn();
            dtCol_student_string.DataType = System.Type.GetType("System.String");
            dtCol_student_string.ColumnName = "RecordReferenceNumber";
            dt_student.Columns.Add(dtCol_student_string);
            //
            dtCol_student_string = new DataColumn();
            dtCol_student_string.DataType = System.Type.GetType("System.String");
            dtCol_student_string.ColumnName = "LastUpdatedUserID";
            dt_student.Columns.Add(dtCol_student_string);
            //
            dtCol_student_string = new DataColumn();
            dtCol_student_string.DataType = System.Type.GetType("System.String");
            dtCol_student_string.ColumnName = "RecordUpdateDate";
            dt_student.Columns.Add(dtCol_student_string);
        }
        #endregion
        //
        string tablename = SqlTableDefinitions.GetAYearTablename("Students");
        // The student table is inner-joined with StuContactRefOther on StuRefNum, so a student
        // without a row there is left out of both the export and the count. BirthSex and the six
        // ethnicity flags come from that table.
        string tablename_other = "StuContactRefOther";
        // dt_temp keeps this empty table when no case below matches, and the loop in LoadStudents
        // is then never reached.
        DataTable dt_temp = new DataTable();
        //
        switch (select)
        {
            // A: students of the current building who are included in state reporting, have
            // IsMember = 1 and a grade below 98, whether or not they already have a state ID.
            case "A": // Active Students
                // The AWO case adds the missing-state-ID test to exactly these filters, and IWO
                // adds it while switching to IsMember = 0.
                where_clause = "s.DbBuildingNumber = " + building_number_min + " AND s.IsIncludeInStateReporting = 1 AND s.IsMember = 1 AND s.Grade < 98";
                // REPLACE(s.LastName, '''', '') removes apostrophes for ordering only, so O'Neil
                // sorts as ONeil. The DataView sort applied to the finished table later replaces
                // this order in the file.
                orderby_clause = "ORDER BY REPLACE(s.LastName, '''', ''), s.FirstName, s.MiddleName;";
                //
                select_field = "s.StuRefNum , s.BuildingNumber , s.LastName , s.FirstName , s.MiddleName , s.SuffixName , s.LegalLastName , s.LegalFirstName , s.LegalMiddleName , s.LegalSuffixName , s.Gender , scr.BirthSex , Date_Format(s.DateOfBirth, '%m/%d/%Y') AS BirthDate , s.Grade , CASE WHEN s.Grade=0 THEN s.KindergartenGroup ELSE 0 END AS KindergartenGroup , s.StudentID , scr.EthnicityHispanic , scr.EthnicityIndian , scr.EthnicityAsian , scr.EthnicityBlack , scr.EthnicityPacificIslander , scr.EthnicityWhite , s.GeneralStateID ";
                // In the field list above, the CASE expression yields KindergartenGroup only for
                // grade 0 and 0 for every other grade, which LoadStudents reads to choose between
                // "00" and "PK". The aliases BirthDate and KindergartenGroup are the names
                // LoadStudents reads back.
                select_from = "FROM " + tablename + " s JOIN " + tablename_other + " scr ON s.StuRefNum = scr.StuRefNum ";
                select_where = "WHERE " + where_clause + " ";
                select_orderby = orderby_clause;
                //
                search = "SELECT " + select_field + select_from + select_where + select_orderby;
                // LoadStudents is called with true for this selection, which makes
                // AttendingDistrict the current district for every student, whatever their exit
                // code.
                dt_temp = DataAccess.RunSqlQuerywithDataTable(search);
                //
                LoadStudents(dt_temp, dt_student, true);
                break;

            // AWO: the same filters as A, plus a GeneralStateID that is NULL or a single space, so
            // only active students without a state ID are exported.
            case "AWO": // Active - No State ID
                where_clause = "(s.GeneralStateID IS NULL OR s.GeneralStateID = ' ') AND s.DbBuildingNumber = " + building_number_min + " AND s.IsIncludeInStateReporting = 1 AND s.IsMember = 1 AND s.Grade < 98";
                orderby_clause = "ORDER BY REPLACE(s.LastName, '''', ''), s.FirstName, s.MiddleName;";
                //
                select_field = "s.StuRefNum , s.BuildingNumber , s.LastName , s.FirstName , s.MiddleName , s.SuffixName , s.LegalLastName , s.LegalFirstName , s.LegalMiddleName , s.LegalSuffixName , s.Gender , scr.BirthSex , Date_Format(s.DateOfBirth, '%m/%d/%Y') AS BirthDate , s.Grade , CASE WHEN s.Grade=0 THEN s.KindergartenGroup ELSE 0 END AS KindergartenGroup , s.StudentID , scr.EthnicityHispanic , scr.EthnicityIndian , scr.EthnicityAsian , scr.EthnicityBlack , scr.EthnicityPacificIslander , scr.EthnicityWhite , s.GeneralStateID ";
                select_from = "FROM " + tablename + " s JOIN " + tablename_other + " scr ON s.StuRefNum = scr.StuRefNum ";
                select_where = "WHERE " + where_clause + " ";
                select_orderby = orderby_clause;
                //
                search = "SELECT " + select_field + select_from + select_where + select_orderby;
                dt_temp = DataAccess.RunSqlQuerywithDataTable(search);
                //
                LoadStudents(dt_temp, dt_student, true);
                break;

            // IWO: students with IsMember = 0 and no state ID. LoadStudents is called with false,
            // so for exit codes 2, 3, 10 and 11 AttendingDistrict is taken from
            // DestinationLocation.
            case "IWO": // Inactive - No State ID
                where_clause = "(s.GeneralStateID IS NULL OR s.GeneralStateID = ' ') AND s.DbBuildingNumber = " + building_number_min + " AND s.IsIncludeInStateReporting = 1 AND s.IsMember = 0 AND s.Grade < 98";
                orderby_clause = "ORDER BY REPLACE(s.LastName, '''', ''), s.FirstName, s.MiddleName;";
                //
                select_field = "s.StuRefNum , s.BuildingNumber , s.LastName , s.FirstName , s.MiddleName , s.SuffixName , s.LegalLastName , s.LegalFirstName , s.LegalMiddleName , s.LegalSuffixName , s.Gender , scr.BirthSex , Date_Format(s.DateOfBirth, '%m/%d/%Y') AS BirthDate , s.Grade , CASE WHEN s.Grade=0 THEN s.KindergartenGroup ELSE 0 END AS KindergartenGroup , s.StudentID , scr.EthnicityHispanic , scr.EthnicityIndian , scr.EthnicityAsian , scr.EthnicityBlack , scr.EthnicityPacificIslander , scr.EthnicityWhite , s.GeneralStateID ";
                select_from = "FROM " + tablename + " s JOIN " + tablename_other + " scr ON s.StuRefNum = scr.StuRefNum ";
                select_where = "WHERE " + where_clause + " ";
                select_orderby = orderby_clause;
                //
                search = "SELECT " + select_field + select_from + select_where + select_orderby;
                // The query text and the LoadStudents call match the other two cases except for
                // the WHERE clause and the IsActive flag.
                dt_temp = DataAccess.RunSqlQuerywithDataTable(search);
                //
                LoadStudents(dt_temp, dt_student, false);
                break;
        }
        //
        String[] date_parts = { DateTime.Now.Date.Month.ToString().PadLeft(2, '0'), "/", DateTime.Now.Date.Day.ToString().PadLeft(2, '0'), "/", DateTime.Now.Date.Year.ToString().PadLeft(4, '0') };
        String datestamp = Convert.ToString(String.Concat(date_parts));
        //
        String[] time_parts = { DateTime.Now.TimeOfDay.Hours.ToString().PadLeft(2, '0'), ":", DateTime.Now.TimeOfDay.Minutes.ToString().PadLeft(2, '0'), ":", DateTime.Now.TimeOfDay.Seconds.ToString().PadLeft(2, '0') };
        // The time is hours:minutes:seconds from TimeOfDay, so a 24-hour clock with each part
        // padded to two digits; 9 h 4 min 7 s gives "09:04:07".
        String timestamp = Convert.ToString(String.Concat(time_parts));
        //
        String filestamp = new Random().Next(1000000000).ToString();
        //
        StringBuilder sb = new StringBuilder();
        //
        sb.Append("TH");
        // The header line is TH, date, time, stamp, version and the delimiter note, separated by
        // tabs. The stamp from Next(1000000000) is an integer from 0 to 999999999 written without
        // padding, and it appears again in the trailer so that header and trailer can be matched.
        sb.Append("\t");
        sb.Append(datestamp);
        sb.Append("\t");
        sb.Append(timestamp);
        sb.Append("\t");
        sb.Append(filestamp);
        sb.Append("\t");
        //
        if (schoolSpecsYear >= 2025)
        {
            // Version 3.0 goes with the 78-field layout built when schoolSpecsYear is 2025 or
            // more, and 1.0 goes with the 16-field layout.
            sb.Append("3.0");
        }
        else
        {
            sb.Append("1.0");
        }
        // delimiter=0x09 names the tab character, byte value 9, which is the separator the code
        // writes between every field on every line.
        sb.Append("\t");
        //
        sb.Append("delimiter=0x09");
        //
        if (schoolSpecsYear >= 2025)
        {
            //
            sb.Append("\t");
            // Only headers from 2025 on get this extra field, so a header has six tab-separated
            // fields before 2025 and seven from 2025 on, before its CRLF.
            sb.Append("source=StudentInfo");
        }
        //
        sb.Append("\r\n");
        //
        DataView sortDataView = new DataView(dt_student);
        // The file order comes from this sort, not from the SQL ORDER BY. It compares
        // StudentLastName, then StudentFirstName, as stored, which may be the legal names with
        // apostrophes kept, using the DataTable's string comparison, which is case-insensitive by
        // default. Middle name is no longer a tiebreaker.
        sortDataView.Sort = "StudentLastName ASC, StudentFirstName ASC";
        //
        dt_student = sortDataView.ToTable();
        // ToTable returns a new table with its rows in view order, which the index-based loop
        // below depends on. AcceptChanges only resets row states and does not alter the written
        // text.
        dt_student.AcceptChanges();
        //
        Int32 RowNum = dt_student.Rows.Count;
        // ColNum is 16 or 78, depending on the year branch taken when the table was built. Every
        // ID line gets that many fields, ColNum - 1 tabs and a CRLF ending, even when most fields
        // are empty.
        Int32 ColNum = dt_student.Columns.Count;
        Int32 DataRowsNum;
        DataRowsNum = 0;
        //
        for (Int32 j = 0; j < RowNum; j++)
        {
            for (Int32 k = 0; k < ColNum; k++)
            {
                // No tab precedes the first field, so a line never begins with a separator. For 16
                // columns this writes 15 tabs.
                if (k > 0)
                    sb.Append("\t");
                // Convert.ToString turns a DBNull cell into an empty string, and Trim strips
                // leading and trailing spaces, so a GeneralStateID of a single space is written as
                // an empty field.
                sb.Append(Convert.ToString(dt_student.Rows[j][k]).Trim());
            }
            // Each ID line ends with CRLF, the same ending used for the header and trailer.
            sb.Append("\r\n");
            //
            DataRowsNum = DataRowsNum + 1;
            //
        } //end of row loop
        //
        sb.Append("TT");
        // The trailer is TT, the same stamp as the header, and a line count of RowNum + 2 that
        // includes the header and trailer. Ten students give 12, and an empty selection gives a
        // file of just two lines with a count of 2.
        sb.Append("\t");
        sb.Append(filestamp);
        sb.Append("\t");
        sb.Append((RowNum + 2).ToString());
        sb.Append("\r\n");
        //
        export_student_id_file.Write(sb.ToString());
        // Closing the writer flushes the buffered text to disk and releases the temp file. This
        // must happen before Response.WriteFile opens the file by name.
        export_student_id_file.Close();
        //
        FileInfo FileGen = new FileInfo(tempFileName);
        // Clear discards anything already buffered for the page, so the response body holds only
        // the file contents.
        Response.Clear();
        // The attachment disposition makes the browser save the download under file_name, and the
        // octet-stream content type keeps the text from being shown inline.
        Response.AppendHeader("content-disposition", "attachment;filename=" + file_name);
        Response.ContentType = "application/octet-stream";
        // WriteFile sends the temp file's contents, and Flush pushes them to the client before the
        // file is deleted on the next line.
        Response.WriteFile(FileGen.FullName);
        //
        Response.Flush();
        // After the delete, Response.End stops the rest of the page processing, so no page markup
        // is appended after the file data.
        FileGen.Delete();
        //
        Response.End();
    }
	/// <summary>
	/// Recomputes the summary on demand, using the current radio list value.
	/// </summary>
	protected void btn_check_errors_Click(object sender, EventArgs e)
	{
		Check_Errors();
		//
		return;
	}
	/// <summary>
	/// Repeats the export's table build, query and LoadStudents call without writing a file, then
	/// shows how many ID lines the export would contain. Because it counts the rows LoadStudents
	/// adds, students dropped there for lack of an enrollment history row are not counted. The
	/// queries here mirror those in btn_export_student_id_file_Click, so a change to one
	/// selection's WHERE clause has to be made in both places for the count to match the file.
	/// </summary>
	protected void Check_Errors()
	{
		//
		CurrentUserSettings.GetCurrentUserPriv(7);
		//
		Int16 schoolSpecsYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
		//
		DataTable dt_summary = new DataTable();
		DataTable dt_summary_errors;
		DataColumn dtCol_string;
		//
		DataTable[] dt_tables_arr_summary = loadDT_summary();
		// loadDT_summary returns two tables, each with one string column named ERROR. Element 0 is
		// used here as the summary that the repeater shows.
		dt_summary = dt_tables_arr_summary[0];
		dt_summary_errors = dt_tables_arr_summary[1];
		//
		string select;
		string where_clause;
		string orderby_clause;
		string search;
		//
		string select_field;
		string select_from;
		string select_where;
		string select_orderby;
		//
		select = rbl_select.SelectedValue;
		//
		string building_number_min = Lic_Specs.CurrentBuildingSpecs().lic_Number;
		string district_number = Lic_Specs.CurrentBuildingSpecs().lic_DistNum;
		//
		DataTable dt_student = new DataTable();
		// Columns are created fresh for each Add, as in the export handler. Here they matter only
		// because LoadStudents assigns cells by name, and the count does not depend on their
		// order.
		dtCol_string = new DataColumn();
		#region " Create Data Table"
		//
		dtCol_string = new DataColumn();
		// The same 16 base columns, in the same order as the export table.
		dtCol_string.DataType = System.Type.GetType("System.String");
		dtCol_string.ColumnName = "RecordType";
		dt_student.Columns.Add(dtCol_string);
		//
		dtCol_string = new DataColumn();
		dtCol_string.DataType = System.Type.GetType("System.String");
		dtCol_string.ColumnName = "SchoolNumber";
		dt_student.Columns.Add(dtCol_string);
		//
		dtCol_string = new DataColumn();
		dtCol_string.DataType = System.Type.GetType("System.String");
		dtCol_string.ColumnName = "ResidentDistrict";
		dt_student.Columns.Add(dtCol_string);
		//
		dtCol_string = new DataColumn();
		dtCol_string.DataType = System.Type.GetType("System.String");
		dtCol_string.ColumnName = "StudentLastName";
		dt_student.Columns.Add(dtCol_string);
		//
		dtCol_string = new DataColumn();
		dtCol_string.DataType = System.Type.GetType("System.String");
		dtCol_string.ColumnName = "StudentFirstName";
		dt_student.Columns.Add(dtCol_string);
		//
		dtCol_string = new DataColumn();
		dtCol_string.DataType = System.Type.GetType("System.String");
		dtCol_string.ColumnName = "StudentMiddleName";
		dt_student.Columns.Add(dtCol_string);
		//
		dtCol_string = new DataColumn();
		dtCol_string.DataType = System.Type.GetType("System.String");
		dtCol_string.ColumnName = "StudentSuffix";
		dt_student.Columns.Add(dtCol_string);
		//
		dtCol_string = new DataColumn();
		dtCol_string.DataType = System.Type.GetType("System.String");
		dtCol_string.ColumnName = "Gender";
		dt_student.Columns.Add(dtCol_string);
		//
		dtCol_string = new DataColumn();
		dtCol_string.DataType = System.Type.GetType("System.String");
		dtCol_string.ColumnName = "BirthDate";
		dt_student.Columns.Add(dtCol_string);
		//
		dtCol_string = new DataColumn();
		dtCol_string.DataType = System.Type.GetType("System.String");
		dtCol_string.ColumnName = "Grade";
		dt_student.Columns.Add(dtCol_string);
		//
		dtCol_string = new DataColumn();
		dtCol_string.DataType = System.Type.GetType("System.String");
		dtCol_string.ColumnName = "LocalStudentID";
		dt_student.Columns.Add(dtCol_string);
		//
		dtCol_string = new DataColumn();
		dtCol_string.DataType = System.Type.GetType("System.String");
		dtCol_string.ColumnName = "SocialSecurityNumber";
		dt_student.Columns.Add(dtCol_string);
		//
		dtCol_string = new DataColumn();
		dtCol_string.DataType = System.Type.GetType("System.String");
		dtCol_string.ColumnName = "Race";
		dt_student.Columns.Add(dtCol_string);
		//
		dtCol_string = new DataColumn();
		dtCol_string.DataType = System.Type.GetType("System.String");
		dtCol_string.ColumnName = "StateStudentID";
		dt_student.Columns.Add(dtCol_string);
		//
		dtCol_string = new DataColumn();
		dtCol_string.DataType = System.Type.GetType("System.String");
		dtCol_string.ColumnName = "AttendingDistrict";
		dt_student.Columns.Add(dtCol_string);
		//
		dtCol_string = new DataColumn();
		dtCol_string.DataType = System.Type.GetType("System.String");
		dtCol_string.ColumnName = "CurrentSchoolYear";
		dt_student.Columns.Add(dtCol_string);
		//
		if (schoolSpecsYear >= 2025)
		{
			// 25 and over columns added
			dtCol_string = new DataColumn();
			// Guarded by the same year test as LoadStudents, so the three 2025 columns that method
			// sets exist whenever it writes them.
			dtCol_string.DataType = System.Type.GetType("System.String");
			dtCol_string.ColumnName = "AlternateLastName";
			dt_student.Columns.Add(dtCol_string);
			//
			dtCol_string = new DataColumn();
			dtCol_string.DataType = System.Type.GetType("System.String");
			dtCol_string.ColumnName = "AlternateID";
			dt_student.Columns.Add(dtCol_string);
			//
			dtCol_string = new DataColumn();
			dtCol_string.DataType = System.Type.GetType("System.String");
			dtCol_string.ColumnName = "AlternateIdSource";
			dt_student.Columns.Add(dtCol_string);
			//
			dtCol_string = new DataColumn();
			dtCol_string.DataType = System.Type.GetType("System.String");
			dtCol_string.ColumnName = "CustomerDefinedField1";
			dt_student.Columns.Add(dtCol_string);
			//
			dtCol_string = new DataColumn();
			dtCol_string.DataType = System.Type.GetType("System.String");
			dtCol_string.ColumnName = "CustomerDefinedField2";
			dt_student.Columns.Add(dtCol_string);
			//
			dtCol_string = new DataColumn();
			dtCol_string.DataType = System.Type.GetType("System.String");
			dtCol_string.ColumnName = "CustomerDefinedField3";
			dt_student.Columns.Add(dtCol_string);
			//
			dtCol_string = new DataColumn();
			dtCol_string.DataType = System.Type.GetType("System.String");
			dtCol_string.ColumnName = "CustomerDefinedField4";
			dt_student.Columns.Add(dtCol_string);
			//
			dtCol_string = new DataColumn();
			dtCol_string.DataType = System.Type.GetType("System.String");
			dtCol_string.ColumnName = "CustomerDefinedField5";
			dt_student.Columns.Add(dtCol_string);
			//
			dtCol_string = new DataColumn();
			dtCol_string.DataType = System.Type.GetType("System.String");
			dtCol_string.ColumnName = "CustomerDefinedField6";
			dt_student.Columns.Add(dtCol_string);
			//
			dtCol_string = new DataColumn();
			dtCol_string.DataType = System.Type.GetType("System.String");
			dtCol_string.ColumnName = "CustomerDefinedField7";
			dt_student.Columns.Add(dtCol_string);
			//
			dtCol_string = new DataColumn();
			dtCol_string.DataType = System.Type.GetType("System.String");
			dtCol_string.ColumnName = "CustomerDefinedField8";
			dt_student.Columns.Add(dtCol_string);
			//
			dtCol_string = new DataColumn();
			dtCol_string.DataType = System.Type.GetType("System.String");
			dtCol_string.ColumnName = "CustomerDefinedFieldDate";
			dt_student.Columns.Add(dtCol_string);
			//
			dtCol_string = new DataColumn();
			dtCol_string.DataType = System.Type.GetType("System.String");
			dtCol_string.ColumnName = "CustomerDefinedFieldNumber";
			dt_student.Columns.Add(dtCol_string);
			//
			dtCol_string = new DataColumn();
			dtCol_string.DataType = System.Type.GetType("System.String");
			dtCol_string.ColumnName = "CustomerDefinedFieldCode";
			dt_student.Columns.Add(dtCol_string);
			//
			dtCol_string = new DataColumn();
			dtCol_string.DataType = System.Type.GetType("System.String");
			dtCol_string.ColumnName = "EthnicityIndicator";
			dt_student.Columns.Add(dtCol_string);
			//
			dtCol_string = new DataColumn();
			dtCol_string.DataType = System.Type.GetType("System.String");
			dtCol_string.ColumnName = "Race2Code";
			dt_student.Columns.Add(dtCol_string);
			//
			dtCol_string = new DataColumn();
			dtCol_string.DataType = System.Type.GetType("System.String");
			dtCol_string.ColumnName = "Race3Code";
			dt_student.Columns.Add(dtCol_string);
			//
			dtCol_string = new DataColumn();
			dtCol_string.DataType = System.Type.GetType("System.String");
			dtCol_string.ColumnName = "Race4Code";
			dt_student.Columns.Add(dtCol_string);
			//
			dtCol_string = new DataColumn();
			dtCol_string.DataType = System.Type.GetType("System.String");
			dtCol_string.ColumnName = "Race5Code";
			dt_student.Columns.Add(dtCol_string);
			//
			dtCol_string = new DataColumn();
			dtCol_string.DataType = System.Type.GetType("System.String");
			dtCol_string.ColumnName = "EthnicSubgroup";
			dt_student.Columns.Add(dtCol_string);
			//
			dtCol_string = new DataColumn();
			dtCol_string.DataType = System.Type.GetType("System.String");
			dtCol_string.ColumnName = "MothersMaidenName";
			dt_student.Columns.Add(dtCol_string);
			//
			dtCol_string = new DataColumn();
			dtCol_string.DataType = System.Type.GetType("System.String");
			dtCol_string.ColumnName = "FullPersonName";
			dt_student.Columns.Add(dtCol_string);
			//
			dtCol_string = new DataColumn();
			dtCol_string.DataType = System.Type.GetType("System.String");
			dtCol_string.ColumnName = "Nickname";
			dt_student.Columns.Add(dtCol_string);
			//
			dtCol_string = new DataColumn();
			dtCol_string.DataType = System.Type.GetType("System.String");
			dtCol_string.ColumnName = "BirthLocation";
			dt_student.Columns.Add(dtCol_string);
			//
			dtCol_string = new DataColumn();
			dtCol_string.DataType = System.Type.GetType("System.String");
			dtCol_string.ColumnName = "Address1";
			dt_student.Columns.Add(dtCol_string);
			//
			dtCol_string = new DataColumn();
			dtCol_string.DataType = System.Type.GetType("System.String");
			dtCol_string.ColumnName = "Address2";
			dt_student.Columns.Add(dtCol_string);
			//
			dtCol_string = new DataColumn();
			dtCol_string.DataType = System.Type.GetType("System.String");
			dtCol_string.ColumnName = "City";
			dt_student.Columns.Add(dtCol_string);
			//
			dtCol_string = new DataColumn();
			dtCol_string.DataType = System.Type.GetType("System.String");
			dtCol_string.ColumnName = "State";
			dt_student.Columns.Add(dtCol_string);
			//
			dtCol_string = new DataColumn();
			dtCol_string.DataType = System.Type.GetType("System.String");
			dtCol_string.ColumnName = "Zip";
			dt_student.Columns.Add(dtCol_string);
			//
			dtCol_string = new DataColumn();
			dtCol_string.DataType = System.Type.GetType("System.String");
			dtCol_string.ColumnName = "GeoCode";
			dt_student.Columns.Add(dtCol_string);
			//
			dtCol_string = new DataColumn();
			dtCol_string.DataType = System.Type.GetType("System.String");
			dtCol_string.ColumnName = "ResidencyStatus";
			dt_student.Columns.Add(dtCol_string);
			//
			dtCol_string = new DataColumn();
			dtCol_string.DataType = System.Type.GetType("System.String");
			dtCol_string.ColumnName = "ResidencyExpirationDate";
			dt_student.Columns.Add(dtCol_string);
			//
			dtCol_string = new DataColumn();
			dtCol_string.DataType = System.Type.GetType("System.String");
			dtCol_string.ColumnName = "HighestDegreeEarned";
			dt_student.Columns.Add(dtCol_string);
			//
			dtCol_string = new DataColumn();
			dtCol_string.DataType = System.Type.GetType("System.String");
			dtCol_string.ColumnName = "SubjectMatterArea";
			dt_student.Columns.Add(dtCol_string);
			//
			dtCol_string = new DataColumn();
			dtCol_string.DataType = System.Type.GetType("System.String");
			dtCol_string.ColumnName = "DegreeProvider";
			dt_student.Columns.Add(dtCol_string);
			//
			dtCol_string = new DataColumn();
			dtCol_string.DataType = System.Type.GetType("System.String");
			dtCol_string.ColumnName = "CertificateNumber";
			dt_student.Columns.Add(dtCol_string);
			//
			dtCol_string = new DataColumn();
			dtCol_string.DataType = System.Type.GetType("System.String");
			dtCol_string.ColumnName = "CertificateType";
			dt_student.Columns.Add(dtCol_string);
			//
			dtCol_string = new DataColumn();
			dtCol_string.DataType = System.Type.GetType("System.String");
			dtCol_string.ColumnName = "ItinerantFlag";
			dt_student.Columns.Add(dtCol_string);
			//
			dtCol_string = new DataColumn();
			dtCol_string.DataType = System.Type.GetType("System.String");
			dtCol_string.ColumnName = "SubmissionPurpose";
			dt_student.Columns.Add(dtCol_string);
			//
			dtCol_string = new DataColumn();
			dtCol_string.DataType = System.Type.GetType("System.String");
			dtCol_string.ColumnName = "PersonType";
			dt_student.Columns.Add(dtCol_string);
			//
			dtCol_string = new DataColumn();
			dtCol_string.DataType = System.Type.GetType("System.String");
			dtCol_string.ColumnName = "ActiveInactiveIndicator";
			dt_student.Columns.Add(dtCol_string);
			//
			dtCol_string = new DataColumn();
			dtCol_string.DataType = System.Type.GetType("System.String");
			dtCol_string.ColumnName = "PlaceholderEnrollmentStatus";
			dt_student.Columns.Add(dtCol_string);
			//
			dtCol_string = new DataColumn();
			dtCol_string.DataType = System.Type.GetType("System.String");
			dtCol_string.ColumnName = "PlaceholderEntryExitDate";
			dt_student.Columns.Add(dtCol_string);
			//
			dtCol_string = new DataColumn();
			dtCol_string.DataType = System.Type.GetType("System.String");
			dtCol_string.ColumnName = "PlaceholderEntryExitType";
			dt_student.Columns.Add(dtCol_string);
			//
			dtCol_string = new DataColumn();
			dtCol_string.DataType = System.Type.GetType("System.String");
			dtCol_string.ColumnName = "PlaceholderEntryExitCode";
			dt_student.Columns.Add(dtCol_string);
			//
			dtCol_string = new DataColumn();
			dtCol_string.DataType = System.Type.GetType("System.String");
			dtCol_string.ColumnName = "PlaceholderEntryExitVerifiedFlag";
			dt_student.Columns.Add(dtCol_string);
			//
			dtCol_string = new DataColumn();
			dtCol_string.DataType = System.Type.GetType("System.String");
			dtCol_string.ColumnName = "HireDate";
			dt_student.Columns.Add(dtCol_string);
			//
			dtCol_string = new DataColumn();
			dtCol_string.DataType = System.Type.GetType("System.String");
			dtCol_string.ColumnName = "AnnualSalary";
			dt_student.Columns.Add(dtCol_string);
			//
			dtCol_string = new DataColumn();
			dtCol_string.DataType = System.Type.GetType("System.String");
			dtCol_string.ColumnName = "JobClassification";
			dt_student.Columns.Add(dtCol_string);
			//
			dtCol_string = new DataColumn();
			dtCol_string.DataType = System.Type.GetType("System.String");
			dtCol_string.ColumnName = "JobAssignmentPrimary";
			dt_student.Columns.Add(dtCol_string);
			//
			dtCol_string = new DataColumn();
			dtCol_string.DataType = System.Type.GetType("System.String");
			dtCol_string.ColumnName = "JobAssignmentSecondary";
			dt_student.Columns.Add(dtCol_string);
			//
			dtCol_string = new DataColumn();
			dtCol_string.DataType = System.Type.GetType("System.String");
			dtCol_string.ColumnName = "JobAssignmentTertiary";
			dt_student.Columns.Add(dtCol_string);
			//
			dtCol_string = new DataColumn();
			dtCol_string.DataType = System.Type.GetType("System.String");
			dtCol_string.ColumnName = "LocationComment";
			dt_student.Columns.Add(dtCol_string);
			//
			dtCol_string = new DataColumn();
			dtCol_string.DataType = System.Type.GetType("System.String");
			dtCol_string.ColumnName = "ActiveLocationCount";
			dt_student.Columns.Add(dtCol_string);
			//
			dtCol_string = new DataColumn();
			dtCol_string.DataType = System.Type.GetType("System.String");
			dtCol_string.ColumnName = "SourceRefreshDate";
			dt_student.Columns.Add(dtCol_string);
			//
			dtCol_string = new DataColumn();
			dtCol_string.DataType = System.Type.GetType("System.String");
			dtCol_string.ColumnName = "MatchScore";
			dt_student.Columns.Add(dtCol_string);
			//
			dtCol_string = new DataColumn();
			dtCol_string.DataType = System.Type.GetType("System.String");
			dtCol_string.ColumnName = "IDRecordStatus";
			dt_student.Columns.Add(dtCol_string);
			//
			dtCol_string = new DataColumn();
			dtCol_string.DataType = System.Type.GetType("System.String");
			dtCol_string.ColumnName = "PlaceholderLocationStatus";
			dt_student.Columns.Add(dtCol_string);
			//
			dtCol_string = new DataColumn();
			dtCol_string.DataType = System.Type.GetType("System.String");
			dtCol_string.ColumnName = "PlaceholderEventStatus";
			dt_student.Columns.Add(dtCol_string);
			//
			dtCol_string = new DataColumn();
			dtCol_string.DataType = System.Type.GetType("System.String");
			dtCol_string.ColumnName = "RecordReferenceNumber";
			dt_student.Columns.Add(dtCol_string);
			//
			dtCol_string = new DataColumn();
			dtCol_string.DataType = System.Type.GetType("System.String");
			dtCol_string.ColumnName = "LastUpdatedUserID";
			dt_student.Columns.Add(dtCol_string);
			//
			dtCol_string = new DataColumn();
			dtCol_string.DataType = System.Type.GetType("System.String");
			dtCol_string.ColumnName = "RecordUpdateDate";
			dt_student.Columns.Add(dtCol_string);
		}
		//
		string tablename = SqlTableDefinitions.GetAYearTablename("Students");
		string tablename_other = "StuContactRefOther";
		DataTable dt_temp = new DataTable();
		//
		switch (select)
		{
			// The three cases build the same queries as the export handler, so the count shown
			// equals the number of ID lines that handler would write for the same selection,
			// provided the data has not changed in between.
			case "A": // Active Students
				where_clause = "s.DbBuildingNumber = " + building_number_min + " AND s.IsIncludeInStateReporting = 1 AND s.IsMember = 1 AND s.Grade < 98";
				orderby_clause = "ORDER BY REPLACE(s.LastName, '''', ''), s.FirstName, s.MiddleName;";
				//
				select_field = "s.StuRefNum , s.BuildingNumber , s.LastName , s.FirstName , s.MiddleName , s.SuffixName , s.LegalLastName , s.LegalFirstName , s.LegalMiddleName , s.LegalSuffixName , s.Gender , scr.BirthSex , Date_Format(s.DateOfBirth, '%m/%d/%Y') AS BirthDate , s.Grade , CASE WHEN s.Grade=0 THEN s.KindergartenGroup ELSE 0 END AS KindergartenGroup , s.StudentID , scr.EthnicityHispanic , scr.EthnicityIndian , scr.EthnicityAsian , scr.EthnicityBlack , scr.EthnicityPacificIslander , scr.EthnicityWhite , s.GeneralStateID ";
				select_from = "FROM " + tablename + " s JOIN " + tablename_other + " scr ON s.StuRefNum = scr.StuRefNum ";
				select_where = "WHERE " + where_clause + " ";
				select_orderby = orderby_clause;
				//
				search = "SELECT " + select_field + select_from + select_where + select_orderby;
				dt_temp = DataAccess.RunSqlQuerywithDataTable(search);
				//
				LoadStudents(dt_temp, dt_student, true);
				break;

			case "AWO": // Active - No State ID
				where_clause = "(s.GeneralStateID IS NULL OR s.GeneralStateID = ' ') AND s.DbBuildingNumber = " + building_number_min + " AND s.IsIncludeInStateReporting = 1 AND s.IsMember = 1 AND s.Grade < 98";
				orderby_clause = "ORDER BY REPLACE(s.LastName, '''', ''), s.FirstName, s.MiddleName;";
				//
				select_field = "s.StuRefNum , s.BuildingNumber , s.LastName , s.FirstName , s.MiddleName , s.SuffixName , s.LegalLastName , s.LegalFirstName , s.LegalMiddleName , s.LegalSuffixName , s.Gender , scr.BirthSex , Date_Format(s.DateOfBirth, '%m/%d/%Y') AS BirthDate , s.Grade , CASE WHEN s.Grade=0 THEN s.KindergartenGroup ELSE 0 END AS KindergartenGroup , s.StudentID , scr.EthnicityHispanic , scr.EthnicityIndian , scr.EthnicityAsian , scr.EthnicityBlack , scr.EthnicityPacificIslander , scr.EthnicityWhite , s.GeneralStateID ";
				select_from = "FROM " + tablename + " s JOIN " + tablename_other + " scr ON s.StuRefNum = scr.StuRefNum ";
				select_where = "WHERE " + where_clause + " ";
				select_orderby = orderby_clause;
				//
				search = "SELECT " + select_field + select_from + select_where + select_orderby;
				dt_temp = DataAccess.RunSqlQuerywithDataTable(search);
				//
				LoadStudents(dt_temp, dt_student, true);
				break;

			case "IWO": // Inactive - No State ID
				where_clause = "(s.GeneralStateID IS NULL OR s.GeneralStateID = ' ') AND s.DbBuildingNumber = " + building_number_min + " AND s.IsIncludeInStateReporting = 1 AND s.IsMember = 0 AND s.Grade < 98";
				orderby_clause = "ORDER BY REPLACE(s.LastName, '''', ''), s.FirstName, s.MiddleName;";
				//
				select_field = "s.StuRefNum , s.BuildingNumber , s.LastName , s.FirstName , s.MiddleName , s.SuffixName , s.LegalLastName , s.LegalFirstName , s.LegalMiddleName , s.LegalSuffixName , s.Gender , scr.BirthSex , Date_Format(s.DateOfBirth, '%m/%d/%Y') AS BirthDate , s.Grade , CASE WHEN s.Grade=0 THEN s.KindergartenGroup ELSE 0 END AS KindergartenGroup , s.StudentID , scr.EthnicityHispanic , scr.EthnicityIndian , scr.EthnicityAsian , scr.EthnicityBlack , scr.EthnicityPacificIslander , scr.EthnicityWhite , s.GeneralStateID ";
				select_from = "FROM " + tablename + " s JOIN " + tablename_other + " scr ON s.StuRefNum = scr.StuRefNum ";
				select_where = "WHERE " + where_clause + " ";
				select_orderby = orderby_clause;
				//
				search = "SELECT " + select_field + select_from + select_where + select_orderby;
				dt_temp = DataAccess.RunSqlQuerywithDataTable(search);
				//
				LoadStudents(dt_temp, dt_student, false);
				break;
		}
		//
		Int32 num_student_record = dt_student.Rows.Count;
		// num_student_record counts the rows LoadStudents added, not the rows the query returned.
		// pnl_summary becomes visible on the first check and stays so for the page.
		pnl_summary.Visible = true;
		//
		DataRow dr_temp = dt_summary.NewRow();
		// The summary is plain text rows in the ERROR column: a title line, the count line, and a
		// third line only when the count is zero.
		dr_temp["ERROR"] = "Iowa State ID File File - export";
		dt_summary.Rows.Add(dr_temp);
		//
		DataRow dr_temp2 = dt_summary.NewRow();
		dr_temp2["ERROR"] = "Number of student records to be included: " + num_student_record.ToString();
		dt_summary.Rows.Add(dr_temp2);
		//
		if (num_student_record == 0)
		{
			// An empty result, whether from no matching students, no enrollment rows or an
			// unmatched selection value, is reported with this extra line.
			DataRow dr_temp3 = dt_summary.NewRow();
			dr_temp3["ERROR"] = "NO STUDENTS NEED STATE IDS for this selection.";
			dt_summary.Rows.Add(dr_temp3);
		}
		//
		//
		lbl_summary.Visible = true;
		rpt_summary.Visible = true;
		// Binding replaces whatever the repeater showed for the previous selection. Update then
		// refreshes update_panel_search, so the new summary appears after an asynchronous postback
		// from the radio list or check button.
		rpt_summary.DataSource = dt_summary;
		rpt_summary.DataBind();
		update_panel_search.Update();
		#endregion
		//
		return;
	}
	/// <summary>
	/// Turns the query rows in dt_temp into ID rows appended to dt_student. It first loads the
	/// year's whole enrollment history and the grade-level settings for grade 0, then looks up each
	/// student's enrollment rows in memory. A student with no enrollment row is skipped and
	/// produces no line. IsActive affects only AttendingDistrict, and rows are added in dt_temp
	/// order for the caller to sort.
	/// </summary>
	protected void LoadStudents(DataTable dt_temp, DataTable dt_student, bool IsActive)
	{
		// Only five columns are loaded, but for every student in the year's enrollment history
		// table, not just this building. The per-student filter below works on this in-memory
		// table.
		string select_field = "StuRefNum, SequenceID, ResidentDistrict, ExitCode, DestinationLocation";
		string tablename = SqlTableDefinitions.GetAYearTablename("EnrollmentHistoryV3");
		string select_from = " FROM " + tablename;
		// Ordering by SequenceID descending within each StuRefNum is what the code relies on for
		// dr_enrollment[0] below to be the entry with the highest SequenceID.
		string select_orderby = " ORDER BY StuRefNum, SequenceID DESC;";
		string sql_query;
		sql_query = "SELECT " + select_field + select_from + select_orderby;
		DataTable dt_enrollment = DataAccess.RunSqlQuerywithDataTable(sql_query);
		//
		string select_values_tablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_SchoolData");
		// Rows with GradeLevel = 0 hold one setting per LineNumber. For a grade 0 student, the
		// code reads SchoolGradeData01 from the row whose LineNumber equals that student's
		// KindergartenGroup.
		sql_query = "SELECT LineNumber, SchoolGradeData01 FROM " + select_values_tablename + " WHERE GradeLevel = 0;";
		// The session year is read twice below: plus one as text for CurrentSchoolYear, and as an
		// Int16 for the 2025 layout test. district_number is the license district padded to four
		// characters, so "57" becomes "0057".
		DataTable dt_school_grade_levels = DataAccess.RunSqlQuerywithDataTable(sql_query);
		//
		string workon_school_year = Convert.ToString(Convert.ToInt32(HttpContext.Current.Session["schoolSpecsYear"]) + 1);
		//
		string district_number = Lic_Specs.CurrentBuildingSpecs().lic_DistNum.PadLeft(4, '0');
		//
		Int16 schoolSpecsYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
		//
		for (int i = 0; i < dt_temp.Rows.Count; i++)
		{
			// A new row is created for every query row, but it is added to dt_student only inside
			// the enrollment check. A student without enrollment history therefore leaves no line
			// and no count.
			DataRow dr_student = dt_student.NewRow();
			//
			Int64 stu_ref_num = Convert.ToInt64(dt_temp.Rows[i]["StuRefNum"]);
			// BuildingNumber is padded to four characters, so 301 gives "0301", and a value
			// already four or more characters long is kept as is.
			string building_number = Convert.ToString(dt_temp.Rows[i]["BuildingNumber"]).PadLeft(4, '0');
			//
			DataRow[] dr_enrollment;
			string filter;
			// StuRefNum is read as a number, so the filter compares numbers, for example
			// "StuRefNum = 1042".
			filter = "StuRefNum = " + stu_ref_num.ToString();
			dr_enrollment = dt_enrollment.Select(filter);
			//
			if (dr_enrollment.Length > 0)
			{
				// Only the first matching row is used. ResidentDistrict is padded to four
				// characters like the building number, and ExitCode and DestinationLocation are
				// kept as text for the district choice further down.
				string ResidentDistrict = Convert.ToString(dr_enrollment[0]["ResidentDistrict"]).PadLeft(4, '0'); ;
				string ExitCode = dr_enrollment[0]["ExitCode"].ToString();
				string DestinationLocation = dr_enrollment[0]["DestinationLocation"].ToString();
				//
				string LastName = dt_temp.Rows[i]["LastName"].ToString();
				string FirstName = dt_temp.Rows[i]["FirstName"].ToString();
				string MiddleName = dt_temp.Rows[i]["MiddleName"].ToString();
				string SuffixName = dt_temp.Rows[i]["SuffixName"].ToString();
				//
				string Legal_LastName = dt_temp.Rows[i]["LegalLastName"].ToString();
				string Legal_FirstName = dt_temp.Rows[i]["LegalFirstName"].ToString();
				string Legal_MiddleName = dt_temp.Rows[i]["LegalMiddleName"].ToString();
				string Legal_SuffixName = dt_temp.Rows[i]["LegalSuffixName"].ToString();
				//
				if (Legal_LastName.Trim() != "" && Legal_FirstName.Trim() != "")
				{
					// The legal name replaces the regular one only when both the legal last and
					// first names are non-blank. All four parts then switch together, so a blank
					// legal middle name or suffix replaces a filled regular one.
					LastName = Legal_LastName;
					FirstName = Legal_FirstName;
					MiddleName = Legal_MiddleName;
					SuffixName = Legal_SuffixName;
				}
				//
				string Gender = dt_temp.Rows[i]["Gender"].ToString();
				// BirthSex from StuContactRefOther takes the place of s.Gender in the 2025 layout.
				string GenderGender = dt_temp.Rows[i]["BirthSex"].ToString();
				string BirthDate = dt_temp.Rows[i]["BirthDate"].ToString();
				// Grade is padded to two characters: 5 becomes "05", 0 becomes "00" and 12 stays
				// "12". The "00" test below relies on this padding.
				string Grade = dt_temp.Rows[i]["Grade"].ToString().PadLeft(2, '0');
				string StudentID = dt_temp.Rows[i]["StudentID"].ToString();
				// GeneralStateID is copied as read, including a single space, which the writer
				// later trims to an empty field.
				string GeneralStateID = dt_temp.Rows[i]["GeneralStateID"].ToString();
				//
				string race_code = Student.GetRaceCodeFromMultipleRaceEthnicityData(dt_temp.Rows[i]);
				//
				string reported_district = district_number;
				//
				if (ExitCode != "" && IsInterestingExitCode(Convert.ToInt32(ExitCode)))
				{
					if (DestinationLocation.Length == 4)
						reported_district = DestinationLocation;
					else
						reported_district = "0000";
				}
				//
				Int32 kindergarten_group = Convert.ToInt32(dt_temp.Rows[i]["KindergartenGroup"]);
				// min_elig stays 0 unless a grade 0 student's KindergartenGroup is between 0 and 6
				// and the matching setting is read. Any other group keeps the grade "00", and
				// grades other than 0 skip this block entirely.
				Int32 min_elig = 0;
				//
				if (Grade == "00")
				{
					// Either Kindergarten (0) or Early Childhood (1), but not both
					// Or Pre-K
					switch (kindergarten_group)
					{
						case 0: // Kindergarten
							filter = "LineNumber = 0";
							min_elig = Convert.ToInt32(dt_school_grade_levels.Select(filter)[0]["SchoolGradeData01"]);
							break;

						case 1: // Early Childhood
							filter = "LineNumber = 1";
							min_elig = Convert.ToInt32(dt_school_grade_levels.Select(filter)[0]["SchoolGradeData01"]);
							break;

						case 2: // 1/2 Day
							filter = "LineNumber = 2";
							min_elig = Convert.ToInt32(dt_school_grade_levels.Select(filter)[0]["SchoolGradeData01"]);
							break;

						case 3: // 3-day (not 5-day) Kindergarten
							filter = "LineNumber = 3";
							min_elig = Convert.ToInt32(dt_school_grade_levels.Select(filter)[0]["SchoolGradeData01"]);
							break;

						case 4: // 4-day (not 5-day) Kindergarten
							filter = "LineNumber = 4";
							min_elig = Convert.ToInt32(dt_school_grade_levels.Select(filter)[0]["SchoolGradeData01"]);
							break;

						case 5: // ELLissimo (5-day) Pre-Kindergarten
							filter = "LineNumber = 5";
							min_elig = Convert.ToInt32(dt_school_grade_levels.Select(filter)[0]["SchoolGradeData01"]);
							break;

						case 6: // ELLissimo (4-day) Pre-Kindergarten
							filter = "LineNumber = 6";
							min_elig = Convert.ToInt32(dt_school_grade_levels.Select(filter)[0]["SchoolGradeData01"]);
							break;
					}
					//
					if (min_elig == 1)
						Grade = "PK";
					else
						Grade = "00";
				}
				//
				dr_student["RecordType"] = "ID";
				// Cells are set by column name, so their order here does not matter. The file
				// order is fixed by the Columns.Add order in the caller.
				dr_student["SchoolNumber"] = building_number;
				dr_student["ResidentDistrict"] = ResidentDistrict;
				dr_student["StudentLastName"] = LastName;
				dr_student["StudentFirstName"] = FirstName;
				dr_student["StudentMiddleName"] = MiddleName;
				dr_student["StudentSuffix"] = SuffixName;
				// Before 2025 the Gender column gets s.Gender, and from 2025 on it gets
				// scr.BirthSex.
				dr_student["Gender"] = schoolSpecsYear >= 2025 ? GenderGender : Gender;
				dr_student["BirthDate"] = BirthDate;
				dr_student["Grade"] = Grade;
				dr_student["LocalStudentID"] = StudentID;
				// SocialSecurityNumber is set to an empty string for every student, so the field
				// is always blank in the file.
				dr_student["SocialSecurityNumber"] = "";
				dr_student["Race"] = race_code;
				dr_student["StateStudentID"] = GeneralStateID;
				//
				#region " 2025 Columns"
				if(schoolSpecsYear >= 2025)
				{
					// These three columns exist only when the caller took the same year branch.
					// The fixed values are written for every student, whatever IsActive is.
					dr_student["SubmissionPurpose"] = "001";
					dr_student["PersonType"] = "02";
					dr_student["ActiveInactiveIndicator"] = "1";
				}
				#endregion
				//
				if (!IsActive)
				{
					// For inactive students only, exit codes 2, 3, 10 and 11, compared after
					// trimming, take the district from DestinationLocation. "12345" gives "1234",
					// while anything shorter than four characters gives "0000".
					if ((ExitCode.Trim() == "2") || (ExitCode.Trim() == "3") || (ExitCode.Trim() == "10") || (ExitCode.Trim() == "11"))
					{
						//this is should already be 4 characters but just in case
						reported_district = DestinationLocation.Length >= 4 ? DestinationLocation.Substring(0, 4) : "0000";
					}
					else
					{
						// Any other exit code, including an empty one, falls back to the padded
						// license district.
						reported_district = district_number;
					}
				}
				else
				{
					// Active selections always report the current district, whatever the exit
					// code.
					reported_district = district_number;
				}
				//
				dr_student["AttendingDistrict"] = reported_district;
				// CurrentSchoolYear is the next year after the session value, the same text for
				// every row in one run.
				dr_student["CurrentSchoolYear"] = workon_school_year;
				//
				// add row to dt
				dt_student.Rows.Add(dr_student);
			}
		}
	}
	/// <summary>
	/// Returns true only for the exit codes 2, 3, 10 and 11. This is the same set LoadStudents
	/// checks, as trimmed strings, for inactive students.
	/// </summary>
	protected bool IsInterestingExitCode(int exit_code)
	{
		if ((exit_code == 2) || (exit_code == 3) || (exit_code == 10) || (exit_code == 11))
			return true;
		else
			return false;
	}
	/// <summary>
	/// Creates a one-column table named ERROR and a schema-only clone of it, and returns them as a
	/// two-element array. Check_Errors shows element 0.
	/// </summary>
	protected DataTable[] loadDT_summary()
	{
		DataTable dt0 = new DataTable();
		DataTable dt1 = new DataTable();
		DataColumn dtCol_string = new DataColumn();
		DataTable[] dt_tables_arr = new DataTable[2];
		//
		dtCol_string = new DataColumn();
		dtCol_string.DataType = System.Type.GetType("System.String");
		dtCol_string.ColumnName = "ERROR";
		dt0.Columns.Add(dtCol_string);
		//
		dt1 = dt0.Clone();
		//
		dt_tables_arr[0] = dt1;
		// Element 0 is the clone and element 1 the original. Clone copies the ERROR column but no
		// rows, so both start empty with the same schema.
		dt_tables_arr[1] = dt0;
		//
		return dt_tables_arr;
	}
	#endregion
}
