using System.Data;
using System.Net.Security;
using System.Web.Security;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

public partial class clever_output : System.Web.UI.Page
{
	private static object s_logfile_lock = new object();

	/// <summary>
	/// Changes the DataTable in place and returns nothing, so callers must run it before the rows
	/// are written out.
	/// </summary>
	protected void FixSyveZoTeachers(DataTable dt_teachers)
	{
		// This school runs under another school number, even though there is no such district.
		// It is listed as being at school 424.
		string strNewSchoolNum = "";
		// Every listed teacher gets the same school "010"; rows not in the list keep their
		// School_id unchanged.
		foreach (DataRow dr in dt_teachers.Rows)
		{
			string strTeacherID = dr["Teacher_id"].ToString();
			bool need_fix = false;
			switch (strTeacherID)
			{
				case "030001":
				case "030002":
				case "030003":
				case "030004":
				case "030005":
				case "030006":
				case "030007":
				case "030009":
				case "030012":
				case "030013":
				case "030017":
				case "030023":
				case "030024":
				case "030025":
				case "030027":
				case "030030":
				case "030031":
				case "030032":
				case "030039":
				case "030045":
				case "030049":
				case "030050":
				case "030053":
				case "030057":
				case "030059":
				case "030063":
				case "030069":
				case "030074":
				case "030081":
				case "030082":
				case "030085":
				case "030086":
				case "030097":
				case "030098":
				case "030100":
				case "030102":
				case "030105":
				case "030106":
				case "030107":
				case "030108":
				case "030112":
					need_fix = true;
					strNewSchoolNum = "010";
					break;
			}
			if (need_fix == true)
			{
				dr["School_id"] = strNewSchoolNum;
			}
		}
	}
	
	protected void FixIxrovelTeachers(DataTable dt_teachers)
	{
		// This teacher teaches at multiple schools, so this kludge is used to
		// associate him with the school that makes him appear on the course mapping history page.
		string strTID;
		// Only the Teacher_id "030013" and "040413" rows are changed; every other row passes
		// through untouched.
		foreach (DataRow dr in dt_teachers.Rows)
		{
			strTID = dr["Teacher_id"].ToString();
			bool need_fix = false;
			switch(strTID)
			{
				// School_id is moved here but not for "040413", which keeps its school and only
				// gets the new ID.
				case "030013":
					// Appears to Clever as 010, need to change to 040
					need_fix = true;
					strTID = "040013";
					dr["School_id"] = "040";
					break;
				case "040413":
                    // Appears to Clever as 040, need to change to 080
					need_fix = true;
					strTID = "080413";
					break;
			}
			if (need_fix == true)
			{
				// Teacher_Number is overwritten with the same value as Teacher_id, so both columns
				// always match after the fix.
				dr["Teacher_id"] = strTID;
				dr["Teacher_Number"] = strTID;
			}
		}
	}

	protected void FixPelveDexTeachers(DataTable dt_teachers)
	{
		// This teacher teaches at two schools, and we sometimes see them as being at the secondary one.
		// The unique ID href assumes the provider ID is the same as the district ID, and they are not the same for these two.
		// Below it is kludged to always be at the primary school.
		foreach (DataRow dr in dt_teachers.Rows)
		{
			// Compares the column as text, so a School_id stored as "0209" or with padding would
			// not match.
			if (dr["School_id"].ToString() == "209")
            {
                dr["School_id"] = "454";
            }
		}
	}
	
