/*
 * Builds special education program association records for one student, posts them to a remote
 * API, and writes each outcome to a shared detail table. It first reads the integration settings
 * for the school year to see whether special education posting is turned on. If posting is off, it
 * adds one notice row to the detail table. If posting is on, it reads the student's special
 * education history rows for the year, joined to the student, contact and disability-code tables,
 * and turns each row into a program association resource. Each resource must pass these checks in
 * order: begin date, evaluation date, responsible school, end date and primary disability. Each
 * failed check, and the status of each post, becomes a row in dt_detail.
 */
using System;
using System.Collections.Generic;
using System.Data;
using MySql.Data.MySqlClient;
using BririVio;
using GalmeNia;
using SolviVex;
using IxteZa;
using PelvoDex;
using DormeRel.Sdk.Api.Resources;
using DormeRel.Sdk.Client;
using DormeRel.Sdk.Models.Resources;

public partial class ralvobex_wi : ralvobex_zenretix
{


    /// <summary>
    /// Sends each qualifying special education history row of one student for the school year named
    /// by yearXXYY. That is a four-digit string whose first two and last two digits are the fall
    /// and spring years, so "2425" means fall 2024 and spring 2025. stateId becomes the student
    /// reference on every resource, and stuRefNum selects the history rows. dt_AllDescriptors and
    /// dt_detail are passed by ref because the exit-reason lookups below take them by ref.
    /// dt_detail collects the outcome rows the caller reports on.
    /// </summary>
    public static void SendOneStudentSpecialEducationProgramAssociations(MySqlConnection myConnection, string stateId, string stuRefNum, string DbBuildingNumber, ref DataTable dt_AllDescriptors, string yearXXYY,


            Configuration clientConfigV7,

            ref DataTable dt_detail)
    {
        // Every table name is resolved for the requested school year, so all queries below read
        // that year's tables only.
        string yearTablename_S = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", yearXXYY);
        string yearTablename_SCR = SqlTableDefinitions_Thread_Safe.GetAYearTablename("StuContactRefOther", yearXXYY);
        string yearTablename_SSEPA = SqlTableDefinitions_Thread_Safe.GetAYearTablename("SpecialEdHistory", yearXXYY);
        // The disability code table for the year is joined six times in the history query, once
        // for the primary slot and once for each of the five secondary slots.
        string yearTable_Dis = SqlTableDefinitions_Thread_Safe.GetAYearTablename("static_primarydisCodes_WI", yearXXYY);

        string yearTablename_Int = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Integrations", yearXXYY);

        // Reads the settings row for this vendor, only when that row is enabled. The vendor ID is
        // the enum value cast to an integer and written straight into the SQL text.
        DataTable dt_ralvobex_vendor = DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT VendorID, VendorName, IsEnabled, IsSpecialEdEnabled, ApiUrl FROM " + yearTablename_Int + " WHERE IsEnabled=1 AND VendorID=" + (Int32)RalvoBexSpecialityTypes.ralvobex + ";", myConnection);
        Common_thread_safe.GetLeaId(myConnection, yearXXYY);
        // Posting defaults to enabled. When no enabled vendor row exists the flag stays true, and
        // only an enabled row whose IsSpecialEdEnabled is false turns posting off.
        bool isSpecialEdEnabled = true;
        if (dt_ralvobex_vendor.Rows.Count > 0)
        {
            isSpecialEdEnabled = Convert.ToBoolean(dt_ralvobex_vendor.Rows[0]["IsSpecialEdEnabled"]);
        }


        if (isSpecialEdEnabled)
        {
            // The fall calendar year is built from the first two digits: "2425" gives the text
            // "2024" and the value 2024. It filters the history rows and disability codes, and it
            // chooses the year-dependent fields further down.
            Int16 CalendarYearStart = Convert.ToInt16("20" + yearXXYY.Substring(0, 2));
            // The school-day calendar for the year; the begin and end date checks below test dates
            // against it.
            DataTable dt_days = Common_thread_safe.LoadDays(yearXXYY, myConnection);

            long stuRefNumValue;
            // If stuRefNum is not a number, TryParse leaves stuRefNumValue at 0, and the query
            // then looks for StuRefNum 0.
            long.TryParse(stuRefNum, out stuRefNumValue);

            // Returns one row per history record with status 1, record type SSEPA and a fall year
            // equal to CalendarYearStart. It excludes grade 98 and students whose StateId is
            // empty. The inner joins drop records that have no student row or no contact row. Each
            // disability code is left-joined only to the code row whose year range covers
            // CalendarYearStart, and a null start or end counts as open. Dates come back as
            // month/day/year strings for DateTime.Parse, and the two hours columns become 0 when
            // null.
            DataTable dt = DataAccess_thread_safe.RunSqlQuerywithDataTable("Select s.StuRefNum " +
                " , s.IsMember " +
                " , Date_Format(s.DateOfBirth, '%m/%d/%Y') AS BirthDate " +
                " , s.BuildingNumber " +
                " , s.DbBuildingNumber " +
                " , s.Grade " +
                " , s.LastName " +
                " , s.FirstName " +
                " , IFNULL(s.MiddleName, '') AS MiddleName " +
                " , IFNULL(s.SuffixName, '') AS SuffixName " +
                " , s.StudentID AS LocalId " +
                " , h.AutoSequenceID " +
                " , h.SpecialEdStatus " +
                " , Date_Format(h.SpecialEdBeginDate, '%c/%e/%Y') AS SpecialEdBeginDate " +
                " , Date_Format(h.SpecialEdEndDate, '%c/%e/%Y') AS SpecialEdEndDate " +
                " , Date_Format(h.LastEvaluationDate, '%c/%e/%Y') AS LastEvaluationDate " +
                " , h.ReasonExited AS ReasonExitedDescriptor " +
                " , scro.StateId" +
                " , h.IepStatus " +
                " , Date_Format(h.IepBeginDate, '%c/%e/%Y') AS IepBeginDate " +
                " , Date_Format(h.IepEndDate, '%c/%e/%Y') AS IepEndDate " +
                " , Date_Format(h.UpdateDate, '%c/%e/%Y %T %p') AS UpdateDate " +
                " , h.ParentallyPlacedPrivate " +
                " , h.ShortenedSchoolDayIndicator " +
                " , IFNULL(SchoolHoursPerWeek, 0) AS SchoolHoursPerWeek " +
                " , IFNULL(ReductionInHoursPerWeekComparedToPeers, 0) AS ReductionInHoursPerWeekComparedToPeers " +
                " , h.RccPlacementType " +
                " , h.RccProviderType " +
                " , h.RccProvider_inState " +
                " , h.RccFacilityName_outOfState " +
                " , h.RccCity_outOfState " +
                " , h.RccState_outOfState " +
                " , h.PrimaryDisability " +
                " , dis.DisabilityDescriptor as PrimaryDisabilityDesc " +
                " , h.SecondaryDisability1 " +
                " , sdis1.DisabilityDescriptor as SecondaryDisability1Desc " +
                " , h.SecondaryDisability2 " +
                " , sdis2.DisabilityDescriptor as SecondaryDisability2Desc " +
                " , h.SecondaryDisability3 " +
                " , sdis3.DisabilityDescriptor as SecondaryDisability3Desc " +
                " , h.SecondaryDisability4 " +
                " , sdis4.DisabilityDescriptor as SecondaryDisability4Desc " +
                " , h.SecondaryDisability5 " +
                " , sdis5.DisabilityDescriptor as SecondaryDisability5Desc " +
                " , h.Setting " +
                " , h.FapeResponsibleSchool " +

    " FROM " + yearTablename_SSEPA + " h " +
    " JOIN " + yearTablename_S + " s ON s.StuRefNum = h.StuRefNum " +
    " JOIN " + yearTablename_SCR + " scro ON s.StuRefNum = scro.StuRefNum " +
    " LEFT JOIN " + yearTable_Dis + " dis " +
    " ON h.PrimaryDisability = dis.CodeID " +
    " AND (dis.StartYearAsOfFall IS NULL OR dis.StartYearAsOfFall <= " + CalendarYearStart + ") " +
    " AND (dis.EndYearAsOfFall IS NULL OR dis.EndYearAsOfFall >= " + CalendarYearStart + ") " +
    " LEFT JOIN " + yearTable_Dis + " sdis1 " +
    " ON h.SecondaryDisability1 = sdis1.CodeID " +
    " AND (sdis1.StartYearAsOfFall IS NULL OR sdis1.StartYearAsOfFall <= " + CalendarYearStart + ") " +
    " AND (sdis1.EndYearAsOfFall IS NULL OR sdis1.EndYearAsOfFall >= " + CalendarYearStart + ") " +
    " LEFT JOIN " + yearTable_Dis + " sdis2 " +
    " ON h.SecondaryDisability2 = sdis2.CodeID " +
    " AND (sdis2.StartYearAsOfFall IS NULL OR sdis2.StartYearAsOfFall <= " + CalendarYearStart + ") " +
    " AND (sdis2.EndYearAsOfFall IS NULL OR sdis2.EndYearAsOfFall >= " + CalendarYearStart + ") " +
    " LEFT JOIN " + yearTable_Dis + " sdis3 " +
    " ON h.SecondaryDisability3 = sdis3.CodeID " +
    " AND (sdis3.StartYearAsOfFall IS NULL OR sdis3.StartYearAsOfFall <= " + CalendarYearStart + ") " +
    " AND (sdis3.EndYearAsOfFall IS NULL OR sdis3.EndYearAsOfFall >= " + CalendarYearStart + ") " +
    " LEFT JOIN " + yearTable_Dis + " sdis4 " +
    " ON h.SecondaryDisability4 = sdis4.CodeID " +
    " AND (sdis4.StartYearAsOfFall IS NULL OR sdis4.StartYearAsOfFall <= " + CalendarYearStart + ") " +
    " AND (sdis4.EndYearAsOfFall IS NULL OR sdis4.EndYearAsOfFall >= " + CalendarYearStart + ") " +
    " LEFT JOIN " + yearTable_Dis + " sdis5 " +
    " ON h.SecondaryDisability5 = sdis5.CodeID " +
    " AND (sdis5.StartYearAsOfFall IS NULL OR sdis5.StartYearAsOfFall <= " + CalendarYearStart + ") " +
    " AND (sdis5.EndYearAsOfFall IS NULL OR sdis5.EndYearAsOfFall >= " + CalendarYearStart + ") " +
    " WHERE h.StuRefNum=" + stuRefNumValue +
    " AND h.SpecialEdStatus = 1 " + // pick up all SPEDS
    " AND h.RecordType = 'SSEPA' " +
    " AND h.YearAsOfFall = " + CalendarYearStart +
    " AND s.Grade!=98 " +
    " AND scro.StateId <> '' ;", myConnection);

            // The spring year comes from the last two digits, so "2021" gives 2021. It is used
            // only to relax the evaluation date rule for school years ending before 2021.
            Int16 CalendarYearEnd = Convert.ToInt16("20" + yearXXYY.Substring(2, 2));

            // One API client, built from the passed configuration, serves every post in the loop.
            var programApi = new StudentSpecialEducationProgramAssociationsApi(clientConfigV7);
            if (dt.Rows.Count > 0)
            {
                // Each history row is handled on its own. A row that fails a check adds one report
                // row, and the loop then moves on to the next history row.
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    string AutoSequenceID = dt.Rows[i]["AutoSequenceID"].ToString();

                    // The names are used only in the report rows written for this history record.
                    string LastName = dt.Rows[i]["LastName"].ToString();
                    string FirstName = dt.Rows[i]["FirstName"].ToString();

                    // The education organization is the school ID resolved from the row's
                    // BuildingNumber for this school year.
                    var educationOrganizationReference = new RalvoBexEducationOrganizationReference(Common_thread_safe.GetSchoolId(dt.Rows[i]["BuildingNumber"].ToString(), myConnection, yearXXYY), null);

                    // The student reference uses the stateId argument for every row, not the
                    // StateId column returned by the query.
                    var RalvoBexStudentReference = new RalvoBexStudentReference(stateId, null);

                    // The program type descriptor suffix depends on the fall year. Fall 2025 and
                    // earlier give "SPED"; fall 2026 and later give "Special Education".
                    var ralvoBexProgramReference = new RalvoBexProgramReference(48856, "Special Education", "uri://ralvobex.org/ProgramTypeDescriptor#" + (CalendarYearStart <2026 ? "SPED" : "Special Education"), null);
                    string beginDate = dt.Rows[i]["SpecialEdBeginDate"].ToString();

                    // A row whose begin date fails the calendar check is never built into a
                    // resource. The final else branch logs it without any JSON.
                    if (ProgramHistory.IsValidProgramAssociationBeginDate(beginDate, dt_days, yearXXYY, myConnection))
                    {

                        // A new Guid fills the constructor's id argument, and the Id is set to
                        // null a few lines below before any JSON is produced or posted.
                        RalvoBexStudentSpecialEducationProgramAssociation resource = new RalvoBexStudentSpecialEducationProgramAssociation(
                            Guid.NewGuid().ToString(),
                            DateTime.Parse(beginDate),
                            educationOrganizationReference,
                            ralvoBexProgramReference,
                            RalvoBexStudentReference);

                        // IdeaEligibility is set to true on every resource built here.
                        resource.IdeaEligibility = true;

                        resource.ProgramReference = ralvoBexProgramReference;

                        resource.Id = null;
                        // An empty evaluation date blocks the row unless the school year ends
                        // before 2021. For example, "1920" gives CalendarYearEnd 2020, so that row
                        // passes without an evaluation date.
                        string lastEvalDate = dt.Rows[i]["LastEvaluationDate"].ToString().Trim();

                        if (lastEvalDate != "" || CalendarYearEnd < 2021)
                        {
                            resource.BeginDate = DateTime.Parse(beginDate);
                            string setting = dt.Rows[i]["Setting"].ToString().Trim();
                            // The setting descriptor is looked up in the year's descriptor data
                            // only when the row has a setting code. An empty code leaves the field
                            // unset.
                            if (!string.IsNullOrEmpty(setting))
                            {
                                resource.SpecialEducationSettingDescriptor = GetDescriptorURLandValue(
                                    "SpecialEducationSettingDescriptor",
                                    setting,
                                    DateTime.Now, yearXXYY, myConnection);
                            }

                            // The shortened school day fields apply only from fall 2025 onward.
                            // The indicator is always assigned in those years, but the two hour
                            // fields are set only when it is true.
                            if (CalendarYearStart >= 2025)
                            {
                                bool shortenedSchoolDayIndicator = Convert.ToBoolean(dt.Rows[i]["ShortenedSchoolDayIndicator"]);
                                resource.ShortenedSchoolDayIndicator = shortenedSchoolDayIndicator;
                                if (shortenedSchoolDayIndicator)
                                {
                                    double schoolHoursPerWeek;
                                    // IFNULL in the query already turns nulls into 0. Any value
                                    // that still cannot be converted falls back to 0.0.
                                    try { schoolHoursPerWeek = Convert.ToDouble(dt.Rows[i]["SchoolHoursPerWeek"]); } catch { schoolHoursPerWeek = 0.0; }
                                    resource.SchoolHoursPerWeek = schoolHoursPerWeek;
                                    double reductionInHoursPerWeekComparedToPeers;
                                    try { reductionInHoursPerWeekComparedToPeers = Convert.ToDouble(dt.Rows[i]["ReductionInHoursPerWeekComparedToPeers"]); } catch { reductionInHoursPerWeekComparedToPeers = 0.0; }
                                    resource.ReductionInHoursPerWeekComparedToPeers = reductionInHoursPerWeekComparedToPeers;
                                }
                            }

                            // An empty FapeResponsibleSchool sends the row to the "FAPE
                            // Responsible School is required." branch. A value of 0 or less passes
                            // this check but adds no extension.
                            if (dt.Rows[i]["FapeResponsibleSchool"].ToString() != "")
                            {
                                var intSchool = Convert.ToInt32(dt.Rows[i]["FapeResponsibleSchool"]);
                                if (intSchool > 0)
                                {
                                    var school = new RalvoBexSchoolReference(intSchool,
                                        link: null);

                                    // Here the extension carries only the school reference. The
                                    // RCC fields are set on wiext below, so they reach the
                                    // resource only when this extension has been created.
                                    WiStudentSpecialEducationProgramAssociationExtension wiext = new WiStudentSpecialEducationProgramAssociationExtension(null, null, null, null, null,
                                       school);
                                    StudentSpecialEducationProgramAssociationExtensions ext = new StudentSpecialEducationProgramAssociationExtensions(wiext);
                                    resource.Ext = ext;

                                    if (CalendarYearStart >= 2025)
                                    {
                                        bool shortenedSchoolDayIndicator = Convert.ToBoolean(dt.Rows[i]["ShortenedSchoolDayIndicator"]);
                                        resource.ShortenedSchoolDayIndicator = shortenedSchoolDayIndicator;
                                        if (shortenedSchoolDayIndicator)
                                        {
                                            double schoolHoursPerWeek;
                                            try { schoolHoursPerWeek = Convert.ToDouble(dt.Rows[i]["SchoolHoursPerWeek"]); } catch { schoolHoursPerWeek = 0.0; }
                                            resource.SchoolHoursPerWeek = schoolHoursPerWeek;
                                            double reductionInHoursPerWeekComparedToPeers;
                                            try { reductionInHoursPerWeekComparedToPeers = Convert.ToDouble(dt.Rows[i]["ReductionInHoursPerWeekComparedToPeers"]); } catch { reductionInHoursPerWeekComparedToPeers = 0.0; }
                                            resource.ReductionInHoursPerWeekComparedToPeers = reductionInHoursPerWeekComparedToPeers;
                                        }
                                    }

                                    // RCC placement details are filled only from fall 2025, and
                                    // only on rows with a positive responsible school, because
                                    // they are stored on the extension created above.
                                    if (CalendarYearStart >= 2025)
                                    {
                                        
                                        //This information will be needed if the student is "split funded" or receiving Residential Care Center (RCC) or juvenile correctional facility (JCF) educational services.
                                        string rccPlacementType = dt.Rows[i]["RccPlacementType"].ToString();
                                        // A placement type of "NA" leaves every RCC field unset.
                                        if (rccPlacementType != "NA")
                                        {
                                            wiext.RccPlacementTypeDescriptor = GetDescriptorURLandValue(
                                                "RCCPlacementTypeDescriptor",
                                                rccPlacementType,
                                                DateTime.Now, yearXXYY, myConnection);
                                        

                                            //The RCC provider type is required if student is split funded or receiving RCC/JCF educational services.
                                            //Enter "I" if an RCC within Wisconsin provides the educational services
                                            //Enter "O" if an RCC out of Wisconsin provides the educational services.
                                            string rccProviderType = dt.Rows[i]["RccProviderType"].ToString();
                                            // "I" takes the in-state provider ID from the row as
                                            // an integer. Any other value, including an empty one,
                                            // takes the out-of-state facility name, city and state
                                            // instead.
                                            if (rccProviderType == "I")
                                            {
                                                var RccCommunityProviderReference = new RalvoBexCommunityProviderReference(Convert.ToInt32(dt.Rows[i]["RccProvider_inState"]), null);
                                                wiext.RccCommunityProviderReference = RccCommunityProviderReference;
                                            }
                                            else
                                            {

                                                // Each out-of-state field is set only when it is
                                                // non-empty, so a partly filled row sends only the
                                                // parts it has.
                                                string rccNameOfInstitution = dt.Rows[i]["RccFacilityName_outOfState"].ToString();
                                                if (rccNameOfInstitution != "")
                                                {
                                                    wiext.RccNameOfInstitution = rccNameOfInstitution;
                                                }

                                                string rccCity = dt.Rows[i]["RccCity_outOfState"].ToString();
                                                if (rccCity != "")
                                                {
                                                    wiext.RccCity = rccCity;
                                                }

                                                string rccState = dt.Rows[i]["RccState_outOfState"].ToString();
                                                if (rccState != "")
                                                {
                                                    // The state abbreviation becomes a descriptor
                                                    // through the same year-based lookup used for the
                                                    // setting and the placement type.
                                                    wiext.RccStateAbbreviationDescriptor = GetDescriptorURLandValue(
                                                        "StateAbbreviationDescriptor",
                                                        rccState,
                                                        DateTime.Now,
                                                        yearXXYY, myConnection);
                                                }
                                            }

                                        }
                                    }


                                }

                                // The end date check runs even when the end date is empty. If the
                                // check fails, this record is not posted and no detail row is
                                // added for it.
                                string endDate = dt.Rows[i]["SpecialEdEndDate"].ToString().Trim();


                                if (ProgramHistory.IsValidProgramAssociationEndDate(endDate, dt_days, yearXXYY, myConnection))
                                {
                                    // Optional dates are copied only when present; an empty string
                                    // leaves the field unset.
                                    if (!string.IsNullOrEmpty(endDate))
                                    {
                                        resource.EndDate = DateTime.Parse(endDate);
                                    }

                                    if (!string.IsNullOrEmpty(lastEvalDate))
                                    {
                                        resource.LastEvaluationDate = DateTime.Parse(lastEvalDate);
                                    }

                                    string iepBeginDate = dt.Rows[i]["IepBeginDate"].ToString().Trim();
                                    if (!string.IsNullOrEmpty(iepBeginDate))
                                    {
                                        resource.IepBeginDate = DateTime.Parse(iepBeginDate);
                                    }

                                    string iepEndDate = dt.Rows[i]["IepEndDate"].ToString().Trim();
                                    if (!string.IsNullOrEmpty(iepEndDate))
                                    {
                                        resource.IepEndDate = DateTime.Parse(iepEndDate);
                                    }

                                    string reasonExited = dt.Rows[i]["ReasonExitedDescriptor"].ToString().Trim();
                                    // An exit reason of "0" means no exit reason is sent. Before
                                    // fall 2025 the value goes into ReasonExitedDescriptor; from
                                    // 2025 it goes into SpecialEducationExitReasonDescriptor. Both
                                    // use the lookup overload that takes the shared descriptor
                                    // table and dt_detail by ref.
                                    if (reasonExited != "0")
                                    {
                                        if (CalendarYearStart < 2025)
                                        {
                                            resource.ReasonExitedDescriptor = GetDescriptorURLandValue(
                                                "ReasonExitedDescriptor",
                                                reasonExited,
                                                DateTime.Now,
                                                ref dt_AllDescriptors,
                                                ref dt_detail,
                                                "");
                                        }
                                        else
                                        {
                                            resource.SpecialEducationExitReasonDescriptor = GetDescriptorURLandValue(
                                                "SpecialEducationExitReasonDescriptors",
                                                reasonExited,
                                                DateTime.Now,
                                                ref dt_AllDescriptors,
                                                ref dt_detail,
                                                "");
                                        }
                                    }

                                    
                                    string primaryDisability = dt.Rows[i]["PrimaryDisability"].ToString().Trim();
                                    // A primary disability of "N" stops the record here. It logs
                                    // "Primary disability is required." instead of posting.
                                    if (primaryDisability != "N")
                                    {
                                        List<RalvoBexStudentSpecialEducationProgramAssociationDisability> Disabilities = new List<RalvoBexStudentSpecialEducationProgramAssociationDisability>();

                                        // The primary disability is always first in the list, with
                                        // OrderOfPrecedence 1. Its descriptor is the code appended
                                        // to the state disability descriptor namespace.
                                        RalvoBexStudentSpecialEducationProgramAssociationDisability Disability = new RalvoBexStudentSpecialEducationProgramAssociationDisability(
                                                DisabilityDescriptor: "uri://dpi.wi.gov/DisabilityDescriptor#" + primaryDisability,
                                                DisabilityDiagnosis: null,
                                                OrderOfPrecedence: 1,
                                                DisabilityDesignations: null);
                                        Disabilities.Add(Disability);

                                        // Each secondary code other than "N" is appended after the
                                        // primary in slot order, using the precedence value
                                        // written in its constructor. A gap, such as slot 2 being
                                        // "N", does not stop slots 3 to 5 from being added.
                                        string secondaryDisability1 = dt.Rows[i]["SecondaryDisability1"].ToString().Trim();
                                        if (secondaryDisability1 != "N")
                                        {
                                            RalvoBexStudentSpecialEducationProgramAssociationDisability Disability1 = new RalvoBexStudentSpecialEducationProgramAssociationDisability(
                                                    DisabilityDescriptor: "uri://dpi.wi.gov/DisabilityDescriptor#" + secondaryDisability1,
                                                    DisabilityDiagnosis: null,
                                                    OrderOfPrecedence: 2,
                                                    DisabilityDesignations: null);
                                            Disabilities.Add(Disability1);
                                        }

                                        string secondaryDisability2 = dt.Rows[i]["SecondaryDisability2"].ToString().Trim();
                                        if (secondaryDisability2 != "N")
                                        {
                                            RalvoBexStudentSpecialEducationProgramAssociationDisability Disability2 = new RalvoBexStudentSpecialEducationProgramAssociationDisability(
                                                    DisabilityDescriptor: "uri://dpi.wi.gov/DisabilityDescriptor#" + secondaryDisability2,
                                                    DisabilityDiagnosis: null,
                                                    OrderOfPrecedence: 2,
                                                    DisabilityDesignations: null);
                                            Disabilities.Add(Disability2);
                                        }

                                        string secondaryDisability3 = dt.Rows[i]["SecondaryDisability3"].ToString().Trim();
                                        if (secondaryDisability3 != "N")
                                        {
                                            RalvoBexStudentSpecialEducationProgramAssociationDisability Disability3 = new RalvoBexStudentSpecialEducationProgramAssociationDisability(
                                                    DisabilityDescriptor: "uri://dpi.wi.gov/DisabilityDescriptor#" + secondaryDisability3,
                                                    DisabilityDiagnosis: null,
                                                    OrderOfPrecedence: 3,
                                                    DisabilityDesignations: null);
                                            Disabilities.Add(Disability3);
                                        }


                                        string secondaryDisability4 = dt.Rows[i]["SecondaryDisability4"].ToString().Trim();
                                        if (secondaryDisability4 != "N")
                                        {
                                            RalvoBexStudentSpecialEducationProgramAssociationDisability Disability4 = new RalvoBexStudentSpecialEducationProgramAssociationDisability(
                                                    DisabilityDescriptor: "uri://dpi.wi.gov/DisabilityDescriptor#" + secondaryDisability4,
                                                    DisabilityDiagnosis: null,
                                                    OrderOfPrecedence: 4,
                                                    DisabilityDesignations: null);
                                            Disabilities.Add(Disability4);
                                        }

                                        string secondaryDisability5 = dt.Rows[i]["SecondaryDisability5"].ToString().Trim();
                                        if (secondaryDisability5 != "N")
                                        {
                                            RalvoBexStudentSpecialEducationProgramAssociationDisability Disability5 = new RalvoBexStudentSpecialEducationProgramAssociationDisability(
                                                    DisabilityDescriptor: "uri://dpi.wi.gov/DisabilityDescriptor#" + secondaryDisability5,
                                                    DisabilityDiagnosis: null,
                                                    OrderOfPrecedence: 5,
                                                    DisabilityDesignations: null);
                                            Disabilities.Add(Disability5);
                                        }




                                        resource.Disabilities = Disabilities;

                                        // The status starts at 0 with an empty reason. A
                                        // successful post replaces the status with the HTTP code.
                                        // An ApiException supplies its error code and message
                                        // instead. Other exception types are not caught here and
                                        // leave the method.
                                        int StatusCode = 0;
                                        string reasonPhrase = "";
                                        try
                                        {



                                            StatusCode = programApi.PostStudentSpecialEducationProgramAssociationWithHttpInfo(resource).StatusCode;
                                        }
                                        catch (DormeRel.Sdk.Client.ApiException ex_api)
                                        {
                                            StatusCode = ex_api.ErrorCode;
                                            reasonPhrase = ex_api.Message;
                                        }
                                        // The outcome row records the student's name and begin
                                        // date, the status and message, and the JSON that was
                                        // posted. It is then handed to the report helper under the
                                        // Post action for this resource type.
                                        DataRow dr = dt_detail.NewRow();
                                        dr["ERROR_STU"] = "Student: " + LastName + ", " + FirstName + "   " + beginDate;
                                        dr["ERROR"] = StatusCode + " " + reasonPhrase;
                                        dr["ERROR_CODE"] = StatusCode.ToString();
                                        dr["JSON_SENT"] = resource.ToJson();
                                        Reporting.AddCountableRowToRalvoBexReportWithDefaults(dr, Reporting.RalvoBexResourceTypes.StudentSpecialEducationProgramAssociation, "Post", ref dt_detail, "SendOneStudentSpecialEducationProgramAssociations");



                                    }
                                    else
                                    {
                                        // Validation failures are logged with code "000" in place
                                        // of an HTTP status. They still carry the JSON of the
                                        // resource as built up to this point, including dates and
                                        // exit reason but no disabilities.
                                        DataRow dr = dt_detail.NewRow();
                                        dr["ERROR_STU"] = "SSEPA: " + LastName + ", " + FirstName + "   " + beginDate;
                                        dr["ERROR"] = "Primary disability is required.";
                                        dr["ERROR_CODE"] = "000";
                                        dr["JSON_SENT"] = resource.ToJson();
                                        Reporting.AddCountableRowToRalvoBexReportWithDefaults(dr, Reporting.RalvoBexResourceTypes.StudentSpecialEducationProgramAssociation, "Post", ref dt_detail, "SendOneStudentSpecialEducationProgramAssociations");
                                    }
                                }


                            }
                            else
                            {
                                // Reached when FapeResponsibleSchool is empty. The JSON shows the
                                // resource with its begin date, setting and shortened day fields,
                                // but no end dates, exit reason or disabilities.
                                DataRow dr = dt_detail.NewRow();
                                dr["ERROR_STU"] = "SSEPA Student: " + LastName + ", " + FirstName + "   " + beginDate;
                                dr["ERROR"] = "FAPE Responsible School is required.";
                                dr["ERROR_CODE"] = "000";
                                dr["JSON_SENT"] = resource.ToJson();
                                Reporting.AddCountableRowToRalvoBexReportWithDefaults(dr, Reporting.RalvoBexResourceTypes.StudentSpecialEducationProgramAssociation, "Post", ref dt_detail, "SendOneStudentSpecialEducationProgramAssociations");

                            }
                        }
                        else
                        {
                            // Reached when the evaluation date is empty for a school year ending
                            // in 2021 or later. The JSON holds only the constructor fields,
                            // IdeaEligibility and the program reference.
                            DataRow dr = dt_detail.NewRow();
                            dr["ERROR_STU"] = "SSEPA Student: " + LastName + ", " + FirstName + "   " + beginDate;
                            dr["ERROR"] = "Last Evaluation Date is required.";
                            dr["ERROR_CODE"] = "000";
                            dr["JSON_SENT"] = resource.ToJson();
                            Reporting.AddCountableRowToRalvoBexReportWithDefaults(dr, Reporting.RalvoBexResourceTypes.StudentSpecialEducationProgramAssociation, "Post", ref dt_detail, "SendOneStudentSpecialEducationProgramAssociations");

                        }
                    }
                    else
                    {
                        // Unlike the other failure rows, this one has no JSON_SENT, because no
                        // resource is built when the begin date fails the check.
                        DataRow dr = dt_detail.NewRow();
                        dr["ERROR_STU"] = "SSEPA Student: " + LastName + ", " + FirstName + "  Begin Date: " + beginDate;
                        dr["ERROR"] = "Not a valid begin date for this program. Must have a valid date on or between the First Day of School and the Last Day of School. ";
                        dr["ERROR_CODE"] = "000";
                        Reporting.AddCountableRowToRalvoBexReportWithDefaults(dr, Reporting.RalvoBexResourceTypes.StudentSpecialEducationProgramAssociation, "Post", ref dt_detail, "SendOneStudentSpecialEducationProgramAssociations");
                    }
                }

            }
        }
        else
        {
            // Reached when posting is disabled. The scan keeps the notice to a single row per
            // detail table, even when this method runs for many students against the same table.
            bool hasMsg = false;
            for (int x = 0; x < dt_detail.Rows.Count; x++)
            {
                if (dt_detail.Rows[x]["ERROR"].ToString().Contains("Posting of Special Education resources is disabled"))
                {
                    hasMsg = true;
                }
            }
            if (!hasMsg)
            {
                DataRow dr = dt_detail.NewRow();
                // The notice row sets only the ERROR column before it is handed to the report
                // helper.
                dr["ERROR"] = "Posting of Special Education resources is disabled.  To enable, select File-Administrator Options and click the RalvoBex Settings link.";
                Reporting.AddCountableRowToRalvoBexReportWithDefaults(dr, Reporting.RalvoBexResourceTypes.StudentSpecialEducationProgramAssociation, "Post", ref dt_detail, "SendOneStudentSpecialEducationProgramAssociations");
            }

        }
    }


}
