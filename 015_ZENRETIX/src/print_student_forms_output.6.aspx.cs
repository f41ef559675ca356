/*
 * Builds display strings for a printed student form page from several tables: student rows,
 * contact links, health history, health custom fields, enrollment history and sibling lists. The
 * private fields pick the current student, family, building and layout, and all getters filter
 * rows by comparing them with these fields, so the fields must be set before any getter runs.
 * Health, custom-field, enrollment and sibling data are cached in DataSet fields. Each cache is
 * loaded on first use, when its Tables.Count is zero, so those fields must already hold empty
 * DataSet objects. GetCurrentStudentContacts turns rows of the contact set's first table into
 * VelleLor.StudentContactData objects, and GetContactDisplayText then reads one labelled value
 * from such an object.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Collections;
using System.Data.SqlTypes;
using System.Web;
using System.Web.Security; 
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using rbs = JMCRBSLibrary;
using rtn = ZENRETIXRtnNumElem;
using cRes = ZENRETIXResourceLibrary.Resources;
using cAcc = ZENRETIXAccessTasks;
using Telerik.Web.UI;
using TelmeLio;
using lrl = ZENRETIXResultLibrary;
using Lic_Specs = ZENRETIX.MasterPage;
using VelleLor;
using TelmeLioAccess;

public partial class print_student_forms_output : System.Web.UI.Page
{

	#region Class Variables
	/// <summary>
	/// Reference number of the student being printed. Every getter matches rows by comparing the
	/// row's StuRefNum text with this value.
	/// </summary>
	private string _stuRefNum;
	/// <summary>
	/// Family reference used by GetCurrentStudentContacts. In the single-contact guardian path only
	/// a row of this family is returned. In second-layout mode, guardian rows from any other family
	/// are skipped.
	/// </summary>
	private string _famRefNum;
	/// <summary>
	/// Building number kept as text. GetHealthCustomField compares it numerically with the merged
	/// BuildingNumber column, so "7" and "007" match.
	/// </summary>
	private string _dbBuildingNumber;
	/// <summary>
	/// Selects the second print layout. Only GetCurrentStudentContacts reads it, to change which
	/// guardian rows count.
	/// </summary>
	private bool _print2;
    /// <summary>
    /// Student rows. GetDisplayString reads one named column from the row whose StuRefNum equals
    /// _stuRefNum.
    /// </summary>
    private DataTable _dtStudents;
    /// <summary>
    /// Contact data whose first table holds the student-to-contact link rows (StuRefNum, FamRefNum,
    /// RecordType, FamilyNumber, flags). GetSiblings and GetCurrentStudentContacts read that table
    /// by index.
    /// </summary>
    private DataSet _dsContacts;
	/// <summary>
	/// Health history cache filled by GetHealthHistory. Its table order is HealthHistory, then
	/// codes, then sub-selections. The helper getters read it by index without loading it
	/// themselves.
	/// </summary>
	private DataSet _dsHealth;
	/// <summary>
	/// Custom health field rows from every building, merged into one table by GetHealthCustomField
	/// on its first call.
	/// </summary>
	private DataSet _dsHealthCustomstuData;
    /// <summary>
    /// Sibling lookup cache filled by GetSiblings. Table 0 holds student names and grades, table 1
    /// holds lunch status.
    /// </summary>
    private DataSet _dsSiblings;
    /// <summary>
    /// Enrollment history cache, sorted by SequenceID descending so the first row per student is
    /// its highest sequence.
    /// </summary>
    private DataSet _dsIowaEnrollmentHistory;
    #endregion

    #region Get/Display Methods
    /// <summary>
    /// Returns the stored value of custom health field fieldNum for the current student in building
    /// _dbBuildingNumber. Medication fields (DataType 4) and allergy fields (DataType 5) are
    /// expanded into multi-line lists. Returns "" when no row matches.
    /// </summary>
    protected string GetHealthCustomField(int fieldNum)
    {
		string dataFieldResult = "";

		//To optimize is responsive load time, iterate the 'school' db buildings and select all the building down tables that hold the form data
		// build a editable dataset that will have all the rows added in from the queried tables.
		if (_dsHealthCustomstuData.Tables.Count == 0)
		{
			// One-column table of the building numbers to query, filled from the building specs so
			// the load loop below can run over it.
			DataTable dtBuildings = new DataTable();
			DataColumn col = new System.Data.DataColumn();
			col.DataType = System.Type.GetType("System.String");
			col.ColumnName = "building_number";
			dtBuildings.Columns.Add(col);
			// The building count is unboxed straight from session as a short, so the session entry
			// must hold a boxed short. y walks indexes 0 to count-1.
			for (short i = (short)HttpContext.Current.Session["numOfZENRETIX_Buildings"], y = 0; y < i; y++)
			{
				var buildingNumUnformatted = Convert.ToInt32(Lic_Specs.GetABuildingSpecsByIndex(y).lic_Number);
				// Buildings whose number is 0 are skipped and never queried.
				if (buildingNumUnformatted != 0)
				{
					string buildingNumFormatted = buildingNumUnformatted.ToString();
					// Pads to three digits: 7 becomes "007", 45 becomes "045", and 1234 stays
					// "1234". The padded text is what appears in the BuildingNumber column.
					buildingNumFormatted = buildingNumFormatted.PadLeft(3, '0');
					DataRow dr = dtBuildings.NewRow();
					dr["building_number"] = buildingNumFormatted;
					dtBuildings.Rows.Add(dr);
				}
			}

			for (int i = 0; i < dtBuildings.Rows.Count; i++)
			{
				string aBuildingNum = dtBuildings.Rows[i]["building_number"].ToString();
				// The padded text is turned back into an int for the table-name lookup, so padding
				// has no effect on which table is chosen.
				string studentTableName = SqlTableDefinitions_Thread_Safe.GetABuildingNumTablename("HealthCustomFields_StudentData", Convert.ToInt32(aBuildingNum));
				string descriptionTableName = SqlTableDefinitions_Thread_Safe.GetABuildingNumTablename("HealthCustomFields_TableDescriptions", Convert.ToInt32(aBuildingNum));
				// Tags each row with its building as a literal column, so rows stay
				// distinguishable after the merge. The inner join keeps only data rows that have a
				// description row, and adds that row's DataType.
				string queryString = "SELECT '" + aBuildingNum + "' AS BuildingNumber,chfd.DataType, chf.* FROM " + studentTableName + " chf INNER JOIN " + descriptionTableName + " chfd on chfd.CustomFieldNum = chf.CustomFieldNum;";
				var tableNamesForDataSetFill = new string[] { "custom_health_field_studata" };
				// Every building's result is filled into a table named
				// custom_health_field_studata.
				var queryResult = TelmeLio.DataAccess.RunSqlQuerywithDataSet(new string[] { queryString }, tableNamesForDataSetFill);
				// Merge appends each building's rows into that one same-named table, so Tables[0]
				// holds all buildings. If no building qualifies, nothing is merged, and the load
				// runs again on the next call.
				_dsHealthCustomstuData.Merge(queryResult);
			}
		}
		
        // The loop never breaks, so when several rows match, the last one in table order sets the
        // result.
        foreach (DataRow dr in _dsHealthCustomstuData.Tables[0].Rows)
        {
            // A row must match the student, the field number and the building. The building is
            // compared as ints, e.g. "007" and "7" both give 7.
            if (dr["StuRefNum"].ToString() == _stuRefNum && Convert.ToInt32(dr["CustomFieldNum"]) == fieldNum && Convert.ToInt32(dr["BuildingNumber"]) == Convert.ToInt32(_dbBuildingNumber))
            {
				// DataType is compared as text: "4" builds a medication list, "5" builds an
				// allergy list, and anything else returns the raw DataField.
				if (dr["DataType"].ToString().Equals("4"))
				{
					//pull in the medications and build the string
					string medicationTablename = SqlTableDefinitions.GetAYearTablename("HealthCustomFields_Medications");
					// Medications come from a year-based table keyed only by StuRefNum, not by
					// building or field number.
					var medications = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT m.Medication, m.Dosage, m.HowOften, m.Conditions FROM " + medicationTablename + " m WHERE StuRefNum = " + dr["StuRefNum"] + ";");
					// Starts with a header line, then appends one "Medication - Dosage - HowOften
					// - Conditions" line per row. With no medication rows, the result is just the
					// header.
					string outputMeds = "Medications - Dosage - How Often - Conditions \n";
					foreach (DataRow drMed in medications.Rows)
					{
						outputMeds += drMed["Medication"] + " - " + drMed["Dosage"] + " - " + drMed["HowOften"] + " - " + drMed["Conditions"] + " \n " ;
					}
					dataFieldResult = outputMeds;
				}
				else if (dr["DataType"].ToString().Equals("5"))
				{
					//pull in the Allergies and build the string
					string allergyTablename = SqlTableDefinitions.GetAYearTablename("HealthCustomFields_Allergies");
					var allergies = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT a.Allergy, a.Reaction FROM " + allergyTablename + " a WHERE StuRefNum = " + dr["StuRefNum"] + ";");
					// Same pattern as medications: an "Allergy - Reaction" header, then one line
					// per allergy row. The header alone is returned when the student has none.
					string outputAlgy = "Allergy - Reaction \n ";
					foreach (DataRow drAlgy in allergies.Rows)
					{
						outputAlgy += drAlgy["Allergy"] + " - " + drAlgy["Reaction"] + " \n ";
					}
					dataFieldResult = outputAlgy;
				}
				else
				{
					// Plain field types return the stored text unchanged.
					dataFieldResult = dr["DataField"].ToString();
				}
				
            }
        }

        return dataFieldResult;
    }

    /// <summary>
    /// Loads the health history cache once, then routes a category name to the helper that formats
    /// it. Unknown or null categories return "". The helpers read _dsHealth without loading it, so
    /// they depend on this method having filled it.
    /// </summary>
    protected string GetHealthHistory(string hCategory)
    {
        string hResult = "";

        // An empty DataSet means "not loaded yet". A null field would fail here, so the field must
        // be initialized first.
        if (_dsHealth.Tables.Count == 0)
        {
			string tableNameHealthHistory = "HealthHistory";
            string tableNameHealthHistoryCodes = "static_healthhistorycodes";
            string tableNameHealthHistorySubSelections = "static_healthhistorysubselections";
			string sqlStringForHealthHistory = "SELECT * FROM " + tableNameHealthHistory + ";";
			string sqlStringForHealthHistoryCodes = "SELECT * FROM " + tableNameHealthHistoryCodes + ";";
			string sqlStringForHealthHistorySubSelections = "SELECT * FROM " + tableNameHealthHistorySubSelections + ";";
			var queryStringsforDataSetFill = new string[] { sqlStringForHealthHistory, sqlStringForHealthHistoryCodes, sqlStringForHealthHistorySubSelections };
            // Table names are listed in the same order as the queries. That order sets the index
            // each helper uses: 0 for HealthHistory and 2 for the sub-selections.
            var tableNamesForDataSetFill = new string[] { tableNameHealthHistory, tableNameHealthHistoryCodes, tableNameHealthHistorySubSelections };

            _dsHealth = DataAccess.RunSqlQuerywithDataSet(queryStringsforDataSetFill, tableNamesForDataSetFill);
        }

        switch (hCategory)
        {
            // The last physical is the latest Date among record type 8 rows, and parent permission
            // is record type 13.
            case "HHLastPhys":
                hResult = GetHealthDate("8");
                break;
            case "HHLastParPermiss":
                hResult = GetHealthDate("13");
                break;
            case "HHConditions":
                hResult = GetHealthConditions();
                break;
            case "HHInsurance":
                hResult = GetHHInsurance();
                break;
            case "HHMedEmPlan":
                hResult = GetHHEmMedicalPlan();
                break;
            case "HHMedicines":
                hResult = GetHHMedicines();
                break;
        } //END switch (hCategory)

        return hResult;
    } //END protected string GetHealthHistory(string hCategory)

    /// <summary>
    /// Builds a comma-separated list of the student's record type 21 conditions. Each record's
    /// FieldA is looked up as a category in the sub-selections table (HealthSubCategory "0"). Its
    /// FieldB is looked up as a selection under that category, with the record's Comment appended
    /// when non-blank.
    /// </summary>
    protected string GetHealthConditions()
    {
        string resultText = "";

        // Table 0 is HealthHistory. Every type 21 row of the student adds its own pieces, so
        // multiple conditions are joined into one string.
        foreach (DataRow dr in _dsHealth.Tables[0].Rows)
        {
            if (_stuRefNum == dr["StuRefNum"].ToString() && dr["RecordType"].ToString() == "21")
            {
                // found a health history record for the student
                var resultFieldA = dr["FieldA"].ToString();
                var resultFieldB = dr["FieldB"].ToString();
                var resultComment = dr["Comment"].ToString();

                // for each static code, figure out which record to pull it out of
                foreach (DataRow drStaticCodes in _dsHealth.Tables[2].Rows)
                {
                    // A category row matches when its subcategory is "0" and its FieldCode equals
                    // FieldA. Its name is added followed by ": ".
                    if (drStaticCodes["RecordType"].ToString() == "21" && drStaticCodes["HealthSubCategory"].ToString() == "0" && drStaticCodes["FieldCode"].ToString() == resultFieldA)
                    {
                        resultText += drStaticCodes["SelectionName"].ToString() + ": ";
                    }
                    // A selection row matches when its subcategory equals FieldA and its FieldCode
                    // equals FieldB. Pieces appear in sub-selection table row order, not in
                    // category-then-selection order.
                    if (drStaticCodes["RecordType"].ToString() == "21" && drStaticCodes["HealthSubCategory"].ToString() == resultFieldA && drStaticCodes["FieldCode"].ToString() == resultFieldB)
                    {
                        // Example: category "Heart", selection "Murmur", comment "mild" gives
                        // "Heart: Murmur - mild, ". A blank or whitespace-only comment gives
                        // "Heart: Murmur, ".
                        if (resultComment.Trim().Length > 0)
                        {
							resultText += drStaticCodes["SelectionName"].ToString() +" - " + resultComment + ", ";
                        }
                        else
                        {
                            resultText += drStaticCodes["SelectionName"].ToString() + ", ";
                        }
                    }
					
				} // foreach (DataRow drStaticCodes in _dsHealth.Tables[2].Rows)
			} //END if (_stuRefNum == dr["StuRefNum"].ToString() && dr["RecordType"].ToString() == "21")
		} // foreach (DataRow dr in _dsHealth.Tables[0].Rows)

        if (resultText != "")
        {
            // Drops the last two characters, which are the trailing ", " (or ": " if a category
            // had no matching selection). So "Heart: Murmur - mild, " becomes "Heart: Murmur -
            // mild".
            resultText = resultText.Remove(resultText.Length - 2, 2);
        }

        return resultText;
    } //END protected string GetHealthConditions()

    /// <summary>
    /// Returns the Comment of the student's record type 19 row. If several exist, the last in table
    /// order wins, and "" is returned when none exist.
    /// </summary>
    protected string GetHHInsurance()
    {
        string resultText = "";
        foreach (DataRow dr in _dsHealth.Tables[0].Rows)
        {
            if (_stuRefNum == dr["StuRefNum"].ToString())
            {
                if (dr["RecordType"].ToString() == "19")
                {
                    resultText = dr["Comment"].ToString();
                }
            }
        } //END foreach (DataRow dr in _dsHealth.Tables[0].Rows)

        return resultText;
    } //END protected string GetHHInsurance()

    /// <summary>
    /// Returns the Comment of the student's record type 15 row. As with insurance, the last
    /// matching row wins, and none gives "".
    /// </summary>
    protected string GetHHEmMedicalPlan()
    {
        string resultText = "";

        foreach (DataRow dr in _dsHealth.Tables[0].Rows)
        {
            if (_stuRefNum == dr["StuRefNum"].ToString())
            {
                if (dr["RecordType"].ToString() == "15")
                {
                    resultText = dr["Comment"].ToString();
                }
            }
        } //END foreach (DataRow dr in _dsHealth.Tables[0].Rows)

        return resultText;
    } //END protected string GetHHEmMedicalPlan()

    /// <summary>
    /// Joins the Comments of every record type 22 row of the student with ", ", in table order.
    /// </summary>
    protected string GetHHMedicines()
    {
        string resultText = "";

        foreach (DataRow dr in _dsHealth.Tables[0].Rows)
        {
            if (_stuRefNum == dr["StuRefNum"].ToString())
            {
                if (dr["RecordType"].ToString() == "22")
                {
                    resultText += dr["Comment"].ToString() + ", ";
                }
            }
        } //END foreach (DataRow dr in _dsHealth.Tables[0].Rows)

        // Strips the final ", ", so comments "A" and "B" give "A, B". With no rows, "" is returned
        // untouched.
        if (resultText != "")
        {
            resultText = resultText.Remove(resultText.Length - 2, 2);
        }

        return resultText;
    } //END protected string GetHHMedicines()

    /// <summary>
    /// Finds the latest Date among the student's rows of record type recType and returns it as a
    /// short date string in the current culture.
    /// </summary>
    protected string GetHealthDate(string recType)
    {
        string resultText = "";
        // DateTime.MinValue serves as the "none found" marker, so a stored date equal to MinValue
        // is treated as missing.
        DateTime recentDate = DateTime.MinValue;

        foreach (DataRow dr in _dsHealth.Tables[0].Rows)
        {
            if (dr["StuRefNum"].ToString() == _stuRefNum && dr["RecordType"].ToString() == recType)
            {
                DateTime workingDate = new DateTime();
                workingDate = Convert.ToDateTime(dr["Date"]);
                // Keeps only later dates: for rows dated 2 March and 5 January, 2 March is kept.
                if (DateTime.Compare(recentDate, workingDate) < 0)
                {
                    recentDate = workingDate;
                }
            }
        } //END foreach (DataRow dr in _dsHealth.Tables[0].Rows)

        // No matching row leaves the marker unchanged, and the method returns "".
        if (recentDate != DateTime.MinValue)
        {
            resultText = recentDate.ToShortDateString();
        }

        return resultText;
    } //END protected string GetHealthDate(string recType)
      
    /// <summary>
    /// Returns one column from the student's highest-SequenceID enrollment history row. fieldName
    /// must be one of the selected columns (StuRefNum, ResidentDistrict, ResidentCounty), because
    /// no other column is loaded.
    /// </summary>
    protected string GetIowaEnrollmentHistory(string fieldName)
    {
        //This query will use the MOST RECENT enrollment history's district or county. 
        if (_dsIowaEnrollmentHistory.Tables.Count == 0)
        {
            string tableNameEnrollmentHistory = SqlTableDefinitions.GetAYearTablename("EnrollmentHistoryV3");
            // Sorting by SequenceID descending lets the scan below stop at the first match and
            // still get the newest record.
            string sqlStringForEnrollmentHistory = "SELECT e.StuRefNum, e.ResidentDistrict, e.ResidentCounty FROM " + tableNameEnrollmentHistory + " e ORDER BY e.SequenceID DESC;";
            var queryStringsforDataSetFill = new string[] { sqlStringForEnrollmentHistory };
            var tableNamesForDataSetFill = new string[] { tableNameEnrollmentHistory };

            _dsIowaEnrollmentHistory = DataAccess.RunSqlQuerywithDataSet(queryStringsforDataSetFill, tableNamesForDataSetFill);
        }

        string result = "";
        // Rows are in descending SequenceID order, so breaking on the first match returns the most
        // recent entry. A student with no rows gets "".
        foreach (DataRow dr in _dsIowaEnrollmentHistory.Tables[0].Rows)
        {
            if (dr["StuRefNum"].ToString() == this._stuRefNum)
            {
                result = dr[fieldName].ToString();
                break;
            }
        }

        return result;
    }

    /// <summary>
    /// Lists the current student's siblings, one per line as "LastName, FirstName Middle Suffix
    /// (Grade)". Siblings are other students linked as record type 1 to any family the student is
    /// linked to as record type 1. Students with lunch status "A" or grade "98" are left out.
    /// </summary>
    protected string GetSiblings()
    {
        string resultText = "";
        string currentFamily = "";
        var listFamilies = new List<string>();
        var listSiblings = new List<string>();

        // First pass collects the families of the student's record type 1 links.
        foreach (DataRow dr in _dsContacts.Tables[0].Rows)
        {
            if (dr["StuRefNum"].ToString() == _stuRefNum)
            {
                // is parent or guardian
                if (dr["RecordType"].ToString() == "1")
                {
                    // Only compares with the last family added, so a family that reappears after a
                    // different one is listed twice. The sibling dedupe below absorbs the repeat.
                    if (dr["FamRefNum"].ToString() != currentFamily)
                    {
                        currentFamily = dr["FamRefNum"].ToString();
                        listFamilies.Add(currentFamily);
                    }
                }
            }
        }

        // Second pass: every other student with a record type 1 link to one of those families
        // becomes a sibling candidate.
        foreach (var item in listFamilies)
        {
            foreach (DataRow dr in _dsContacts.Tables[0].Rows)
            {
                if (item == dr["FamRefNum"].ToString() && dr["RecordType"].ToString() == "1" && dr["StuRefNum"].ToString() != _stuRefNum)
                {
                    if (listSiblings.Count == 0)
                    {
                        listSiblings.Add(dr["StuRefNum"].ToString());
                    }
                    else
                    {
                        // Linear scan keeps each candidate once even when they share several
                        // families with the student.
                        bool duplicate = false;
                        foreach (string siblings in listSiblings)
                        {
                            if (siblings == dr["StuRefNum"].ToString())
                            {
                                duplicate = true;
                            }
                        }
                        if (!duplicate)
                        {
                            listSiblings.Add(dr["StuRefNum"].ToString());
                        }
                    }
                }
            }
        }

		// Student and lunch tables are loaded once and reused for later calls. Table 0 is Students
		// and table 1 is StudentLunch, following the array order.
		if (_dsSiblings.Tables.Count == 0) {
			string tableNameStudents = SqlTableDefinitions.GetAYearTablename("Students");
			string tableNameStudentLunch = SqlTableDefinitions.GetAYearTablename("StudentLunch");
			string sqlStringForStudentsSiblings = "Select StuRefNum, Grade, LastName, FirstName, MiddleName, SuffixName  From " + tableNameStudents + ";";
			string sqlStringForLunchSiblings = "Select StuRefNum, LunchStatus From " + tableNameStudentLunch + ";";

			var tableNamesForDataSetFill = new string[] { tableNameStudents, tableNameStudentLunch };
			var queryStringsforDataSetFill = new string[] { sqlStringForStudentsSiblings, sqlStringForLunchSiblings };
			_dsSiblings = TelmeLio.DataAccess.RunSqlQuerywithDataSet(queryStringsforDataSetFill, tableNamesForDataSetFill);
		}
        foreach (var item in listSiblings)
        {
            var blnAddStudent = true;
            // Lunch status "A" on any of the candidate's lunch rows excludes them from the list.
            foreach (DataRow dr in _dsSiblings.Tables[1].Rows)
            {
                if (dr["StuRefNum"].ToString() == item)
                {
                    if (dr["LunchStatus"].ToString() == "A")
                    {
                        blnAddStudent = false;
                    }
                }
            }

            foreach (DataRow dr in _dsSiblings.Tables[0].Rows)
            {
                if (dr["StuRefNum"].ToString() == item)
                {
                    // not texting if student has grade of 98 = adult education
                    if (dr["Grade"].ToString() != "98")
                    {
                        if (blnAddStudent)
                        {
                            resultText += dr["LastName"].ToString() + ", " + dr["FirstName"].ToString();
                            if (!string.IsNullOrEmpty(dr["MiddleName"].ToString()))
                            {
                                resultText += " " + dr["MiddleName"].ToString();
                            }
                            if (!string.IsNullOrEmpty(dr["SuffixName"].ToString()))
                            {
                                resultText += " " + dr["SuffixName"].ToString();
                            }
                            // Each line ends with "\n". Example: last "Lee", first "Ann", no
                            // middle or suffix, grade "03" gives "Lee, Ann (03)\n".
                            resultText += " (" + dr["Grade"].ToString() + ")\n";
                        }
                    }
                }
            }
        }

        if (resultText.Length > 0)
        {
            // Removes only the final newline, so lines stay separated but the text does not end
            // with a blank line.
            resultText = resultText.Remove(resultText.Length - 1, 1);
        }

        return resultText;
    }

    /// <summary>
    /// Returns the column named nType from the current student's row in _dtStudents. The last
    /// matching row wins, and "" is returned when there are no rows or no match.
    /// </summary>
    protected string GetDisplayString(string nType)
    {
        string result = "";

        if (_dtStudents.Rows.Count > 0)
        {
            foreach (DataRow dr in _dtStudents.Rows)
            {
                if (dr["StuRefNum"].ToString() == _stuRefNum)
                {
                    result = dr[nType].ToString();
                }
            }
        }

        return result;
    }

    /// <summary>
    /// Maps a form label to one property of a contact. Labels must match the case strings exactly,
    /// including spaces such as "PhHome Descr". Any other label returns "". String properties are
    /// returned as stored.
    /// </summary>
    protected string GetContactDisplayText(string nodeType, StudentContactData scd)
    {
        string contactDetails = "";

        switch (nodeType)
        {
            case "PhoneHome":
                contactDetails = scd.HomePhone;
                break;
            case "PhoneWork1":
                contactDetails = scd.WorkPhone1;
                break;
            case "PhoneWork2":
                contactDetails = scd.WorkPhone2;
                break;
            case "PhoneCell1":
                contactDetails = scd.CellPhone1;
                break;
            case "PhoneCell2":
                contactDetails = scd.CellPhone2;
                break;
            case "PhHome Descr":
                contactDetails = scd.HomePhDesc;
                break;
            case "PhWork1 Descr":
                contactDetails = scd.WkPh1Desc;
                break;
            case "PhWork2 Descr":
                contactDetails = scd.WkPh2Desc;
                break;
            case "PhCell1 Descr":
                contactDetails = scd.CellPh1Desc;
                break;
            case "PhCell2 Descr":
                contactDetails = scd.CellPh2Desc;
                break;
            case "Phone1":
                contactDetails = scd.PhoneID_1;
                break;
            case "Phone1 Descr":
                contactDetails = scd.PhoneID_1_Desc;
                break;
            case "Phone2":
                contactDetails = scd.PhoneID_2;
                break;
            case "Phone2 Descr":
                contactDetails = scd.PhoneID_2_Desc;
                break;
            case "Phone3":
                contactDetails = scd.PhoneID_3;
                break;
            case "Phone3 Descr":
                contactDetails = scd.PhoneID_3_Desc;
                break;
            case "Phone4":
                contactDetails = scd.PhoneID_4;
                break;
            case "Phone4 Descr":
                contactDetails = scd.PhoneID_4_Desc;
                break;
            case "Phone5":
                contactDetails = scd.PhoneID_5;
                break;
            case "Phone5 Descr":
                contactDetails = scd.PhoneID_5_Desc;
                break;
            case "Phone6":
                contactDetails = scd.PhoneID_6;
                break;
            case "Phone6 Descr":
                contactDetails = scd.PhoneID_6_Desc;
                break;
            case "Phone7":
                contactDetails = scd.PhoneID_7;
                break;
            case "Phone7 Descr":
                contactDetails = scd.PhoneID_7_Desc;
                break;
            case "Phone8":
                contactDetails = scd.PhoneID_8;
                break;
            case "Phone8 Descr":
                contactDetails = scd.PhoneID_8_Desc;
                break;
            case "Email":
                contactDetails = scd.Email;
                break;
            case "Username":
                contactDetails = scd.Username;
                break;
            case "Password":
                contactDetails = scd.Password;
                break;
            case "Type":
                contactDetails = scd.TypeDescription;
                break;
            case "Relation":
                contactDetails = scd.Relation;
                break;
            case "Name":
                contactDetails = scd.Name;
                break;
            case "Address":
                contactDetails = scd.Address;
                break;
            case "Address2":
                contactDetails = scd.Address2;
                break;
            case "City, State Zip":
                contactDetails = scd.CitStaZip;
                break;
            case "City":
                contactDetails = scd.City;
                break;
            case "State":
                contactDetails = scd.State;
                break;
            case "Zip":
                contactDetails = scd.Zip;
                break;
            case "Mailings":
                // The two boolean flags print as "Y" or "N" through ConvertBool.
                contactDetails = ConvertBool(scd.IsIncludeInMailings);
                break;
            case "Reports":
                contactDetails = ConvertBool(scd.IsIncludeInReports);
                break;
        }

        return contactDetails;
    }

    /// <summary>
    /// Maps true to "Y" and false to "N" for printed flags.
    /// </summary>
    protected string ConvertBool(bool b)
    {
        if (!b)
        {
            return "N";
        }
        else
        {
            return "Y";
        }
    }

    #endregion

    #region Data Control Methods

    //Get StuContactData from StuContactRef and Contacts
    protected DataSet FillContactsDataSet()
    {
        // Loads the contact tables in one call and returns them as a new DataSet. The table names
        // are listed in query order, so the indexes are: 0 StuContactRef, 1 Contacts, 2
        // static_contacttypes, 3 ContactsPhones, 4 static_phonetypes.
        string tableNameStuContactRef = "StuContactRef";
        string tableNameContacts = "Contacts";
        string tableNameContactsPhones = "ContactsPhones";
        string tableNamePhoneType = "static_phonetypes";
        string tableNameContactType = "static_contacttypes";
        string sqlStringForReference = "SELECT * FROM " + tableNameStuContactRef + ";";
        string sqlStringForContacts = "SELECT * FROM " + tableNameContacts + ";";
        string sqlStringForContactTypes = "SELECT * FROM " + tableNameContactType + ";";
        // Phones come back ordered by Rank. The backquotes quote Rank as an identifier.
        string sqlStringForContactPhones = "SELECT * FROM " + tableNameContactsPhones + " ORDER BY `Rank`;";
        string sqlStringForPhoneTypes = "SELECT * FROM " + tableNamePhoneType + ";";
        var queryStringsForDataSetFill = new string[] { sqlStringForReference, sqlStringForContacts, sqlStringForContactTypes, sqlStringForContactPhones, sqlStringForPhoneTypes };
        var tableNamesForDataSetFill = new string[] { tableNameStuContactRef, tableNameContacts, tableNameContactType, tableNameContactsPhones, tableNamePhoneType };

        DataSet dsTemp = new DataSet();
        dsTemp = TelmeLio.DataAccess.RunSqlQuerywithDataSet(queryStringsForDataSetFill, tableNamesForDataSetFill);
		

		return dsTemp;
    }
    
    //Get the contacts for the current student passed in, that fit the contact type(s) passed in
    protected ArrayList GetCurrentStudentContacts(VelleLor.ContactTypes ct, int maxAllowedInBox)
    {
        // Returns the current student's contacts of type ct.Type as VelleLor.StudentContactData
        // objects. With maxAllowedInBox 1 the result has at most one entry. With a larger value it
        // has up to that many entries, in table row order. With 0 or less the list is empty.
        ArrayList stuContacts = new ArrayList();
        // Counts contacts added so the multi-contact path can stop adding once maxAllowedInBox is
        // reached.
        int iCount = 0;

        // The single-contact path stops at its first accepted row via break. The multi-contact
        // path scans every row.
        if (maxAllowedInBox == 1)
        {
            // One object is reused for every row this path loads, so fields are overwritten on
            // each match until a row is accepted.
            VelleLor.StudentContactData scd = new VelleLor.StudentContactData();
            foreach (System.Data.DataRow dr in _dsContacts.Tables[0].Rows)
            {
                // ct.Type below 2 means a guardian: only record type 1 links are considered.
                if (ct.Type < 2)
                {
                    //relationship with student, so check the Family Contact type only 
                    if (_stuRefNum == dr["StuRefNum"].ToString() && Convert.ToInt16(dr["RecordType"]) == 1)
                    {
                        //load student contact data
                        scd.Relation = dr["Description"].ToString();
                        // Blank RecordType text falls back to type 6.
                        if (dr["RecordType"].ToString() == "")
                        {
                            scd.Type = 6;
                        }
                        else
                        {
                            scd.Type = Convert.ToInt16(dr["RecordType"]);
                        }
                        scd.FamRefNum = dr["FamRefNum"].ToString();
                        scd.FamilyNumber = Convert.ToInt16(dr["FamilyNumber"]);

                        // Each flag is false when its column text is blank. Otherwise
                        // Convert.ToBoolean converts the stored value.
                        if (dr["IsIncludeInMailings"].ToString() == "")
                        {
                            scd.IsIncludeInMailings = false;
                        }
                        else
                        {
                            scd.IsIncludeInMailings = Convert.ToBoolean(dr["IsIncludeInMailings"]);
                        }

                        if (dr["IsIncludeInReports"].ToString() == "")
                        {
                            scd.IsIncludeInReports = false;
                        }
                        else
                        {
                            scd.IsIncludeInReports = Convert.ToBoolean(dr["IsIncludeInReports"]);
                        }

                        if (dr["IsUsed"].ToString() == "")
                        {
                            scd.IsUsed = false;
                        }
                        else
                        {
                            scd.IsUsed = Convert.ToBoolean(dr["IsUsed"]);
                        }

                        scd.TypeDescription = GetTypeDescription(scd.Type);

                        //initialize the fields
                        scd.PhoneID_1 = "";
                        scd.PhoneID_1_Desc = "";
                        scd.PhoneID_2 = "";
                        scd.PhoneID_2_Desc = "";
                        scd.PhoneID_3 = "";
                        scd.PhoneID_3_Desc = "";
                        scd.PhoneID_4 = "";
                        scd.PhoneID_4_Desc = "";
                        scd.PhoneID_5 = "";
                        scd.PhoneID_5_Desc = "";
                        scd.PhoneID_6 = "";
                        scd.PhoneID_6_Desc = "";
                        scd.PhoneID_7 = "";
                        scd.PhoneID_7_Desc = "";
                        scd.PhoneID_8 = "";
                        scd.PhoneID_8_Desc = "";
                        scd.HomePhone = "";
                        scd.HomePhDesc = "";
                        scd.WorkPhone1 = "";
                        scd.WkPh1Desc = "";
                        scd.WorkPhone2 = "";
                        scd.WkPh2Desc = "";
                        scd.CellPhone1 = "";
                        scd.CellPh1Desc = "";
                        scd.CellPhone2 = "";
                        scd.CellPh2Desc = "";

                        // The phone fields are cleared just above before loading. Because the
                        // object is reused, values from a previous row must not carry over into
                        // this one.
                        scd = LoadStuContactData(scd);

                        // A guardian is only returned if it belongs to _famRefNum. Guardians of
                        // other families are loaded and then discarded, and if none matches, the
                        // list stays empty.
                        if (_famRefNum == dr["FamRefNum"].ToString())
                        {
                            stuContacts.Add(scd);
                            iCount++;
                            break;
                        }
                    }
                }
                else if (ct.Type < 8 && ct.Type > 1)
                {
                    //more general relationship. Use the families Contact Types 
                    if (_stuRefNum == dr["StuRefNum"].ToString() && Convert.ToInt16(dr["RecordType"]) == ct.Type)
                    {
                        //load student contact data
                        scd.Relation = dr["Description"].ToString();
                        // Types 2 to 7 match links whose RecordType equals ct.Type. The first such
                        // row is returned, with no family check.
                        if (dr["RecordType"].ToString() == "")
                        {
                            scd.Type = 6;
                        }
                        else
                        {
                            scd.Type = Convert.ToInt16(dr["RecordType"]);
                        }
                        scd.FamRefNum = dr["FamRefNum"].ToString();
                        scd.FamilyNumber = Convert.ToInt16(dr["FamilyNumber"]);

                        if (dr["IsIncludeInMailings"].ToString() == "")
                        {
                            scd.IsIncludeInMailings = false;
                        }
                        else
                        {
                            scd.IsIncludeInMailings = Convert.ToBoolean(dr["IsIncludeInMailings"]);
                        }

                        if (dr["IsIncludeInReports"].ToString() == "")
                        {
                            scd.IsIncludeInReports = false;
                        }
                        else
                        {
                            scd.IsIncludeInReports = Convert.ToBoolean(dr["IsIncludeInReports"]);
                        }

                        if (dr["IsUsed"].ToString() == "")
                        {
                            scd.IsUsed = false;
                        }
                        else
                        {
                            scd.IsUsed = Convert.ToBoolean(dr["IsUsed"]);
                        }

                        scd.TypeDescription = GetTypeDescription(scd.Type);

                        //initialize the fields
                        scd.PhoneID_1 = "";
                        scd.PhoneID_1_Desc = "";
                        scd.PhoneID_2 = "";
                        scd.PhoneID_2_Desc = "";
                        scd.PhoneID_3 = "";
                        scd.PhoneID_3_Desc = "";
                        scd.PhoneID_4 = "";
                        scd.PhoneID_4_Desc = "";
                        scd.PhoneID_5 = "";
                        scd.PhoneID_5_Desc = "";
                        scd.PhoneID_6 = "";
                        scd.PhoneID_6_Desc = "";
                        scd.PhoneID_7 = "";
                        scd.PhoneID_7_Desc = "";
                        scd.PhoneID_8 = "";
                        scd.PhoneID_8_Desc = "";
                        scd.HomePhone = "";
                        scd.HomePhDesc = "";
                        scd.WorkPhone1 = "";
                        scd.WkPh1Desc = "";
                        scd.WorkPhone2 = "";
                        scd.WkPh2Desc = "";
                        scd.CellPhone1 = "";
                        scd.CellPh1Desc = "";
                        scd.CellPhone2 = "";
                        scd.CellPh2Desc = "";

                        scd = LoadStuContactData(scd);

                        stuContacts.Add(scd);
                        iCount++;
                        break;
                    }
                }
                else//generic 
                {
                    //determine family relationship number from ContactType
                    int iFamRelNum = 0;
                    // Types 8 to 17 select a link by FamilyNumber rather than RecordType: 8 gives
                    // 1, 9 gives 2, up to 17 giving 10 (type minus 7). Any other type leaves 0,
                    // which matches nothing.
                    switch (ct.Type)
                    {
                        case 8:
                            iFamRelNum = 1;
                            break;
                        case 9:
                            iFamRelNum = 2;
                            break;
                        case 10:
                            iFamRelNum = 3;
                            break;
                        case 11:
                            iFamRelNum = 4;
                            break;
                        case 12:
                            iFamRelNum = 5;
                            break;
                        case 13:
                            iFamRelNum = 6;
                            break;
                        case 14:
                            iFamRelNum = 7;
                            break;
                        case 15:
                            iFamRelNum = 8;
                            break;
                        case 16:
                            iFamRelNum = 9;
                            break;
                        case 17:
                            iFamRelNum = 10;
                            break;
                    }
                    
                    // Example: ct.Type 12 selects the student's link whose FamilyNumber is 5.
                    if (iFamRelNum != 0 && _stuRefNum == dr["StuRefNum"].ToString() && Convert.ToInt16(dr["FamilyNumber"]) == iFamRelNum)
                    {
                        //load student contact data
                        scd.Relation = dr["Description"].ToString();
                        // Type stores the requested ct.Type, while TypeDescription below comes
                        // from the row's own RecordType.
                        scd.Type = ct.Type;
                        scd.FamRefNum = dr["FamRefNum"].ToString();
                        scd.FamilyNumber = Convert.ToInt16(dr["FamilyNumber"]);

                        if (dr["IsIncludeInMailings"].ToString() == "")
                        {
                            scd.IsIncludeInMailings = false;
                        }
                        else
                        {
                            scd.IsIncludeInMailings = Convert.ToBoolean(dr["IsIncludeInMailings"]);
                        }

                        if (dr["IsIncludeInReports"].ToString() == "")
                        {
                            scd.IsIncludeInReports = false;
                        }
                        else
                        {
                            scd.IsIncludeInReports = Convert.ToBoolean(dr["IsIncludeInReports"]);
                        }

                        if (dr["IsUsed"].ToString() == "")
                        {
                            scd.IsUsed = false;
                        }
                        else
                        {
                            scd.IsUsed = Convert.ToBoolean(dr["IsUsed"]);
                        }
                        scd.TypeDescription = GetTypeDescription(Convert.ToInt16(dr["RecordType"]));

                        //initialize the fields
                        scd.PhoneID_1 = "";
                        scd.PhoneID_1_Desc = "";
                        scd.PhoneID_2 = "";
                        scd.PhoneID_2_Desc = "";
                        scd.PhoneID_3 = "";
                        scd.PhoneID_3_Desc = "";
                        scd.PhoneID_4 = "";
                        scd.PhoneID_4_Desc = "";
                        scd.PhoneID_5 = "";
                        scd.PhoneID_5_Desc = "";
                        scd.PhoneID_6 = "";
                        scd.PhoneID_6_Desc = "";
                        scd.PhoneID_7 = "";
                        scd.PhoneID_7_Desc = "";
                        scd.PhoneID_8 = "";
                        scd.PhoneID_8_Desc = "";
                        scd.HomePhone = "";
                        scd.HomePhDesc = "";
                        scd.WorkPhone1 = "";
                        scd.WkPh1Desc = "";
                        scd.WorkPhone2 = "";
                        scd.WkPh2Desc = "";
                        scd.CellPhone1 = "";
                        scd.CellPh1Desc = "";
                        scd.CellPhone2 = "";
                        scd.CellPh2Desc = "";

                        scd = LoadStuContactData(scd);

                        stuContacts.Add(scd);
                        iCount++;
                        break;
                    }
                }
            }
        }
        else if (maxAllowedInBox > 1)
        {
            // Multi-contact path: each accepted row gets a fresh object, so list entries are
            // independent.
            foreach (System.Data.DataRow dr in _dsContacts.Tables[0].Rows)
            {
                // Types below 8 match by RecordType, with ct.Type 0 matching every record type of
                // the student.
                if (ct.Type < 8)
                {
                    //relationship with student, contact type defined by typed ID number 
                    //  or by guardian (type 1)
                    if (_stuRefNum == dr["StuRefNum"].ToString() && (Convert.ToInt16(dr["RecordType"]) == ct.Type || ct.Type == 0))
                    {
                        // Built inside the loop so every added contact is a separate object.
                        VelleLor.StudentContactData scd = new VelleLor.StudentContactData();
                        //load student contact data
                        scd.Relation = dr["Description"].ToString();
                        if (dr["RecordType"].ToString() == "")
                        {
                            scd.Type = 6;
                        }
                        else
                        {
                            scd.Type = Convert.ToInt16(dr["RecordType"]);
                        }
                        scd.FamRefNum = dr["FamRefNum"].ToString();
                        scd.FamilyNumber = Convert.ToInt16(dr["FamilyNumber"]);

                        if (dr["IsIncludeInMailings"].ToString() == "")
                        {
                            scd.IsIncludeInMailings = false;
                        }
                        else
                        {
                            scd.IsIncludeInMailings = Convert.ToBoolean(dr["IsIncludeInMailings"]);
                        }

                        if (dr["IsIncludeInReports"].ToString() == "")
                        {
                            scd.IsIncludeInReports = false;
                        }
                        else
                        {
                            scd.IsIncludeInReports = Convert.ToBoolean(dr["IsIncludeInReports"]);
                        }

                        if (dr["IsUsed"].ToString() == "")
                        {
                            scd.IsUsed = false;
                        }
                        else
                        {
                            scd.IsUsed = Convert.ToBoolean(dr["IsUsed"]);
                        }

                        scd.TypeDescription = GetTypeDescription(scd.Type);

                        //initialize the fields
                        scd.PhoneID_1 = "";
                        scd.PhoneID_1_Desc = "";
                        scd.PhoneID_2 = "";
                        scd.PhoneID_2_Desc = "";
                        scd.PhoneID_3 = "";
                        scd.PhoneID_3_Desc = "";
                        scd.PhoneID_4 = "";
                        scd.PhoneID_4_Desc = "";
                        scd.PhoneID_5 = "";
                        scd.PhoneID_5_Desc = "";
                        scd.PhoneID_6 = "";
                        scd.PhoneID_6_Desc = "";
                        scd.PhoneID_7 = "";
                        scd.PhoneID_7_Desc = "";
                        scd.PhoneID_8 = "";
                        scd.PhoneID_8_Desc = "";
                        scd.HomePhone = "";
                        scd.HomePhDesc = "";
                        scd.WorkPhone1 = "";
                        scd.WkPh1Desc = "";
                        scd.WorkPhone2 = "";
                        scd.WkPh2Desc = "";
                        scd.CellPhone1 = "";
                        scd.CellPh1Desc = "";
                        scd.CellPhone2 = "";
                        scd.CellPh2Desc = "";

                        scd = LoadStuContactData(scd);

                        // In the second layout, guardian links outside _famRefNum are dropped and
                        // do not count toward the limit. All other rows are added only while fewer
                        // than maxAllowedInBox have been added.
                        if (_print2 && dr["RecordType"].ToString() == "1" && _famRefNum != dr["FamRefNum"].ToString())
                        {
                            //on verision 2, if it's a guardian, only add if not in same family as first item in list
                        }
                        else if (iCount < maxAllowedInBox)
                        {
                            stuContacts.Add(scd);
                            iCount++;
                        }
                    }
                }
                else
                {
                    //more general relationship. Use the families Contact Types
                    //determine family relationship number from ContactType
                    int iFamRelNum = 0;
                    // Same type-to-FamilyNumber mapping as the single-contact path: ct.Type 8 to
                    // 17 becomes FamilyNumber 1 to 10.
                    switch (ct.Type)
                    {
                        case 8:
                            iFamRelNum = 1;
                            break;
                        case 9:
                            iFamRelNum = 2;
                            break;
                        case 10:
                            iFamRelNum = 3;
                            break;
                        case 11:
                            iFamRelNum = 4;
                            break;
                        case 12:
                            iFamRelNum = 5;
                            break;
                        case 13:
                            iFamRelNum = 6;
                            break;
                        case 14:
                            iFamRelNum = 7;
                            break;
                        case 15:
                            iFamRelNum = 8;
                            break;
                        case 16:
                            iFamRelNum = 9;
                            break;
                        case 17:
                            iFamRelNum = 10;
                            break;
                    }
                    
                    if (iFamRelNum != 0 && _stuRefNum == dr["StuRefNum"].ToString() && Convert.ToInt16(dr["FamilyNumber"]) == iFamRelNum)
                    {
                        VelleLor.StudentContactData scd = new VelleLor.StudentContactData();
                        //load student contact data
                        scd.Relation = dr["Description"].ToString();
                        // As in the single path, Type keeps the requested ct.Type and
                        // TypeDescription uses the row's RecordType.
                        scd.Type = ct.Type;
                        scd.FamRefNum = dr["FamRefNum"].ToString();
                        scd.FamilyNumber = Convert.ToInt16(dr["FamilyNumber"]);

                        if (dr["IsIncludeInMailings"].ToString() == "")
                        {
                            scd.IsIncludeInMailings = false;
                        }
                        else
                        {
                            scd.IsIncludeInMailings = Convert.ToBoolean(dr["IsIncludeInMailings"]);
                        }

                        if (dr["IsIncludeInReports"].ToString() == "")
                        {
                            scd.IsIncludeInReports = false;
                        }
                        else
                        {
                            scd.IsIncludeInReports = Convert.ToBoolean(dr["IsIncludeInReports"]);
                        }

                        if (dr["IsUsed"].ToString() == "")
                        {
                            scd.IsUsed = false;
                        }
                        else
                        {
                            scd.IsUsed = Convert.ToBoolean(dr["IsUsed"]);
                        }
                        scd.TypeDescription = GetTypeDescription(Convert.ToInt16(dr["RecordType"]));

                        //initialize the fields
                        scd.PhoneID_1 = "";
                        scd.PhoneID_1_Desc = "";
                        scd.PhoneID_2 = "";
                        scd.PhoneID_2_Desc = "";
                        scd.PhoneID_3 = "";
                        scd.PhoneID_3_Desc = "";
                        scd.PhoneID_4 = "";
                        scd.PhoneID_4_Desc = "";
                        scd.PhoneID_5 = "";
                        scd.PhoneID_5_Desc = "";
                        scd.PhoneID_6 = "";
                        scd.PhoneID_6_Desc = "";
                        scd.PhoneID_7 = "";
                        scd.PhoneID_7_Desc = "";
                        scd.PhoneID_8 = "";
                        scd.PhoneID_8_Desc = "";
                        scd.HomePhone = "";
                        scd.HomePhDesc = "";
                        scd.WorkPhone1 = "";
                        scd.WkPh1Desc = "";
                        scd.WorkPhone2 = "";
                        scd.WkPh2Desc = "";
                        scd.CellPhone1 = "";
                        scd.CellPh1Desc = "";
                        scd.CellPhone2 = "";
                        scd.CellPh2Desc = "";

                        scd = LoadStuContactData(scd);

                        // Rows past the limit are still built, but not added. The loop keeps
                        // scanning to the end of the table.
                        if (iCount < maxAllowedInBox)
                        {
                            stuContacts.Add(scd);
                            iCount++;
                        }
                    }
                }
            }
        }

        // The list holds VelleLor.StudentContactData objects in the order their rows appear in the
        // contact table.
        return stuContacts;
    }

    #endregion
}