	/// <summary>
	/// Every out value is set on each path; an empty string means "add nothing", so callers can
	/// append each fragment to the query without checks.
	/// </summary>
	protected void GetSpecialBuildingFileSQL(int first_bldg_client_num, int LPAD_length, DataTable dt_buildings, out string SQL_order_by, out string SQL_zip_field, out string SQL_city_field, out string SQL_building_id, out string SQL_state_field, out string SQL_school_number, out string SQL_address_field, out string SQL_building_filter, out string SQL_building_state_id)
	{
		if (first_bldg_client_num == 7035)
		{
			SQL_order_by = " ORDER BY DbBuildingNumber DESC ";
		}
		else
		{
			SQL_order_by = "";
		}

        // Right now, this SQL works for one client only.
        // Other clients can be added.  This cannot include the building or state field, because those are hard-coded, and could orphan records.
        if (first_bldg_client_num == 1069)
        {
			// Building numbers other than 100 and 150 fall through to the same zip as 150, so a
			// new building gets that zip until it is added here.
			SQL_zip_field = ", CASE WHEN BuildingNumber = 100 THEN '56209' WHEN BuildingNumber = 150 THEN '56243'ELSE '56243' END AS 'School Zip' ";
		}
		else
        {
			SQL_zip_field = "";
		}

        // Right now, this SQL works for two clients.
        // Other clients can be added.  This cannot include the building or state field, because those are hard-coded, and could orphan records.
        if (first_bldg_client_num == 1069)
        {
            SQL_city_field = ", CASE WHEN BuildingNumber = 100 THEN 'Lakeview' WHEN BuildingNumber = 150 THEN 'Hillcrest' ELSE 'Hillcrest' END AS 'School City' ";
        }
        else if (first_bldg_client_num == 1869)
        {
            SQL_city_field = ", 'Riverton' AS 'School City' ";
        }
        else
        {
            SQL_city_field = "";
        }

		// Some clients want the building number to NOT be zero-filled to 4 digits.  It will be 3, or fewer.
		if (first_bldg_client_num == 1036 || first_bldg_client_num == 3082)
		{
			// The raw number is returned here, so LPAD_length has no effect for these clients.
			SQL_building_id = " BuildingNumber ";
		}
		else
		{
            // Uses MySQL LPAD, which also cuts longer values: with LPAD_length 4, 7 becomes "0007"
            // and 12345 becomes "1234".
            SQL_building_id = " LPAD(BuildingNumber," + LPAD_length.ToString() + ",'0') ";
		}

        // For some clients, the state needs to be a literal value.
        if (first_bldg_client_num == 1301)
        {
			// The column alias here differs from the one used for the other clients, so that
			// client's export gets a different header.
			SQL_state_field = ", 'MN' AS 'School.State' ";
		}
        else if (first_bldg_client_num == 1069)
        {
            SQL_state_field = ", 'MN' AS 'School State' ";
        }
        else if (first_bldg_client_num == 1869)
        {
            SQL_state_field = ", 'IA' AS 'School State' ";
        }
        else
        {
            SQL_state_field = "";
        }

        // This client actually needs the school number
        if (first_bldg_client_num == 1993)
        {
            SQL_school_number = ", BuildingNumber AS school_number ";
        }
        else
        {
            SQL_school_number = "";
        }

        // Right now, this SQL works for one client only.
        // Other clients can be added.  This cannot include the building or state field, because those are hard-coded, and could orphan records.
        if (first_bldg_client_num == 1069)
        {
            SQL_address_field = ", CASE WHEN BuildingNumber = 100 THEN '100 Main Street' WHEN BuildingNumber = 150 THEN '200 County Road 1' ELSE '200 County Road 1' END AS 'School Address' ";
        }
        else
        {
            SQL_address_field = "";
        }

		// Filtering is left to RemoveUnwantedBuildings; this method only passes its result on.
		SQL_building_filter = RemoveUnwantedBuildings(dt_buildings, first_bldg_client_num);

        // The State ID is the building ID, but we can convert it to something else if necessary.
        if (first_bldg_client_num == 1130)
        {
            SQL_building_state_id = ", '012134' AS State_id ";
        }
        else if (first_bldg_client_num == 2639)
        {
            // Any building other than 1 gets the second State ID, including new buildings.
            SQL_building_state_id = ", CASE WHEN BuildingNumber = 1 THEN '59-0013-001' ELSE '59-0013-002' END AS State_id ";
        }
        else if (first_bldg_client_num == 1069)
        {
            SQL_building_state_id = ", '2396' AS State_id ";
        }
        else
        {
            SQL_building_state_id = "";
        }
    }

    /// <summary>
    /// Always returns an empty filter, so callers get no extra term condition for any client.
    /// </summary>
    protected string GetTermFilter(int first_bldg_client_num, string course_sections_table, string school_term_date_table)
    {
        // No client-specific changes thus far.  This is kept so other clients can be added without changing the main body.
        return "";
    }

    /// <summary>
    /// Only client 7151 includes the second co-teacher; every other client gets false.
    /// </summary>
    protected bool GetIncludeCoTeacher2(int first_bldg_client_num)
    {
        if (first_bldg_client_num == 7151)
        {
            return true;
        }
        else
        {
            return false;
        }
    }
}
