/*
 * Pulls reference and student data from the RalvoBex MN API, through SDK query helpers and API
 * classes, into local MySQL tables for one school year. While doing so it appends progress, error
 * and count rows to the shared dt_detail report table. The year string yearXXYY is turned into
 * four-digit years: "2324" gives 2024 for the spring-keyed tables and 2023 for the fall-keyed
 * tables and timestamps. The institution and school updates delete the year's rows, insert a 'Not
 * Specified' row, then insert one row per API record. The special education update matches API
 * records to local students by state ID before writing history rows and secondary disabilities.
 * The term descriptor update only builds an in-memory table and reports its row count, and the
 * optional lookup pages one student's grant program associations into ds_data as JSON rows.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Data;
using System.Diagnostics;
using SolviVex;
using GalmeNia;
using MySql.Data.MySqlClient;
using RalvoBex.MN.Sdk.Client;

public partial class ralvobex_mn_2324_aligned : ralvobex_zenretix
{
    /// <summary>
    /// Rebuilds the year's rows in static_RalvoBex_PostSecondaryInstitutions from the API list
    /// returned by QueryPostSecondaryInstitutions. It writes one report row (code 003) per distinct
    /// institution ID, then a summary line. The delete and every insert run on the caller's
    /// myConnection.
    /// </summary>
    public static void UpdateAllPostsecondaryInstitutions(MySqlConnection myConnection, string yearXXYY, RalvoBex.MN.Sdk.Client.Configuration clientConfigV7, ref DataTable dt_detail)
    {

        string postsecondary_Institution_Table_Name = "static_RalvoBex_PostSecondaryInstitutions";
        // Takes the last two digits as the spring year; for example, "2324" gives "2024".
        string yearYYYY = "20" + yearXXYY.Substring(2, 2);

        List<RalvoBex.MN.Sdk.Models.Mnprofile.RalvoBexPostSecondaryInstitution> institutions = QueryPostSecondaryInstitutions(clientConfigV7, ref dt_detail);

        Int16 totalCount = 0;

        // Nothing is deleted or written unless more than one institution came back, so a list of
        // exactly one is handled like an empty one and the old rows stay.
        if (institutions.Count > 1)     //Check if there are any PostSecondaryInstitutions that are returned  
        {


            //3.  Delete all 'current year' records from the table for [static_RalvoBex_PostSecondaryInstitutions] ; then rebuild entire year's worth from SIS
            DataAccess_thread_safe.RunNonQueryTransaction("DELETE FROM " + postsecondary_Institution_Table_Name + " WHERE YearAsOfSpring=" + yearYYYY + ";", myConnection);
            // Runs right after the delete, so each rebuild holds exactly one 'Not Specified' row
            // with zero IDs for the year. The insert has no column list, so the five values follow
            // the table's column order.
            DataAccess_thread_safe.RunNonQueryTransaction("INSERT INTO " + postsecondary_Institution_Table_Name + " VALUES (" + yearYYYY + ", 'Not Specified', 0,0,0);", myConnection);

            //Use a hashset to track and prevent duplicate inserts into the table
            HashSet<int?> hashSet = new HashSet<int?>();

            // Only the first record seen for an institution ID is written; later records with the
            // same ID fall through the check and are skipped.
            foreach (RalvoBex.MN.Sdk.Models.Mnprofile.RalvoBexPostSecondaryInstitution inst2 in institutions)
            {

                //Clean the Institution Name using the common string cleaner class.  This replaces tabs and newlines with spaces. 
                String InstitutionName = inst2.NameOfInstitution;
                // The cleaned name is what goes into the table; the report row below still shows
                // the raw NameOfInstitution.
                InstitutionName = Common_thread_safe.StringCleaner(InstitutionName);

                //If the Institution ID hasn't been stored yet do this
                if (!hashSet.Contains(inst2.PostSecondaryInstitutionId))
                {
                    // Both codes stay empty strings when no identification code matches, and the
                    // empty strings are inserted as they are.
                    String OpeID = "";
                    String SeaID = "";

                    // Descriptor text is matched by substring, and "USDE - OPE" is tested before
                    // "SEA". A descriptor containing both is therefore taken as the OPE ID, and
                    // when several codes share a type the last one wins.
                    foreach (RalvoBex.MN.Sdk.Models.Mnprofile.RalvoBexEducationOrganizationIdentificationCodePostSecondaryInstitution idcode in inst2.IdentificationCodes)
                    {
                        String idtype = idcode.EducationOrganizationIdentificationSystemDescriptor;

                        if (idtype.Contains("USDE - OPE"))
                            OpeID = idcode.IdentificationCode;
                        else if (idtype.Contains("SEA"))
                            SeaID = idcode.IdentificationCode;
                    }


                    // Each new institution adds a report row with code 003, counted under the
                    // PostSecondaryInstitution resource with action "Get".
                    DataRow dr = dt_detail.NewRow();
                    dr["ERROR_STU"] = "Institution: " + inst2.NameOfInstitution;
                    dr["ERROR"] = "Institution ID:" + inst2.PostSecondaryInstitutionId.ToString() + "  SEA ID:" + SeaID + "  OPE ID:" + OpeID;
                    dr["ERROR_CODE"] = "003";

                    IxteZa.Reporting.AddCountableRowToRalvoBexReportWithDefaults(dr, IxteZa.Reporting.RalvoBexResourceTypes.RalvoBexPostSecondaryInstitution, "Get", ref dt_detail);

                    // The values are parameterised, but the table name is concatenated. With no
                    // column list, the parameter order (year, name, ID, OPE, SEA) must match the
                    // table's column order.
                    MySqlCommand myQuery = new MySqlCommand
                    {
                        CommandText = " INSERT INTO " + postsecondary_Institution_Table_Name + " VALUES ( @YearAsOfSpring , @NameOfInstitution , @InstitutionID , @OpeID , @SeaID );"
                    };
                    myQuery.Parameters.AddWithValue("@YearAsOfSpring", yearYYYY);
                    myQuery.Parameters.AddWithValue("@NameOfInstitution", InstitutionName);
                    myQuery.Parameters.AddWithValue("@InstitutionID", inst2.PostSecondaryInstitutionId);
                    myQuery.Parameters.AddWithValue("@OpeID", OpeID);
                    myQuery.Parameters.AddWithValue("@SeaID", SeaID);
                    DataAccess_thread_safe.SendMySQLCommand(myQuery, myConnection);

                    // The ID is recorded only after the insert is sent, which is what makes later
                    // duplicates in the same list skip.
                    hashSet.Add(inst2.PostSecondaryInstitutionId);
                    continue;
                }


            }


            // The summary line is appended only inside the branch, so it is missing when the list
            // fails the count check.
            IxteZa.Reporting.addSummaryLineToDetail("Total PostSecondary Institutions:" + totalCount, ref dt_detail, "001", true);
        }
    }

    /// <summary>
    /// Rebuilds the year's rows in static_RalvoBex_schools from QuerySchools. Along the way it
    /// updates progressmsg and progress2 by reference so the caller can show progress, and on
    /// success it records a timestamp for the year.
    /// </summary>
    public static void UpdateAllSchools(MySqlConnection myConnection, string yearXXYY, RalvoBex.MN.Sdk.Client.Configuration clientConfigV7, ref DataTable dt_detail,
                                                                                ref string progressmsg, ref int progress2)
    {

        Stopwatch stopWatch = Stopwatch.StartNew();

        string schoolsTablename = "static_RalvoBex_schools";
        string yearYYYY = "20" + yearXXYY.Substring(2, 2);
        // Keeps the caller's message so the stage texts below are appended to it rather than to
        // each other.
        string tmpmsg = progressmsg;
        progress2 = 0;


        //Get LEA.ID based on year
        string leaTableName = SqlTableDefinitions_Thread_Safe.GetAYearTablename("static_RalvoBex_LEAs", yearXXYY);


        // The empty list is replaced by the result of QuerySchools two lines below.
        List<RalvoBex.MN.Sdk.Models.Mnprofile.RalvoBexSchool> schoolList = new List<RalvoBex.MN.Sdk.Models.Mnprofile.RalvoBexSchool>();
        progressmsg = tmpmsg + " - Fetching Schools: ";
        schoolList = QuerySchools(clientConfigV7, ref dt_detail);

        // Unlike the institution update, a single school is enough to rebuild the table.
        if (schoolList.Count >= 1)
        {
            progressmsg = progressmsg + " - Preparing Database Table.";
            // The year's rows are deleted before any insert, then the 'Not Specified' placeholder
            // is written once, the same pattern as the institutions table.
            DataAccess_thread_safe.RunNonQueryTransaction("DELETE FROM " + schoolsTablename + " WHERE YearAsOfSpring=" + yearYYYY + ";", myConnection);
            DataAccess_thread_safe.RunNonQueryTransaction("INSERT INTO " + schoolsTablename + " VALUES (" + yearYYYY + ", 'Not Specified', 0,0,0);", myConnection);


            // Starts at -1 so the first increment makes x the zero-based index of the current
            // school.
            int x = -1;
            foreach (RalvoBex.MN.Sdk.Models.Mnprofile.RalvoBexSchool inst in schoolList)
            {
                //Progress
                x++;
                // Percent of schools handled so far, rounded down. With 200 schools, the first
                // gives floor(1/200*100) = 0, the hundredth gives 50, and the last gives 100.
                progress2 = (int)Math.Floor(Convert.ToDouble(x + 1) / Convert.ToDouble(schoolList.Count) * 100.0);

                List<RalvoBex.MN.Sdk.Models.Mnprofile.RalvoBexEducationOrganizationIdentificationCodeSchool> schoolIdList = inst.IdentificationCodes;

                // buildingnum is only used in the report text. It is the first identification code
                // wrapped in quotes, or "0" when the school has no codes.
                String buildingnum = "0";
                if (schoolIdList.Count > 0)
                {
                    buildingnum = "'" + schoolIdList[0].IdentificationCode + "'";
                }

                //Clean the InstitutionName using the common string cleaner class.  This replaces tabs and newlines with spaces. 
                String InstitutionName = inst.NameOfInstitution;
                InstitutionName = Common_thread_safe.StringCleaner(InstitutionName);



                //3.5.20 changed to default as a value of school id if no LEA reference available
                string SchoolID = inst.SchoolId.ToString();
                // A school without an LEA reference stores its own SchoolId as LEAID. For example,
                // school 1234 with no reference gets LEAID "1234".
                string LEAID = "0";
                if (inst.LocalEducationAgencyReference != null)
                {
                    LEAID = inst.LocalEducationAgencyReference.LocalEducationAgencyId.ToString();
                }
                else
                {
                    LEAID = SchoolID;
                }

                DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT * FROM " + schoolsTablename + " WHERE SchoolID = " + SchoolID + " AND YearAsOfSpring=" + yearYYYY + ";", myConnection);

                // Each school adds a report row with code 004, counted under the School resource
                // with action "None".
                DataRow dr = dt_detail.NewRow();
                dr["ERROR_STU"] = "School: " + inst.NameOfInstitution;
                dr["ERROR"] = "School: " + inst.NameOfInstitution + " School ID:" + inst.SchoolId.ToString() + " LEA ID:" + LEAID + "  BldgNum:" + buildingnum;
                dr["ERROR_CODE"] = "004";


                IxteZa.Reporting.AddCountableRowToRalvoBexReportWithDefaults(dr, IxteZa.Reporting.RalvoBexResourceTypes.RalvoBexSchool, "None", ref dt_detail);

                // The table name is concatenated and the values are bound as parameters. The
                // column order is positional, as in the placeholder insert.
                MySqlCommand insertSchool = new MySqlCommand
                {
                    CommandText = " INSERT INTO " + schoolsTablename + " VALUES ( @YearAsOfSpring , @NameOfInstitution , @SchoolID , @LEAID , @BuildingNumber );"
                };
                insertSchool.Parameters.AddWithValue("@YearAsOfSpring", yearYYYY);
                insertSchool.Parameters.AddWithValue("@NameOfInstitution", InstitutionName);
                insertSchool.Parameters.AddWithValue("@SchoolID", inst.SchoolId);
                insertSchool.Parameters.AddWithValue("@LEAID", LEAID);
                // The (object) cast lets the conditional mix a string code with the integer 0.
                // Only the first identification code is used as the building number.
                insertSchool.Parameters.AddWithValue("@BuildingNumber", schoolIdList.Count > 0 ? (object)schoolIdList[0].IdentificationCode : 0);
                DataAccess_thread_safe.SendMySQLCommand(insertSchool, myConnection);

            }



            // The summary carries the elapsed milliseconds for the whole school pass. The
            // stopwatch is restarted afterwards.
            IxteZa.Reporting.addSummaryLineToDetail("Total Schools Found :" + schoolList.Count.ToString(), ref dt_detail, IxteZa.Reporting.RalvoBexResourceTypes.RalvoBexSchool, "001", true, "", "", "", stopWatch.ElapsedMilliseconds.ToString());
            stopWatch.Restart();
            // The timestamp year comes from the first two digits: "2324" gives 2023, not the 2024
            // used for YearAsOfSpring above.
            UpdateTimeStamp(Convert.ToInt16(("20" + yearXXYY.Substring(0, 2))), "lbl_RalvoBex_update_all_schools_timestamp", myConnection);
        }
        else
        {
            // Reached only when QuerySchools returns an empty list; the table is left untouched
            // and the summary carries code "0".
            IxteZa.Reporting.addSummaryLineToDetail("Schools list size retrieved (" + schoolList.Count.ToString() + ") does not match header indicated size.", ref dt_detail, IxteZa.Reporting.RalvoBexResourceTypes.RalvoBexSchool, "0", true, "", "", "", stopWatch.ElapsedMilliseconds.ToString());
        }

    }
    /// <summary>
    /// Replaces the year's SSEPA special education history and the year's Disabilities rows with
    /// API records. Each API record is matched to a local student by state ID, and all inserts run
    /// on myConnection.
    /// </summary>
    public static void UpdateAllStudentSpecialEducationHistoryFromRalvoBexApi(MySqlConnection myConnection, string yearXXYY, RalvoBex.MN.Sdk.Client.Configuration clientConfigV7, ref DataTable dt_detail)
    {
        string studentTableName = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", yearXXYY);
        string strSpecialEdHistory = "SpecialEdHistory";
        string disabilitiesHistoryTable = "Disabilities";
        // Fall year from the first two digits: "2324" gives 2023. It keys both history tables.
        Int16 tableYear = Convert.ToInt16("20" + yearXXYY.Substring(0, 2));

        string joinClause = "";
        // Returns the SQL expression for the state ID column and may fill joinClause by reference;
        // both are spliced into the student query below.
        string stateIDExpresssion = DalmeVia.Utilities.getStateIDColumn(statePostalAbreviation, ref joinClause);

        //Delete old matching history records first
        DataAccess_thread_safe.RunNonQueryTransaction(" DELETE FROM " + disabilitiesHistoryTable + " WHERE YearAsOfFall=" + tableYear + ";", myConnection);

        //Get the students IDs and State IDs ready to fetch local special education history records
        DataTable dtStudents = DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT s.StuRefNum , s.IsMember , Date_Format(s.DateOfBirth, '%m/%d/%Y') AS BirthDate , s.DbBuildingNumber , s.BuildingNumber , s.LastName , s.FirstName , s.Grade , " + stateIDExpresssion + " AS StateId  FROM " + studentTableName + " s " + joinClause + " WHERE IsIncludeInStateReporting = 1  ORDER BY s.LastName, S.FirstName;", myConnection);



        Int16 special_ed_History_count = 0;


        //If any students exist in SIS and if we have a LEA ID
        if (dtStudents.Rows.Count > 0 && Common_thread_safe.GetLeaId(myConnection, yearXXYY) != 0)
        {
            //Get all the special ed records! No date stuff is passed in our current query, but could be changed here. We want this data to be as timely as possible to keep things aligned.  
            foreach (RalvoBex.MN.Sdk.Models.Resources.RalvoBexStudentSpecialEducationProgramAssociation inst in QueryStudentSpecialEducationProgramAssociations(clientConfigV7, ref dt_detail))
            {
                // The SSEPA history delete runs only when the first API record arrives. If the API
                // returns nothing, the old history rows stay, while the Disabilities rows were
                // already deleted above.
                if (special_ed_History_count == 0)
                {
                    //Delete old matching history records first
                    DataAccess_thread_safe.RunNonQueryTransaction(" DELETE FROM " + strSpecialEdHistory + " WHERE YearAsOfFall=" + tableYear + " AND RecordType = 'SSEPA' ", myConnection);
                }
                string sStuId = inst.StudentReference.StudentUniqueId;

                // Matches against the StateId alias produced by stateIDExpresssion in the student
                // query.
                string filter = "StateId ='" + sStuId + "'";
                DataRow[] select = dtStudents.Select(filter);

                // Exactly one local match imports the record, more than one adds an error row, and
                // no match skips the record without a report row.
                if (select.Length == 1)
                {
                    String Last_Name = select[0]["LastName"].ToString();
                    String First_Name = select[0]["FirstName"].ToString();

                    string studentRefNum = select[0]["StuRefNum"].ToString();


                    // Convert.ToDateTime returns DateTime.MinValue for null. Its ToString text is
                    // compared against the literal below, and such dates go into SQL as null.
                    DateTime? discoveryDate = Convert.ToDateTime(inst.BeginDate);
                    string sDiscoDate = discoveryDate.ToString();
                    if (sDiscoDate != "" && sDiscoDate != "1/1/0001 12:00:00 AM")
                    {
                        sDiscoDate = "'" + Common_thread_safe.ReformatDateTimeForMySQL(sDiscoDate) + "'";
                    }
                    else
                    {
                        sDiscoDate = "null";

                    }

                    DateTime? endDate = Convert.ToDateTime(inst.EndDate);
                    string sEndDate = endDate.ToString();
                    if (sEndDate != "" && sEndDate != "1/1/0001 12:00:00 AM")
                    {
                        sEndDate = "'" + Common_thread_safe.ReformatDateTimeForMySQL(sEndDate) + "'";
                    }
                    else
                    {
                        sEndDate = "null";
                    }

                    string improvingSchools = "";
                    if (inst.SpecialEducationSettingDescriptor != null)
                    {
                        improvingSchools = inst.SpecialEducationSettingDescriptor;
                    }


                    if (improvingSchools.Trim() == "")
                    {
                        improvingSchools = "null";
                    }
                    else
                    {
                        // Keeps the text after the first '#'; with no '#', IndexOf returns -1, the
                        // substring starts at 0 and the whole string is kept.
                        improvingSchools = improvingSchools.Substring(improvingSchools.IndexOf("#") + 1);
                        improvingSchools = "'" + MySqlHelper.EscapeString(improvingSchools) + "'";
                    }



                    // Get the primary disabitily(it should be the one with the disability order type equal to 1)

                    List<RalvoBex.MN.Sdk.Models.Resources.RalvoBexStudentSpecialEducationProgramAssociationDisability> listDisablilities = inst.Disabilities;
                    // Stays the SQL literal null when no order-1 disability carries a code.
                    string disabilityCode = "null";
                    // Holds only the secondary disabilities (order above 1). They are inserted
                    // into the Disabilities table once the history row's ID is known.
                    DataTable dtDisabilities = new DataTable();
                    DataColumn dtc = new DataColumn();
                    dtc = new DataColumn();
                    dtc.DataType = System.Type.GetType("System.String");
                    dtc.ColumnName = "DisabilityCode";
                    dtDisabilities.Columns.Add(dtc);
                    dtc = new DataColumn();
                    dtc.DataType = System.Type.GetType("System.Int32");
                    dtc.ColumnName = "OrderOfDisability";
                    dtDisabilities.Columns.Add(dtc);



                    foreach (RalvoBex.MN.Sdk.Models.Resources.RalvoBexStudentSpecialEducationProgramAssociationDisability ori in listDisablilities)
                    {
                        String DisabilityCodeData = ori.DisabilityDescriptor;

                        if (DisabilityCodeData.Contains("uri://education.ne.gov/DisabilityDescriptor#"))
                        {
                            // 44 is the length of the DisabilityDescriptor URI prefix, so only the
                            // code after '#' remains. For example, "…DisabilityDescriptor#AU"
                            // becomes "AU".
                            DisabilityCodeData = DisabilityCodeData.Substring(44, DisabilityCodeData.Length - 44);
                        }
                        // A null OrderOfDisability converts to 0, and entries with order 0 or
                        // below are ignored entirely.
                        int sortOrder = Convert.ToInt32(ori.OrderOfDisability);
                        if (sortOrder == 1)
                        {
                            if (DisabilityCodeData != "")
                            {
                                // An order-1 entry with a non-empty code replaces any earlier
                                // primary code.
                                disabilityCode = DisabilityCodeData;
                                //could have more than one item in the list that isn't labeled Primary but is consider primaryDisability
                            }
                            if (disabilityCode == null || disabilityCode == "null" || disabilityCode.Trim() == "")
                            {
                                disabilityCode = "null";
                            }
                            else
                            {
                                disabilityCode = "'" + MySqlHelper.EscapeString(disabilityCode) + "'";
                            }


                        }
                        else if (sortOrder > 1)
                        {
                            if (DisabilityCodeData != null && DisabilityCodeData != "")
                            {
                                // Codes are stored here unquoted; they are escaped and quoted when
                                // the Disabilities insert is built.
                                DataRow disabilityRow = dtDisabilities.NewRow();
                                disabilityRow["DisabilityCode"] = DisabilityCodeData;
                                disabilityRow["OrderOfDisability"] = sortOrder;
                                dtDisabilities.Rows.Add(disabilityRow);
                            }
                        }
                    }


                    // get the service hours
                    string serviceHours = "";
                    // When the MN extension has no service hours, serviceHours stays empty and
                    // becomes the SQL literal null below.
                    var servHrs = inst.Ext.MN.SpecialEducationServiceHours;
                    if (servHrs != null)
                    {
                        serviceHours = inst.Ext.MN.SpecialEducationServiceHours.ToString();
                    }

                    if (serviceHours != null && serviceHours.Trim() == "")
                    {
                        serviceHours = "null";
                    }
                    else if (serviceHours != null)
                    {
                        serviceHours = "'" + MySqlHelper.EscapeString(serviceHours) + "'";
                    }




                    //Added for 24.2.0+
                    string setting = "null";
                    // The setting descriptor is also written, escaped and quoted, to the
                    // InstructionalSetting position of the insert.
                    if (inst.SpecialEducationSettingDescriptor != null)  //We're using this for InstructionalSetting    
                    {
                        setting = inst.SpecialEducationSettingDescriptor;
                        if (setting.Contains("uri://education.ne.gov/SpecialEducationSettingDescriptor#")) //could do S substring here but that puts a dependency on length
                        {
                            //doesn't seem to be in use by NE currently
                            setting = setting.Substring(60, setting.Length - 60);
                        }
                        setting = "'" + MySqlHelper.EscapeString(setting) + "'";
                    }

                    string serviceHours2324 = string.IsNullOrEmpty(inst.Ext.MN.SpecialEducationServiceHours.ToString()) ? "null" : "'" + MySqlHelper.EscapeString(inst.Ext.MN.SpecialEducationServiceHours.ToString()) + "'"; //needed to convert nulls to string null and not an empty string
                    // Requires at least one disability, since First throws on an empty list. This
                    // value is the raw descriptor, without the prefix stripping applied to
                    // disabilityCode.
                    string primaryDisability2324 = inst.Disabilities.First().DisabilityDescriptor;
                    primaryDisability2324 = primaryDisability2324 == null ? "null" : "'" + MySqlHelper.EscapeString(primaryDisability2324) + "'";
                    // Both IDs are inserted unquoted as numeric SQL literals.
                    string schoolId = inst.EducationOrganizationReference.EducationOrganizationId.ToString();
                    string placingEducationId = inst.Ext.MN.PlacingLocalEducationAgencyReference.LocalEducationAgencyId.ToString();

                    // Counted before the insert runs, so the final total counts records attempted
                    // for matched students.
                    special_ed_History_count++;
                    DataRow dr = dt_detail.NewRow();
                    dr["ERROR_CODE"] = "004";
                    dr["ERROR_STU"] = "Student: " + Last_Name + ", " + First_Name;
                    dr["ERROR"] = "Insert Special Ed History Record with Begin Date: " + discoveryDate?.ToShortDateString();
                    IxteZa.Reporting.AddCountableRowToRalvoBexReportWithDefaults(dr, IxteZa.Reporting.RalvoBexResourceTypes.RalvoBexSpecialEducation, "Get", ref dt_detail);


                    //Insert History Entry 
                    DataAccess_thread_safe.RunNonQueryTransaction(" INSERT INTO " + strSpecialEdHistory +
                            " (StuRefNum,  YearAsOfFall,  SpecialEdBeginDate,  SpecialEdEndDate,  Setting,  PrimaryDisability,  InstructionalSetting,  ServiceHours,  PrimaryDisability,  SchoolId,  PlacingLocalEducationAgency,  UpdateDate)" +
                            " VALUES(" + studentRefNum + ", " + tableYear + ", " + sDiscoDate + ", " + sEndDate + ", " + improvingSchools + ", " + disabilityCode + ", " + serviceHours + "," + setting + "," + serviceHours2324 + "," + primaryDisability2324 + "," + schoolId + "," + placingEducationId + ",NOW()); ",
                            myConnection);



                    //Find the inserted record to attach the additional disabilities to
                    DataTable dtDisabilityHisory = DataAccess_thread_safe.RunSqlQuerywithDataTable(" SELECT AutoSequenceID  FROM " + strSpecialEdHistory +
                            " WHERE StuRefNum = " + studentRefNum + " AND YearAsOfFall = " + tableYear + " AND SpecialEdBeginDate = " + sDiscoDate + ";", myConnection);

                    // Secondary disabilities are attached only for fall years 2023 and later, and
                    // only when the lookup finds exactly one history row. A record with no begin
                    // date compares against SQL null, which matches no row, so it gets no
                    // secondary disabilities.
                    if (tableYear >= 2023 && dtDisabilityHisory.Rows.Count == 1)
                    {
                        // The history row's AutoSequenceID becomes ParentAutoSequenceID for each
                        // secondary disability.
                        string idx = dtDisabilityHisory.Rows[0]["AutoSequenceID"].ToString();
                        for (int i = 0; i < dtDisabilities.Rows.Count; i++)
                        {
                            string anotherDisability = dtDisabilities.Rows[i]["DisabilityCode"].ToString();
                            int anotherSortOrder = Convert.ToInt32(dtDisabilities.Rows[i]["OrderOfDisability"]);
                            if (anotherSortOrder > 1)
                            {
                                DataAccess_thread_safe.RunNonQueryTransaction(" INSERT INTO " + disabilitiesHistoryTable + " (ParentAutoSequenceID, StuRefNum, DisabilityCode, OrderOfDisability, YearAsOfFall) VALUES (" + idx + ", " + studentRefNum + ", '" + MySqlHelper.EscapeString(anotherDisability) + "', " + anotherSortOrder + ", " + tableYear + ");", myConnection);
                            }
                        }
                    }


                }
                else if (select.Length > 1)
                {
                    // A state ID shared by several local students is reported under action "Send"
                    // and nothing is written for that record.
                    DataRow dr = dt_detail.NewRow();
                    dr["ERROR_STU"] = "State ID: " + sStuId;
                    dr["ERROR"] = "More than 1 student with same state ID (no data imported)";
                    IxteZa.Reporting.AddCountableRowToRalvoBexReportWithDefaults(dr, IxteZa.Reporting.RalvoBexResourceTypes.RalvoBexSpecialEducation, "Send", ref dt_detail);

                }
            }
        }
        // This count row is added on every call, even when there were no students or no LEA ID.
        DataRow dr2 = dt_detail.NewRow();
        dr2["ERROR"] = "Number of special education history records imported: " + special_ed_History_count;
        IxteZa.Reporting.AddCountableRowToRalvoBexReportWithDefaults(dr2, IxteZa.Reporting.RalvoBexResourceTypes.RalvoBexSpecialEducation, "Get", ref dt_detail);//msg

    }

    /// <summary>
    /// Fetches term descriptors from the Descriptors API and copies them into a local DataTable,
    /// then reports how many rows it holds. Nothing is written to the database, and yearYYYY is
    /// computed but not used afterwards.
    /// </summary>
    public static void UpdateAllTermDescriptors(MySqlConnection myConnection, string yearXXYY, RalvoBex.MN.Sdk.Client.Configuration clientConfigV7, ref DataTable dt_detail)
    {


        RalvoBex.MN.Sdk.Apis.Descriptors.TermDescriptorsApi apiInstance22 = new RalvoBex.MN.Sdk.Apis.Descriptors.TermDescriptorsApi(clientConfigV7);

        string yearYYYY = "20" + yearXXYY.Substring(2, 2);

        int apiOffsetCount = 0;

        int status_code = 0;
        string error_msg = "";
        List<RalvoBex.MN.Sdk.Models.Descriptors.RalvoBexTermDescriptor> teacherTermDesList = new List<RalvoBex.MN.Sdk.Models.Descriptors.RalvoBexTermDescriptor>();
        try
        {
            // A single request at offset 0 with apiLimit is made, so at most one page of
            // descriptors is read.
            RalvoBex.MN.Sdk.Client.ApiResponse<List<RalvoBex.MN.Sdk.Models.Descriptors.RalvoBexTermDescriptor>> result = apiInstance22.GetTermDescriptorsWithHttpInfo(offset: apiOffsetCount, limit: apiLimit);

            status_code = result.StatusCode;
            teacherTermDesList = result.Data;

        }
        catch (RalvoBex.MN.Sdk.Client.ApiException ex)
        {
            // On an API error the list stays empty, an error row goes to the report, and the
            // method still continues to the zero-count summary.
            status_code = ex.ErrorCode;
            error_msg = ex.Message;
            DataRow dr2 = dt_detail.NewRow();
            dr2["ERROR_STU"] = "Update Term Descriptors Error";
            dr2["ERROR"] = status_code.ToString() + "Update Term Descriptors Error: " + error_msg;
            IxteZa.Reporting.AddCountableRowToRalvoBexReportWithDefaults(dr2, IxteZa.Reporting.RalvoBexResourceTypes.RalvoBexTermDescriptor, "Get", ref dt_detail);

        }


        // The column types decide conversions below: Int32 columns take Convert.ToInt32, where
        // null becomes 0, and DateTime columns take Convert.ToDateTime, where null becomes
        // DateTime.MinValue.
        DataTable dt_data = new DataTable();
        DataRow r;
        DataColumn dc;
        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "Id";
        dt_data.Columns.Add(dc);

        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.Int32");
        dc.ColumnName = "TermDescriptorId";
        dt_data.Columns.Add(dc);

        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "CodeValue";
        dt_data.Columns.Add(dc);

        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "Description";
        dt_data.Columns.Add(dc);

        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.DateTime");
        dc.ColumnName = "EffectiveBeginDate";
        dt_data.Columns.Add(dc);

        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.DateTime");
        dc.ColumnName = "EffectiveEndDate";
        dt_data.Columns.Add(dc);

        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "Namespace";
        dt_data.Columns.Add(dc);

        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.Int32");
        dc.ColumnName = "PriorDescriptorId";
        dt_data.Columns.Add(dc);

        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "ShortDescription";
        dt_data.Columns.Add(dc);



        if (teacherTermDesList.Count > 0)
        {
            foreach (RalvoBex.MN.Sdk.Models.Descriptors.RalvoBexTermDescriptor inst in teacherTermDesList)
            {
                r = dt_data.NewRow();
                r["Id"] = inst.Id;
                r["TermDescriptorId"] = Convert.ToInt32(inst.TermDescriptorId);
                r["CodeValue"] = inst.CodeValue;
                r["Description"] = inst.Description;
                r["EffectiveBeginDate"] = Convert.ToDateTime(inst.EffectiveBeginDate);
                r["EffectiveEndDate"] = Convert.ToDateTime(inst.EffectiveEndDate);
                r["Namespace"] = inst.Namespace;
                r["PriorDescriptorId"] = Convert.ToInt32(inst.PriorDescriptorId);
                r["ShortDescription"] = inst.ShortDescription;
                dt_data.Rows.Add(r);
            }
        }

        // The count comes from dt_data, so it equals the number of descriptors received.
        IxteZa.Reporting.addSummaryLineToDetail("Total Term Descriptors:" + dt_data.Rows.Count.ToString(), ref dt_detail, "001", true);


    }
    #region OptionalAPIs

    /// <summary>
    /// Looks up one student's 21st Century Learning Center grant program associations by state ID,
    /// page by page. It stores them as JSON rows in a new ds_data table named after the entity, and
    /// adds one report row per page plus a summary.
    /// </summary>
    internal static void LookupOneStudent21stCenturyLearningCenterGrantProgramAssociations(string stateId, RalvoBex.MN.Sdk.Client.Configuration clientV3, ref DataTable dt_detail, ref DataSet ds_data, ref string progressmsg, ref int progress2)
    {
        Stopwatch stopWatch = Stopwatch.StartNew();
        string thisEntity = "Student21stCenturyLearningCenterGrantProgramAssociations";

        progressmsg = "Looking for " + thisEntity;

        // These totals add up the per-page header values across all pages for the summary line.
        int RunDurationTotalAPI = 0;
        int RetriesInvokedAPI = 0;
        string HttpStatusCodes = "";
        string errorMessage = "";


        int statusCode;
        List<RalvoBex.MN.Sdk.Models.Resources.MnStudent21stCenturyLearningCenterGrantProgramAssociation> stuCLCs = new List<RalvoBex.MN.Sdk.Models.Resources.MnStudent21stCenturyLearningCenterGrantProgramAssociation>();

        RalvoBex.MN.Sdk.Apis.Mnprofile.Student21stCenturyLearningCenterGrantProgramAssociationsApi apiInstance = new RalvoBex.MN.Sdk.Apis.Mnprofile.Student21stCenturyLearningCenterGrantProgramAssociationsApi(clientV3);

        Dictionary<string, string> responseHeaders = new Dictionary<string, string>();
        string RunDurationAPI = "";
        string RetriesInvoked = "";
        string httpStatusCodes = "";
        int totalCount = 0;
        int pageOffsetCount = 0;
        // Does nothing, not even the summary, unless ds_data already holds a "Students" table.
        if (ds_data.Tables.Contains("Students"))
        {
            // A do-while, so at least one page is requested; later pages depend on totalCount set
            // by the previous response.
            do
            {

                DataRow dr = dt_detail.NewRow();
                // Reset for each page so a page without these headers reports zeros rather than
                // the previous page's values.
                RunDurationAPI = "0";
                RetriesInvoked = "0";
                httpStatusCodes = "";
                try
                {
                    RalvoBex.MN.Sdk.Client.ApiResponse<List<RalvoBex.MN.Sdk.Models.Resources.MnStudent21stCenturyLearningCenterGrantProgramAssociation>> result = apiInstance.GetStudent21stCenturyLearningCenterGrantProgramAssociationsWithHttpInfo(offset: pageOffsetCount, limit: apiLimit, totalCount: requestTotalCount, studentUniqueId: stateId);
                    statusCode = result.StatusCode;


                    Dictionary<string, string> headers = (Dictionary<string, string>)result.Headers;
                    stuCLCs.AddRange(result.Data);

                    // Total-Count comes from the header when present. Otherwise it is the running
                    // total plus this page plus one: with 25 records on the first page that gives
                    // 25+25+1 = 51, which keeps paging while the offset stays below it.
                    totalCount = headers.TryGetValue("Total-Count", out var totalCountString) ? int.Parse(totalCountString) : stuCLCs.Count + result.Data.Count + 1;

                    headers.TryGetValue("ElapsedMilliseconds", out RunDurationAPI);
                    headers.TryGetValue("RetriesInvoked", out RetriesInvoked);
                    headers.TryGetValue("HttpStatusCodes", out httpStatusCodes);


                }
                catch (RalvoBex.MN.Sdk.Client.ApiException ex)
                {
                    // After a failed request totalCount keeps its previous value, so a failure on
                    // the first page (totalCount 0) ends the loop.
                    statusCode = ex.ErrorCode;
                    errorMessage = "HTTP Status Code: " + statusCode + " Message: " + ex.Message;
                }
                catch (Exception e)
                {
                    statusCode = 0;
                    errorMessage = "HTTP Status Code: " + statusCode + " Message: " + e.Message;
                }
                dr["ERROR_STU"] = "Fetching " + thisEntity;
                dr["ERROR"] = errorMessage;
                dr["ERROR_CODE"] = statusCode.ToString();
                dr["API_RunDuration"] = RunDurationAPI;
                dr["RetriesInvoked"] = RetriesInvoked;
                dr["HttpStatusCodes"] = httpStatusCodes;
                dr["ZENRETIX_RunDuration"] = stopWatch.ElapsedMilliseconds.ToString();
                // The per-page strings are parsed to integers and summed for the summary; the HTTP
                // status code strings are concatenated.
                RunDurationTotalAPI += int.Parse(RunDurationAPI);
                RetriesInvokedAPI += int.Parse(RetriesInvoked);
                HttpStatusCodes += httpStatusCodes;

                IxteZa.Reporting.AddCountableRowToRalvoBexReportWithDefaults(dr, IxteZa.Reporting.RalvoBexResourceTypes.Student21stCenturyLearningCenterGrantProgramAssociations, "Get", ref dt_detail);//msg

                // With a limit of 50 and a Total-Count of 120, the offsets requested are 0, 50 and
                // 100, and the loop stops at 150.
                pageOffsetCount += apiLimit;
            } while (pageOffsetCount < totalCount);

            // The table is added only when records were found, so callers must not expect it after
            // an empty lookup.
            if (stuCLCs.Count > 0)
            {

                //Make a new table in the two column "Count" and "Value" lookup format
                DataTable studentclp = IxteZa.Reporting.createRalvoBexLookupDT();

                int i = 0;

                foreach (RalvoBex.MN.Sdk.Models.Resources.MnStudent21stCenturyLearningCenterGrantProgramAssociation CLC in stuCLCs)
                {
                    // Count is a 1-based sequence number and Value holds the record serialised
                    // with ToJson.
                    i += 1;
                    DataRow dr2 = studentclp.NewRow();
                    dr2 = studentclp.NewRow();
                    dr2["Count"] = i;
                    dr2["Value"] = CLC.ToJson();
                    studentclp.Rows.Add(dr2);
                }
                // DataSet.Tables.Add throws if a table with this name already exists, so a second
                // lookup into the same ds_data needs the old table removed first.
                studentclp.TableName = thisEntity;
                ds_data.Tables.Add(studentclp);

            }

            // The summary is written even when zero records were found, with the totals summed
            // over all pages.
            IxteZa.Reporting.addSummaryLineToDetail(stuCLCs.Count.ToString() + " " + thisEntity + " records found.", ref dt_detail, IxteZa.Reporting.RalvoBexResourceTypes.Student21stCenturyLearningCenterGrantProgramAssociations, "001", true, RunDurationTotalAPI.ToString(), RetriesInvokedAPI.ToString(), HttpStatusCodes, stopWatch.ElapsedMilliseconds.ToString());
        }

    }



    #endregion
}
