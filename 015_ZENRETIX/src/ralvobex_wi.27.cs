/*
 * Sends one student's career and technical education program history for one school year to a
 * remote API, one student CTE program association per history row. A single query gathers the
 * history rows with the student record, the contact record, and program and program-type lookups
 * bounded by the fall year. Each row has its begin date and then its end date checked against the
 * year's day calendar. A row that passes is built into an association: the program code decides
 * the program type descriptor, which table the program name comes from, and which optional
 * extension is attached. Each post, each caught API error and each date or name rejection adds a
 * row to dt_detail, and every descriptor lookup shares the dt_AllDescriptors table passed by
 * reference.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;

using MySql.Data.MySqlClient;

using ZENRETIXShared;
using BririVio;

using GalmeNia;
using SolviVex;
using IxteZa;
using PelvoDex;

using ZENRETIXLibrary;

using DormeRel.Sdk.v6.Api.Resources;
using DormeRel.Sdk.v6.Models.Resources;

using PrireTia;

public partial class ralvobex_wi : ralvobex_zenretix
{

    /// <summary>
    /// yearXXYY must hold at least four digit characters, such as "2425", and its first pair
    /// becomes the fall year. stateId is the student identifier on every association posted here.
    /// myConnection is shared by the query and by every lookup helper called in the loop. Nothing
    /// is returned: each outcome is appended to dt_detail through the reporting helper.
    /// </summary>
    public static void SendOneStudentCTEProgramAssociations_v6(MySqlConnection myConnection,
        string stateId,
        string stuRefNum,
        string DbBuildingNumber,
        ref System.Data.DataTable dt_AllDescriptors,
        string yearXXYY,
        DormeRel.Sdk.Client.Configuration clientConfigV7,
        ref DataTable dt_detail)
    {

        // Only the students table name is year-specific; the contact and program history tables
        // use fixed names.
        string yearXXYYStudentsTablename = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", yearXXYY);
        string yearXXYYStuContactRefOtherTablename = "StuContactRefOther";
        // Convert.ToInt16 throws FormatException when DbBuildingNumber is not numeric, so a bad
        // building number ends the method before the calendar or the query is loaded.
        string yearXXYYSysInfoSchoolDataTablename = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("SysInfo_SchoolData", yearXXYY, System.Convert.ToInt16(DbBuildingNumber));

        string yearXXYYProgramHistoryTablename = "ProgramHistory";

        // The program and program-type lookups use fixed table names and are narrowed to the year
        // by the StartYearAsOfFall and EndYearAsOfFall conditions in the joins, not by table name.
        string yearYYYYProgramsTablename = "static_programs_ralvobex";
        string yearYYYYProgramTypesTablename = "static_programs_cte_careerEducationProgram_ralvobex_wi";


        //Same for all queries in this function
        short syear = (short)System.Convert.ToInt16("20" + yearXXYY.Substring(0, 2));

        // All four bounds equal syear, so for "2425" each is 2024. A join keeps a lookup row whose
        // start year is null or at most 2024 and whose end year is null or at least 2024. A row
        // spanning 2020 to 2026 matches, and one starting in 2025 does not.
        short startYearAsOfFall = (short)System.Convert.ToInt16("20" + yearXXYY.Substring(0, 2));
        short endYearAsOfFall = (short)System.Convert.ToInt16("20" + yearXXYY.Substring(0, 2));
        short startYearAsOfFall_second = (short)System.Convert.ToInt16("20" + yearXXYY.Substring(0, 2));
        short endYearAsOfFall_second = (short)System.Convert.ToInt16("20" + yearXXYY.Substring(0, 2));

        // The year's day calendar is loaded once and passed to both date validators for every row.
        DataTable dt_Days = Common_thread_safe.LoadDays(yearXXYY, myConnection);
        // BeginDate and EndDate use '%c/%e/%Y', which drops leading zeros, so 2024-09-03 becomes
        // "9/3/2024"; that text is validated and then parsed below. Both lookups are LEFT JOINs,
        // so a history row with no matching program or type still comes back, with ProgramName or
        // CCEP_Program_Name null. The students and contact joins are inner, so a student missing
        // either record yields no rows. CareerPathwayStatus is mapped here: '1' becomes 'P', '2'
        // becomes 'C', and anything else becomes an empty string.
        string sqlQuery = "Select s.StuRefNum "
                        + ", s.IsMember "
                        + ", Date_Format(s.DateOfBirth, '%m/%d/%Y') AS BirthDate "
                        + ", s.BuildingNumber "
                        + ", s.DbBuildingNumber "
                        + ", s.Grade "
                        + ", s.LastName "
                        + ", s.FirstName "
                        + ", IFNULL(s.MiddleName, '') AS MiddleName "
                        + ", IFNULL(s.SuffixName, '') AS SuffixName "
                        + ", s.StudentID AS LocalId "
                        + ", h.AutoSequenceID "
                        + ", h.ProgramCode "
                        + ", p.ProgramDescription AS ProgramName "
                        + ", p.ProgramType "
                        + ", pt.ProgramName AS CCEP_Program_Name "
                        + ", h.CareerPathway "
                        + ", h.IacCode "
                        + ", h.ProgramArea1 "
                        + ", h.ProgramArea2 "
                        + ", h.ProgramArea3 "
                        + ", h.ProgramArea4 "
                        + ", h.CertificatedProgramStatus "
                        + ", (CASE WHEN h.CareerPathwayStatus = '1' THEN 'P' WHEN h.CareerPathwayStatus = '2' THEN 'C' ELSE '' END) AS CareerPathwayStatus "
                        + ", Date_Format(h.BeginDate, '%c/%e/%Y') AS BeginDate "
                        + ", Date_Format(h.EndDate, '%c/%e/%Y') AS EndDate "
                        + ", scro.StateId "

                        + "FROM " + yearXXYYProgramHistoryTablename + " h "

                        //Needed to get the buildingnumber, lastname, firstname, etc.
                        + " JOIN " + yearXXYYStudentsTablename + " s "
                        + " ON h.StuRefNum = s.StuRefNum "

                        + " LEFT JOIN " + yearYYYYProgramsTablename + " p "
                        + "ON p.ProgramCode=h.ProgramCode "
                        + "     AND (p.StartYearAsOfFall IS NULL OR p.StartYearAsOfFall <= " + startYearAsOfFall + ") "
                        + "     AND (p.EndYearAsOfFall IS NULL OR p.EndYearAsOfFall >= " + endYearAsOfFall + ") "

                        + " LEFT JOIN " + yearYYYYProgramTypesTablename + " pt "
                        + "ON (pt.ProgramID = h.ProgramType "
                        + "     AND (pt.StartYearAsOfFall IS NULL OR pt.StartYearAsOfFall <= " + startYearAsOfFall_second + ") "
                        + "     AND (pt.EndYearAsOfFall IS NULL OR pt.EndYearAsOfFall >= " + endYearAsOfFall_second + ") "
                        + ") "

                        + "JOIN " + yearXXYYStuContactRefOtherTablename + " scro "
                        + "ON s.StuRefNum = scro.StuRefNum "

                        + " WHERE h.StuRefNum='" + MySqlHelper.EscapeString(stuRefNum) + "'"  // Just student we are working with
                        + " AND s.Grade!=98 "                // Just real kids
                        + " AND h.ProgramCode IN('CTE', 'CCEP', 'NCCEP', 'SERCPP', 'IRC', 'WBL', 'Dual') "
                        + " AND h.YearAsOfFall=" + startYearAsOfFall + " "
                        + " AND scro.StateId <> '' "
                        + ";";
        // stuRefNum is escaped with MySqlHelper.EscapeString before it is embedded, and the year
        // values are numbers built from yearXXYY. Rows come back only for this student, a grade
        // other than 98, one of the seven listed codes, this fall year and a non-empty StateId. If
        // several program or type rows match one history row inside the year bounds, that history
        // row appears once per match, and each copy goes through the loop.
        DataTable dt_AllStates = DataAccess_thread_safe.RunSqlQuerywithDataTable(sqlQuery, myConnection);

        // The second pair of digits becomes a full year: for "2425" this is 2025.
        short yearSplit = System.Convert.ToInt16("20" + yearXXYY.Substring(2, 2));

        // One API client, built from clientConfigV7, is shared by every post in the loop.
        StudentCTEProgramAssociationsApi stuCTEMapper = new StudentCTEProgramAssociationsApi(clientConfigV7);

        string igular_edorg_id = Common_thread_safe.GetLeaId(myConnection, yearXXYY);

        // Rows are handled in query order. A caught API error or a date rejection is reported and
        // the loop moves on to the next row. Any exception other than ApiException leaves the
        // method.
        for (int i = 0; i < dt_AllStates.Rows.Count; i++)
        {
            // The names are used only in the ERROR_STU report text; a null column reads as an
            // empty string through ToString on DBNull.
            string stu_last = dt_AllStates.Rows[i]["LastName"].ToString();
            string stu_first = dt_AllStates.Rows[i]["FirstName"].ToString();

            // The same begin text is validated here and later parsed as the association's begin
            // date.
            string TempDate = dt_AllStates.Rows[i]["BeginDate"].ToString();

            // The begin date is checked first. If it fails, the end date is never examined and the
            // row gets the begin-date report at the bottom of the loop.
            if (true == ProgramHistory.IsValidProgramAssociationBeginDate(TempDate, dt_Days, yearXXYY, myConnection))
            {
                string TempDate_End = dt_AllStates.Rows[i]["EndDate"].ToString();
                // A blank end date can pass, as the rejection message below states. Each branch
                // then leaves EndDate unset, because it only assigns it for non-empty text.
                if (true == ProgramHistory.IsValidProgramAssociationEndDate(TempDate_End, dt_Days, yearXXYY, myConnection))
                {

                    // The school reference is looked up per row from the student's BuildingNumber
                    // column, not from the DbBuildingNumber argument.
                    RalvoBexEducationOrganizationReference ralvobexEdOrgRef = new RalvoBexEducationOrganizationReference(Common_thread_safe.GetSchoolId(dt_AllStates.Rows[i]["BuildingNumber"].ToString(), myConnection, yearXXYY));
                    // The student reference always uses the stateId argument. The query's
                    // scro.StateId column serves only to drop students whose value is empty.
                    RalvoBexStudentReference ralvobexStuRef = new RalvoBexStudentReference(stateId);

                    string ProgramCode = dt_AllStates.Rows[i]["ProgramCode"].ToString();

                    // A code that matches none of the branches below produces neither a post nor a
                    // report row.
                    if (ProgramCode != "N")
                    {
                        // temp_cte_name carries the program name into the report text for
                        // whichever branch runs.
                        string temp_cte_name = "";
                        if (ProgramCode == "CTE")
                        {
                            // CTE names come from the programs table description, so they are
                            // empty when the year-bounded program join found no row.
                            temp_cte_name = dt_AllStates.Rows[i]["ProgramName"].ToString();

                            // The descriptor text depends on the fall year. For "2526", syear is
                            // 2025, which is below 2026, so "CTE" is looked up. For "2627", syear
                            // is 2026 and "Career and Technical Education" is used.
                            RalvoBexProgramReference ralvobexPrgRef = new RalvoBexProgramReference(48856,
                                                                           temp_cte_name,
                                                                           ralvobex_zenretix.GetDescriptorURLandValue("ProgramTypeDescriptor", (syear >= 2026 ? "Career and Technical Education" : "CTE"), DateTime.Now, ref dt_AllDescriptors, ref dt_detail),
                                                                           null);

                            Guid uniqueId = new Guid();

                            // The begin text is parsed with DateTime.Parse, which reads the
                            // month/day/year string using the current culture's date rules.
                            RalvoBexStudentCTEProgramAssociation ralvobexSCPA = new RalvoBexStudentCTEProgramAssociation(uniqueId.ToString(),
                                                                               System.DateTime.Parse(TempDate),
                                                                               ralvobexEdOrgRef,
                                                                               ralvobexPrgRef,
                                                                               ralvobexStuRef);

                            // The career pathway becomes a descriptor through a lookup, while the
                            // industry code is sent unchanged; both go into the single CTE program
                            // entry below.
                            string careerPathway = dt_AllStates.Rows[i]["CareerPathway"].ToString();
                            string iacCode = dt_AllStates.Rows[i]["IacCode"].ToString();

                            // A program area holds "0" when it is unused; each other value becomes
                            // one area entry.
                            string pa1 = dt_AllStates.Rows[i]["ProgramArea1"].ToString();
                            string pa2 = dt_AllStates.Rows[i]["ProgramArea2"].ToString();
                            string pa3 = dt_AllStates.Rows[i]["ProgramArea3"].ToString();
                            string pa4 = dt_AllStates.Rows[i]["ProgramArea4"].ToString();



                            //CTEProgram
                            List<RalvoBexStudentCTEProgramAssociationCTEProgram> cteProgram = new List<RalvoBexStudentCTEProgramAssociationCTEProgram>();
                            RalvoBexStudentCTEProgramAssociationCTEProgram ct_program = new RalvoBexStudentCTEProgramAssociationCTEProgram(
                                GetDescriptorURLandValue("CareerPathwayDescriptor", careerPathway, DateTime.Now, ref dt_AllDescriptors, ref dt_detail),
                                iacCode
                                );

                           // The CtePrograms list always holds exactly one entry in this branch.
                           cteProgram.Add(ct_program);
                            ralvobexSCPA.CtePrograms = cteProgram;

                            //Concentration
                            List<WiStudentCTEProgramAssociationCTEConcentrationCteProgramArea> pas = new List<WiStudentCTEProgramAssociationCTEConcentrationCteProgramArea>();
                            // Up to four areas are appended in order 1 to 4. For areas "12", "0",
                            // "7", "0" the list gets two entries and tempCount ends at 2.
                            WiStudentCTEProgramAssociationCTEConcentrationCteProgramArea pactea;
                            int tempCount = 0;
                                // Each non-zero area value is appended to a fixed descriptor
                                // namespace prefix to form the descriptor sent; no lookup table is
                                // consulted.
                                if (pa1 != "0")
                                {
                                pactea = new WiStudentCTEProgramAssociationCTEConcentrationCteProgramArea("uri://dpi.wi.gov/CteProgramAreaDescriptor#" + pa1);
                                pas.Add(pactea);
                                tempCount++;
                                }

                                if (pa2 != "0")
                                {
                                pactea = new WiStudentCTEProgramAssociationCTEConcentrationCteProgramArea("uri://dpi.wi.gov/CteProgramAreaDescriptor#" + pa2);
                                pas.Add(pactea);
                                tempCount++;
                                }

                                if (pa3 != "0")
                                {
                                pactea = new WiStudentCTEProgramAssociationCTEConcentrationCteProgramArea("uri://dpi.wi.gov/CteProgramAreaDescriptor#" + pa3);
                                pas.Add(pactea);
                                tempCount++;
                                }

                                if (pa4 != "0")
                                {
                                pactea = new WiStudentCTEProgramAssociationCTEConcentrationCteProgramArea("uri://dpi.wi.gov/CteProgramAreaDescriptor#" + pa4);
                                pas.Add(pactea);
                                tempCount++;
                                }


                            // EndDate stays unset when the end text is empty, so an open program
                            // is posted without one.
                            if (TempDate_End != "")
                            {
                                ralvobexSCPA.EndDate = System.DateTime.Parse(TempDate_End);
                            }

                            // The extension is attached only when at least one area was added.
                            // With all four areas "0" the association has no Ext.
                            if (tempCount > 0)
                            {
                                // Here the areas fill the second constructor argument and the
                                // first is null. The CCEP, IRC and SERCPP branches fill the first
                                // argument instead and leave the areas null.
                                WiStudentCTEProgramAssociationExtension mapperExtension = new WiStudentCTEProgramAssociationExtension(null, pas);

                                // The wrapper is built with null, then given the extension through
                                // its Wi property, and only then set as Ext.
                                StudentCTEProgramAssociationExtensions mappingExts2 = new StudentCTEProgramAssociationExtensions(null);
                                mappingExts2.Wi = mapperExtension;
                                ralvobexSCPA.Ext = mappingExts2;

                            }

                            // iReturnCode keeps 0 and strResponse stays empty only until the post
                            // returns or throws. A returned call replaces 0 with its status code.
                            int iReturnCode = 0;
                            string strResponse = "";
                            try
                            {
                                iReturnCode = stuCTEMapper.PostStudentCTEProgramAssociationWithHttpInfo(ralvobexSCPA).StatusCode;
                            }
                            catch (DormeRel.Sdk.Client.ApiException e)
                            {
                                // An ApiException is turned into a code and message for the report
                                // instead of stopping the loop.
                                iReturnCode = e.ErrorCode;
                                strResponse = e.Message;
                            }

                            // A report row is added whatever the outcome. ERROR starts with the
                            // code, then a fixed tag, the program name and any error message, so a
                            // call that returns normally ends with a trailing space.
                            DataRow myDataRow = dt_detail.NewRow();
                            myDataRow["ERROR_STU"] = "Student: " + stu_last + ", " + stu_first;
                            myDataRow["ERROR"] = iReturnCode.ToString() + " SendOneStuCteProgAssoc " + temp_cte_name + " " + strResponse;
                            myDataRow["ERROR_CODE"] = iReturnCode.ToString();
                            // JSON_SENT serializes the association after every optional field was
                            // set, so it shows what the post carried.
                            myDataRow["JSON_SENT"] = ralvobexSCPA.ToJson();

                            // The row is counted under the StudentCTEProgramAssociations type with
                            // the action "Post"; dt_detail is passed by reference to the helper.
                            Reporting.AddCountableRowToRalvoBexReportWithDefaults(myDataRow, Reporting.RalvoBexResourceTypes.StudentCTEProgramAssociations, "Post", ref dt_detail);
                        }
                        else if (ProgramCode == "CCEP")
                        {
                            // The CCEP, NCCEP, IRC, WBL and Dual branches take their name from the
                            // program-type table joined on h.ProgramType. CTE and SERCPP take it
                            // from the programs table.
                            temp_cte_name = dt_AllStates.Rows[i]["CCEP_Program_Name"].ToString();

                            // CCEP always uses the "Certified" program type text, whatever the
                            // year.
                            RalvoBexProgramReference ralvobexPrgRef = new RalvoBexProgramReference(48856,
                                                                           temp_cte_name,
                                                                           ralvobex_zenretix.GetDescriptorURLandValue("ProgramTypeDescriptor", "Certified", DateTime.Now, ref dt_AllDescriptors, ref dt_detail),
                                                                           null);

                            Guid uniqueId = new Guid();

                            RalvoBexStudentCTEProgramAssociation ralvobexSCPA = new RalvoBexStudentCTEProgramAssociation(uniqueId.ToString(),
                                                                               System.DateTime.Parse(TempDate),
                                                                               ralvobexEdOrgRef,
                                                                               ralvobexPrgRef,
                                                                               ralvobexStuRef);

                            // The end-date rule is the same as in the CTE branch: it is set only
                            // for non-empty text.
                            if (TempDate_End != "")
                            {
                                ralvobexSCPA.EndDate = System.DateTime.Parse(TempDate_End);
                            }


                            // A status of "0" means none. Any other value is uppercased before the
                            // lookup, so "p" and "P" resolve to the same descriptor.
                            string certStatus = dt_AllStates.Rows[i]["CertificatedProgramStatus"].ToString();
                            if (certStatus != "0")
                            {
                                // The status descriptor fills the extension's first argument and
                                // the area list is null, so CCEP associations carry no program
                                // areas.
                                WiStudentCTEProgramAssociationExtension mapperExtension = new WiStudentCTEProgramAssociationExtension(GetDescriptorURLandValue("CertificatedProgramStatusDescriptor", certStatus.ToUpper(), DateTime.Now, ref dt_AllDescriptors, ref dt_detail), null);

                                StudentCTEProgramAssociationExtensions mappingExts2 = new StudentCTEProgramAssociationExtensions(null);

                                mappingExts2.Wi = mapperExtension;
                                ralvobexSCPA.Ext = mappingExts2;
                            }


                            // The post, error capture and report row follow the same steps as the
                            // CTE branch.
                            int iReturnCode = 0;
                            string strResponse = "";
                            try
                            {
                                iReturnCode = stuCTEMapper.PostStudentCTEProgramAssociationWithHttpInfo(ralvobexSCPA).StatusCode;
                            }
                            catch (DormeRel.Sdk.Client.ApiException e)
                            {
                                iReturnCode = e.ErrorCode;
                                strResponse = e.Message;
                            }

                            DataRow myDataRow = dt_detail.NewRow();
                            myDataRow["ERROR_STU"] = "Student: " + stu_last + ", " + stu_first;
                            myDataRow["ERROR"] = iReturnCode.ToString() + " SendOneStuCteProgAssoc " + temp_cte_name + " " + strResponse;
                            myDataRow["ERROR_CODE"] = iReturnCode.ToString();
                            myDataRow["JSON_SENT"] = ralvobexSCPA.ToJson();

                            Reporting.AddCountableRowToRalvoBexReportWithDefaults(myDataRow, Reporting.RalvoBexResourceTypes.StudentCTEProgramAssociations, "Post", ref dt_detail);
                        }
                        else if (ProgramCode == "NCCEP")
                        {
                            // The NCCEP name comes from the program-type table, as for CCEP.
                            temp_cte_name = dt_AllStates.Rows[i]["CCEP_Program_Name"].ToString();

                            // Only the exact text "Not Specified" is turned away. Any other name
                            // is posted under the "Non Certified" program type.
                            if (temp_cte_name != "Not Specified")
                            {

                                RalvoBexProgramReference ralvobexPrgRef = new RalvoBexProgramReference(48856,
                                                                               temp_cte_name,
                                                                               ralvobex_zenretix.GetDescriptorURLandValue("ProgramTypeDescriptor", "Non Certified", DateTime.Now, ref dt_AllDescriptors, ref dt_detail),
                                                                               null);

                                Guid uniqueId = new Guid();
                                // NCCEP associations never get an extension: only the dates,
                                // references and program type are sent.
                                RalvoBexStudentCTEProgramAssociation ralvobexSCPA = new RalvoBexStudentCTEProgramAssociation(uniqueId.ToString(),
                                                                                   System.DateTime.Parse(TempDate),
                                                                                   ralvobexEdOrgRef,
                                                                                   ralvobexPrgRef,
                                                                                   ralvobexStuRef);
                                if (TempDate_End != "")
                                {
                                    ralvobexSCPA.EndDate = System.DateTime.Parse(TempDate_End);
                                }


                                int iReturnCode = 0;
                                string strResponse = "";
                                try
                                {
                                    iReturnCode = stuCTEMapper.PostStudentCTEProgramAssociationWithHttpInfo(ralvobexSCPA).StatusCode;
                                }
                                catch (DormeRel.Sdk.Client.ApiException e)
                                {
                                    iReturnCode = e.ErrorCode;
                                    strResponse = e.Message;
                                }

                                DataRow myDataRow = dt_detail.NewRow();
                                myDataRow["ERROR_STU"] = "Student: " + stu_last + ", " + stu_first;
                                myDataRow["ERROR"] = iReturnCode.ToString() + " SendOneStuCteProgAssoc " + temp_cte_name + " " + strResponse;
                                myDataRow["ERROR_CODE"] = iReturnCode.ToString();
                                myDataRow["JSON_SENT"] = ralvobexSCPA.ToJson();

                                Reporting.AddCountableRowToRalvoBexReportWithDefaults(myDataRow, Reporting.RalvoBexResourceTypes.StudentCTEProgramAssociations, "Post", ref dt_detail);
                            }
                            else
                            {//Wisconsin wants us to not send if the program name is missing, they do not like the default value of 'Not Specified' and instead want us to go with a NULL value, which per the API is not allowed.
                                // The rejected row is reported with no JSON_SENT value, since
                                // nothing was built or posted.
                                DataRow myDataRow = dt_detail.NewRow();
                                myDataRow["ERROR_STU"] = "Student: " + stu_last + ", " + stu_first;
                                myDataRow["ERROR"] = "Non Certified Career Education Program in Program History requires a program name to be specified.";
                                // "000" lies outside the HTTP status range, so rejections made
                                // here differ by code from rows that carry an API response.
                                myDataRow["ERROR_CODE"] = "000";
                                Reporting.AddCountableRowToRalvoBexReportWithDefaults(myDataRow, Reporting.RalvoBexResourceTypes.StudentCTEProgramAssociations, "Post", ref dt_detail);
                            }
                        }
                        else if (ProgramCode == "SERCPP")
                        {
                            // The SERCPP name comes from the programs table description, as for
                            // CTE, and the program type text is "SERCP".
                            temp_cte_name = dt_AllStates.Rows[i]["ProgramName"].ToString();

                            RalvoBexProgramReference ralvobexPrgRef = new RalvoBexProgramReference(48856,
                                                                               temp_cte_name,
                                                                               ralvobex_zenretix.GetDescriptorURLandValue("ProgramTypeDescriptor", "SERCP", DateTime.Now, ref dt_AllDescriptors, ref dt_detail),
                                                                               null);

                            Guid uniqueId = new Guid();
                            RalvoBexStudentCTEProgramAssociation ralvobexSCPA = new RalvoBexStudentCTEProgramAssociation(uniqueId.ToString(),
                                                                               System.DateTime.Parse(TempDate),
                                                                               ralvobexEdOrgRef,
                                                                               ralvobexPrgRef,
                                                                               ralvobexStuRef);

                            // The status arrives already mapped by the query's CASE: 'P' for a
                            // stored '1', 'C' for '2', and otherwise empty.
                            string careerPathwayStatus = dt_AllStates.Rows[i]["CareerPathwayStatus"].ToString();
                            // An empty status means no extension. Otherwise the letter is appended
                            // to a fixed descriptor namespace prefix and placed in the extension's
                            // first argument, with no lookup through dt_AllDescriptors.
                            if (careerPathwayStatus != "")
                            {
                                WiStudentCTEProgramAssociationExtension mapperExtension = new WiStudentCTEProgramAssociationExtension("uri://dpi.wi.gov/StateEndorsedRegionalCareerPathwayStatusDescriptor#" + careerPathwayStatus, null);

                                StudentCTEProgramAssociationExtensions mappingExts2 = new StudentCTEProgramAssociationExtensions(null);

                                mappingExts2.Wi = mapperExtension;
                                ralvobexSCPA.Ext = mappingExts2;
                            }

                            // EndDate is set after the extension here; the order has no effect on
                            // the serialized body.
                            if (TempDate_End != "")
                            {
                                ralvobexSCPA.EndDate = System.DateTime.Parse(TempDate_End);
                            }


                            int iReturnCode = 0;
                            string strResponse = "";
                            try
                            {
                                iReturnCode = stuCTEMapper.PostStudentCTEProgramAssociationWithHttpInfo(ralvobexSCPA).StatusCode;
                            }
                            catch (DormeRel.Sdk.Client.ApiException e)
                            {
                                iReturnCode = e.ErrorCode;
                                strResponse = e.Message;
                            }

                            DataRow myDataRow = dt_detail.NewRow();
                            myDataRow["ERROR_STU"] = "Student: " + stu_last + ", " + stu_first;
                            myDataRow["ERROR"] = iReturnCode.ToString() + " SendOneStuCteProgAssoc " + temp_cte_name + " " + strResponse;
                            myDataRow["ERROR_CODE"] = iReturnCode.ToString();
                            myDataRow["JSON_SENT"] = ralvobexSCPA.ToJson();

                            Reporting.AddCountableRowToRalvoBexReportWithDefaults(myDataRow, Reporting.RalvoBexResourceTypes.StudentCTEProgramAssociations, "Post", ref dt_detail);
                        }
                        else if ((ProgramCode == "IRC") || (ProgramCode == "WBL"))
                        {
                            // IRC and WBL share this branch, and the name comes from the
                            // program-type table.
                            temp_cte_name = dt_AllStates.Rows[i]["CCEP_Program_Name"].ToString();

                            // The program code itself is the descriptor text looked up, so IRC and
                            // WBL each resolve to their own program type.
                            RalvoBexProgramReference ralvobexPrgRef = new RalvoBexProgramReference(48856,
                                                                           temp_cte_name,
                                                                           ralvobex_zenretix.GetDescriptorURLandValue("ProgramTypeDescriptor", ProgramCode, DateTime.Now, ref dt_AllDescriptors, ref dt_detail),
                                                                           null);

                            Guid uniqueId = new Guid();

                            RalvoBexStudentCTEProgramAssociation ralvobexSCPA = new RalvoBexStudentCTEProgramAssociation(uniqueId.ToString(),
                                                                               System.DateTime.Parse(TempDate),
                                                                               ralvobexEdOrgRef,
                                                                               ralvobexPrgRef,
                                                                               ralvobexStuRef);

                            // Only IRC can carry a certificated status extension; WBL is always
                            // posted without one.
                            if (ProgramCode == "IRC")
                            {
                                // The same "0" rule and uppercasing apply as in the CCEP branch.
                                string certStatus = dt_AllStates.Rows[i]["CertificatedProgramStatus"].ToString();
                                if (certStatus != "0")
                                {
                                    WiStudentCTEProgramAssociationExtension mapperExtension = new WiStudentCTEProgramAssociationExtension(GetDescriptorURLandValue("CertificatedProgramStatusDescriptor", certStatus.ToUpper(), DateTime.Now, ref dt_AllDescriptors, ref dt_detail), null);

                                    StudentCTEProgramAssociationExtensions mappingExts2 = new StudentCTEProgramAssociationExtensions(null);

                                    mappingExts2.Wi = mapperExtension;
                                    ralvobexSCPA.Ext = mappingExts2;
                                }
                            }


                            if (TempDate_End != "")
                            {
                                ralvobexSCPA.EndDate = System.DateTime.Parse(TempDate_End);
                            }


                            int iReturnCode = 0;
                            string strResponse = "";
                            try
                            {
                                iReturnCode = stuCTEMapper.PostStudentCTEProgramAssociationWithHttpInfo(ralvobexSCPA).StatusCode;
                            }
                            catch (DormeRel.Sdk.Client.ApiException e)
                            {
                                iReturnCode = e.ErrorCode;
                                strResponse = e.Message;
                            }

                            DataRow myDataRow = dt_detail.NewRow();
                            myDataRow["ERROR_STU"] = "Student: " + stu_last + ", " + stu_first;
                            myDataRow["ERROR"] = iReturnCode.ToString() + " SendOneStuCteProgAssoc " + temp_cte_name + " " + strResponse;
                            myDataRow["ERROR_CODE"] = iReturnCode.ToString();
                            myDataRow["JSON_SENT"] = ralvobexSCPA.ToJson();

                            Reporting.AddCountableRowToRalvoBexReportWithDefaults(myDataRow, Reporting.RalvoBexResourceTypes.StudentCTEProgramAssociations, "Post", ref dt_detail);
                        }
                        else if (ProgramCode == "Dual")
                        {
                            // Dual uses its own code as the descriptor text, as IRC and WBL do,
                            // and is never sent with an extension.
                            temp_cte_name = dt_AllStates.Rows[i]["CCEP_Program_Name"].ToString();

                            RalvoBexProgramReference ralvobexPrgRef = new RalvoBexProgramReference(48856,
                                                                           temp_cte_name,
                                                                           ralvobex_zenretix.GetDescriptorURLandValue("ProgramTypeDescriptor", ProgramCode, DateTime.Now, ref dt_AllDescriptors, ref dt_detail),
                                                                           null);

                            Guid uniqueId = new Guid();

                            RalvoBexStudentCTEProgramAssociation ralvobexSCPA = new RalvoBexStudentCTEProgramAssociation(uniqueId.ToString(),
                                                                               System.DateTime.Parse(TempDate),
                                                                               ralvobexEdOrgRef,
                                                                               ralvobexPrgRef,
                                                                               ralvobexStuRef);

                            // The end date is set only for non-empty text, as in every branch.
                            if (TempDate_End != "")
                            {
                                ralvobexSCPA.EndDate = System.DateTime.Parse(TempDate_End);
                            }


                            int iReturnCode = 0;
                            string strResponse = "";
                            try
                            {
                                iReturnCode = stuCTEMapper.PostStudentCTEProgramAssociationWithHttpInfo(ralvobexSCPA).StatusCode;
                            }
                            catch (DormeRel.Sdk.Client.ApiException e)
                            {
                                iReturnCode = e.ErrorCode;
                                strResponse = e.Message;
                            }

                            DataRow myDataRow = dt_detail.NewRow();
                            myDataRow["ERROR_STU"] = "Student: " + stu_last + ", " + stu_first;
                            myDataRow["ERROR"] = iReturnCode.ToString() + " SendOneStuCteProgAssoc " + temp_cte_name + " " + strResponse;
                            myDataRow["ERROR_CODE"] = iReturnCode.ToString();
                            myDataRow["JSON_SENT"] = ralvobexSCPA.ToJson();

                            Reporting.AddCountableRowToRalvoBexReportWithDefaults(myDataRow, Reporting.RalvoBexResourceTypes.StudentCTEProgramAssociations, "Post", ref dt_detail);
                        }
                    }
                }
                else
                {
                    // This is reached when the begin date passed but the end date failed. The end
                    // text is appended to the student label so the report shows the rejected
                    // value.
                    DataRow myDataRow = dt_detail.NewRow();
                    myDataRow["ERROR_STU"] = "Student: " + stu_last + ", " + stu_first + "  End Date: " + TempDate_End;
                    myDataRow["ERROR"] = "Not a valid end date for this program. Must be blank or have a valid date on or between the First Day of School and the Last Day of School. ";
                    // Date rejections share the "000" code used for the missing NCCEP name; no
                    // JSON_SENT is filled because nothing was built.
                    myDataRow["ERROR_CODE"] = "000";
                    Reporting.AddCountableRowToRalvoBexReportWithDefaults(myDataRow, Reporting.RalvoBexResourceTypes.StudentCTEProgramAssociations, "Post", ref dt_detail);
                }
            }
            else
            {
                // A begin-date failure skips the end-date check and all posting for this row, and
                // the rejected begin text is shown in the report.
                DataRow myDataRow = dt_detail.NewRow();
                myDataRow["ERROR_STU"] = "Student: " + stu_last + ", " + stu_first + "  Begin Date: " + TempDate;
                myDataRow["ERROR"] = "Not a valid begin date for this program. Must have a valid date on or between the First Day of School and the Last Day of School. ";
                myDataRow["ERROR_CODE"] = "000";
                Reporting.AddCountableRowToRalvoBexReportWithDefaults(myDataRow, Reporting.RalvoBexResourceTypes.StudentCTEProgramAssociations, "Post", ref dt_detail);
            }
        }
    }
}
