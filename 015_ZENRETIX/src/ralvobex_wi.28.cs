/*
 * Reads one student's program-history rows for a single school year and sends each one as a
 * StudentCTEProgramAssociation through the SDK's StudentCTEProgramAssociationsApi. For each row,
 * the begin and end dates are first checked against the year's day calendar. A row that passes
 * gets education organization, student and program references, with a program type descriptor
 * chosen by the row's ProgramCode. Some codes also get CTE services or a Wi extension. Every post,
 * and every row rejected for a date or a missing program name, adds one report row to dt_detail,
 * which the descriptor lookups also receive by ref along with dt_AllDescriptors.
 */
#region

using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Linq;
using System.Net.Http;
using System.Web;
using DormeRel.Sdk.Api.Resources;
using DormeRel.Sdk.Client;
using DormeRel.Sdk.Models.Resources;
using Hangfire;
using ZENRETIX.Api.Services;
using ZENRETIX.Controllers;
using ZENRETIX.Models;
using ZENRETIX.Models.RalvoBexJsObjectReturns;
using RalraTo;
using ZENRETIXClasses.CalendarInfo;
using GalmeNia;
using TalveLiaInfo;
using SolviVex;
using IxteZa;
using JMCETL.Models;
using JMCETL.Services;
using JMCETL.StoredProcedures;
using ZENRETIXHardWired;
using LantaVoTasks;
using PelvoDex;
using ZENRETIXScheduling;
using ZENRETIXSecurity;
using BririVio;
using NorleTroInfo;
using NorleTroInfo.StoredProcedures;
using ZENRETIXSystemInformation;
using ZENRETIXUserInfo;
using MySql.Data.MySqlClient;
using Newtonsoft.Json;
using PXL;
using static JMCETL.StoredProcedures.C_Spr_IdInserts;
using static JMCETL.StoredProcedures.D_Spr_IdUpdates;
using static JMCETL.StoredProcedures.E_Spr_IdDeletes;
using static JMCETL.StoredProcedures.F_Sink_Chunker;
using static JMCETL.StoredProcedures.G_Sink_Families;
using static JMCETL.Services.ETLLoggingService;
using static IxteZa.Reporting;
using RestSharp;
using ZENRETIX.Models.RalvoBexJsObjectReturns.ProgramHistory;

#endregion

/// <summary>
/// This class is designed to do 1 level WI. It extends the 3 level class ZENRETIX.
/// It does some sends and gets for the "thin" version of RalvoBex WI. 
/// </summary>
public class ralvobex_wi : ralvobex_zenretix
{
    /// <summary>
    /// Personal note from DPI's current RalvoBex developers: Wisconsin considers StudentCTEProgramAssociation to be the primary data
    /// carrier for CTE and Non-CTE education information and service delivery information within the Wisconsin Education Information
    /// System. A variety of objects interact with StudentCTEProgramAssociation to support various agency, local education agency,
    /// and data-entity uses. StudentCTEProgramAssociation is strongly tied to the mapping between the WiStudentNonCteCourseExperienceAssociation 
    /// and the WiCteStudentCourseAssociation objects, and therefore indirectly to the DimensionalSchema. 
    /// The association is driven, in part, by the CareerPathway Descriptor, which provides the ability to provide CareerPathway and Iac
    /// values that the State Endorsed Regional Career Pathway (SERCP) Program reporting requires [INDR On the Wisconsin Education 
    /// Data Repository on 2019.07.18].
    /// </summary>
    public static void SendOneStudentCTEProgramAssociations(MySqlConnection myConnection, string stateId,
        string stuRefNum, string DbBuildingNumber, ref DataTable dt_AllDescriptors, string yearXXYY,
        DormeRel.Sdk.Client.Configuration clientConfigV7, ref DataTable dt_detail)

    {
        //NOTE: Local ProgramType -> Program: Local ProgramType mapping is hard wired.
        ///CTE StudentCareerAndTechnicalEducationProgramAssociation only Level 3 process, MIGHT be a candidate for one level
        string tablename = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", yearXXYY);
        string otherTablename = "StuContactRefOther";
        SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("SysInfo_SchoolData", yearXXYY,System.Convert.ToInt16(DbBuildingNumber));
        // These are fixed table names. ProgramHistory holds the per-student rows,
        // static_programs_ralvobex supplies ProgramDescription (read as ProgramName by CTE and
        // SERCPP), and the career education program table supplies pt.ProgramName (read as
        // CCEP_Program_Name by CCEP, NCCEP, IRC, WBL and Dual).
        string hold_tablename_prog_history = "ProgramHistory";
        string hold_tablename_programs = "static_programs_ralvobex";
        string hold_tablename_cte_ralvoBex_wi = "static_programs_cte_careerEducationProgram_ralvobex_wi";
        // The fall year is built from the first two characters of yearXXYY. For example, "2526"
        // gives "20" + "25" = 2025, which then filters ProgramHistory.YearAsOfFall and the static
        // program year window.
        short fallYear = Convert.ToInt16("20" + yearXXYY.Substring(0, 2));
        // This is appended to the WHERE clause, so the query returns only history rows whose
        // ProgramCode is one of the listed codes. Every other code is dropped before the loop ever
        // sees it.
        string extendedNegFilter = " AND h.ProgramCode IN ('IRC','WBL','Dual')";
        // This holds the same value as fallYear. It bounds the career education program join and
        // selects the year-dependent behaviour below, such as the filter change and the CTE
        // descriptor value.
        short hold_yearmodel = Convert.ToInt16("20" + yearXXYY.Substring(0, 2));
        // From fall year 2026 on, WBL leaves the filter. For example, "2627" gives 2026, so only
        // IRC and Dual rows are returned.
        if (hold_yearmodel >= 2026)
        {
            extendedNegFilter = " AND h.ProgramCode IN ('IRC','Dual')";
        }

        // The year's school days are loaded once, before the loop. Every row's begin and end date
        // checks reuse this table instead of reloading it.
        DataTable temp_attendance_table = GalmeNia.Common_thread_safe.LoadDays(yearXXYY, myConnection);
        // The query joins ProgramHistory to the year's student table and requires a non-empty
        // StateId in StuContactRefOther. It excludes grade 98 and keeps only the fall year. Both
        // program tables are LEFT JOINed, so a code missing from them still yields a row, with
        // empty names. A NULL start or end year on a catalogue row leaves that bound open.
        // stuRefNum is escaped, and a null becomes an empty match value. Dates are returned as
        // M/D/YYYY text without leading zeros, and a NULL EndDate comes back empty.
        DataTable studentGotten = DataAccess_thread_safe.RunSqlQuerywithDataTable(
            "SELECT s.StuRefNum , s.IsMember , Date_Format(s.DateOfBirth, '%m/%d/%Y') AS BirthDate , " +
            "s.BuildingNumber , s.DbBuildingNumber , " + "s.Grade , s.LastName , " + "s.FirstName , " +
            "IFNULL(s.MiddleName, '') AS MiddleName , " + "IFNULL(s.SuffixName, '') AS SuffixName , " +
            "s.StudentID AS LocalId , " + "h.AutoSequenceID , " + "h.ProgramCode , " +
            "p.ProgramDescription AS ProgramName , " + "p.ProgramType , " +
            "pt.ProgramName AS CCEP_Program_Name, " + "h.CareerPathway , " + "h.IacCode , " + "h.ProgramArea1 , " +
            "h.ProgramArea2 , " + "h.ProgramArea3 , " + "h.ProgramArea4 , " + "h.CertificatedProgramStatus , " +
            "( CASE " + "WHEN h.CareerPathwayStatus = '1' THEN " + "'P' " + "WHEN h.CareerPathwayStatus = '2' THEN " +
            "'C' " + "ELSE '' " + "END " + ") AS CareerPathwayStatus , " + "Date_Format(h.BeginDate, '%c/%e/%Y') AS " +
            "BeginDate , " + "Date_Format(h.EndDate, '%c/%e/%Y') AS EndDate , " + "scro.StateId " +
            "FROM " + hold_tablename_prog_history+" h " + " JOIN " + tablename + " s "+" ON h.StuRefNum = s.StuRefNum " +
            " LEFT JOIN " + hold_tablename_programs + " p" +
            " ON p.ProgramCode=h.ProgramCode "+
            " AND (p.StartYearAsOfFall IS NULL OR p.StartYearAsOfFall <= " + fallYear + ")"+
            " AND (p.EndYearAsOfFall IS NULL OR p.EndYearAsOfFall >= " + fallYear + ") " + 
            " LEFT JOIN " + hold_tablename_cte_ralvoBex_wi + " pt " +
            " ON (pt.ProgramID = h.ProgramType " + " AND (pt.StartYearAsOfFall IS NULL OR pt.StartYearAsOfFall <= " +
            hold_yearmodel + ") " + " AND (pt.EndYearAsOfFall IS NULL OR pt.EndYearAsOfFall >= " + hold_yearmodel + ") ) " +
            " JOIN " + otherTablename + " scro " + " ON s.StuRefNum = scro.StuRefNum " + " WHERE h.StuRefNum='" +
            MySqlHelper.EscapeString(stuRefNum ?? "") + "' " + "AND s.Grade!=98 " + extendedNegFilter + " " + "AND h.YearAsOfFall=" + fallYear +
            "  " + "AND scro.StateId <> '' " + ";", myConnection
            );

        // Unlike fallYear, this takes characters 3 and 4. "2526" gives 2026, the spring year, not
        // 2025.
        short yearmodel =
            Convert.ToInt16("20" + yearXXYY.Substring(2, 2)); //Needs to be xxyy Notice  2nd TWO chars are grabbed

        // One API client is built from the caller's configuration and reused for every post in the
        // loop.
        StudentCTEProgramAssociationsApi apiV7 = new StudentCTEProgramAssociationsApi(clientConfigV7);
        long leaId = GalmeNia.Common_thread_safe.GetLeaId(myConnection, yearXXYY);
        // Each returned row ends in exactly one of four outcomes: a post with a report row, a date
        // or program-name error row, or nothing at all when the code is "N" or matches no branch.
        for (int i = 0; i < studentGotten.Rows.Count; i++) //loop and write out a bunch on connections per student
        {
            // The names are used only to label report rows. The career pathway and IAC values feed
            // the CTE service in the CTE and CCEP branches.
            string hold_LastName = studentGotten.Rows[i]["LastName"].ToString();
            string hold_FirstName = studentGotten.Rows[i]["FirstName"].ToString();
            string hold_BeginDate = studentGotten.Rows[i]["BeginDate"].ToString();
            string hold_CareerPathway = studentGotten.Rows[i]["CareerPathway"].ToString();
            string hold_IacCode = studentGotten.Rows[i]["IacCode"].ToString();

            // The begin date is checked before anything is built. A failing date skips the post
            // entirely and falls to the begin date error row at the end of the loop.
            if (PelvoDex.ProgramHistory.IsValidProgramAssociationBeginDate(
                    hold_BeginDate, temp_attendance_table, yearXXYY, myConnection
                    ))
            {
                // hold_EndDate is declared here so the end date error row in the else branch below
                // can also show it.
                string hold_EndDate = studentGotten.Rows[i]["EndDate"].ToString();
                // The end date must also pass before any association is built. An empty end date
                // is handled by this check, since the later branches only set EndDate when the
                // text is non-empty.
                if (PelvoDex.ProgramHistory.IsValidProgramAssociationEndDate(
                        hold_EndDate, temp_attendance_table, yearXXYY, myConnection
                        ))
                {
                    // The school id is looked up from the row's BuildingNumber for the year, not
                    // from the DbBuildingNumber parameter.
                    RalvoBexEducationOrganizationReference educationOrganizationReference =
                        new RalvoBexEducationOrganizationReference(Common_thread_safe.GetSchoolId(studentGotten.Rows[i]["BuildingNumber"].ToString(), myConnection, yearXXYY));
                    // The student reference uses the stateId argument for every row, not the
                    // scro.StateId column the query returns.
                    RalvoBexStudentReference studentReference = new RalvoBexStudentReference(stateId);
                    // The branches below compare this value as exact, case-sensitive strings. A
                    // code matching none of them produces no post and no report row.
                    string ProgramCode = studentGotten.Rows[i]["ProgramCode"].ToString();

                    // Rows coded "N" are skipped silently, without a report row.
                    if (ProgramCode != "N")
                    {
                    if (ProgramCode == "CTE")
                    {
                        //FALL2026LAW
                        string temp_ProgramName = studentGotten.Rows[i]["ProgramName"].ToString();
                        // The program type descriptor value depends on the year. Before fall 2026
                        // it is the short code "CTE"; from 2026 on it is the spelled-out "Career
                        // and Technical Education". In both cases the program name is
                        // ProgramDescription from static_programs_ralvobex.
                        RalvoBexProgramReference programReference = new RalvoBexProgramReference(48856, temp_ProgramName,
                            hold_yearmodel < 2026 ? 
                                GetDescriptorURLandValue(nameof(RalvoBexDescriptorTypes.ProgramTypeDescriptor), "CTE",
                                    DateTime.Now, ref dt_AllDescriptors, ref dt_detail) :
                                GetDescriptorURLandValue(nameof(RalvoBexDescriptorTypes.ProgramTypeDescriptor), "Career and Technical Education",
                                    DateTime.Now, ref dt_AllDescriptors, ref dt_detail)
                            );

                        //Must have a Program, ProgramType that is CTE
                        //CteProgramServices: Which Cte program(s) is this student in? 
                        //Service and CareerPathway and Iac 
                        Guid beginDateId = default(Guid);
                        // Every branch builds the association the same way: an id string from
                        // default(Guid), the parsed begin date, and the three references. All
                        // remaining constructor parameters are null and set afterwards through
                        // properties. DateTime.Parse reads the M/D/YYYY text under the current
                        // culture.
                        RalvoBexStudentCTEProgramAssociation association = new RalvoBexStudentCTEProgramAssociation(
                            beginDateId.ToString(),
                            DateTime.Parse(hold_BeginDate),
                            educationOrganizationReference,
                            programReference,
                            studentReference,
                            null, null, null, null, null, null, null, null, null, null, null
                            );
                        //ALSO-->NOTE: csProgramServices and CareerPathway and Iac have to be grabbed  from joined up buidling song ding

                        string hold_p_Area1 = studentGotten.Rows[i]["ProgramArea1"].ToString();
                        string hold_p_Area2 = studentGotten.Rows[i]["ProgramArea2"].ToString();
                        string hold_p_Area3 = studentGotten.Rows[i]["ProgramArea3"].ToString();
                        string hold_p_Area4 = studentGotten.Rows[i]["ProgramArea4"].ToString();
                        // The CTE branch sends exactly one program service, built from this row's
                        // career pathway and IAC code.
                        List<RalvoBexStudentCTEProgramAssociationCTEProgramService> hold_cteProgramServices =
                            new List<RalvoBexStudentCTEProgramAssociationCTEProgramService>();
                        // The service descriptor is looked up with the CareerPathway value. The
                        // IAC code is passed as the second constructor argument as-is, without a
                        // descriptor lookup.
                        RalvoBexStudentCTEProgramAssociationCTEProgramService cteService =
                            new
                              RalvoBexStudentCTEProgramAssociationCTEProgramService(
                                  GetDescriptorURLandValue(
                                      nameof(RalvoBexDescriptorTypes.CTEProgramServiceDescriptor), hold_CareerPathway,
                                      DateTime.Now, ref dt_AllDescriptors, ref dt_detail
                                      ),
                                  hold_IacCode, null, null, null
                                  );
                        hold_cteProgramServices.Add(cteService);
                        //Only one CTE for CCEP in 2019
                        association.CteProgramServices = hold_cteProgramServices;
                        //NOTE on program Areas: There could be up to 4. SOAP builds .CTEConcentration object
                        //At the level of the RalvoBexStudentCTEProgramAssociation

                        List<WiStudentCTEProgramAssociationCTEConcentrationCteProgramArea>
                            CTEConcentrationCTEProgramArea =
                                new List<WiStudentCTEProgramAssociationCTEConcentrationCteProgramArea>();
                        List<WiStudentCTEProgramAssociationCTEConcentrationCteProgramArea>
                            theAreas = new List<WiStudentCTEProgramAssociationCTEConcentrationCteProgramArea>();
                        //Can be up to 4 CteProgramAreas. Can't be "NONE"
                        int counter = 0;
                        // A program area of "0" means that slot is empty. Each other area becomes
                        // a descriptor URI ending in the area value, so up to four areas can be
                        // sent. For example, areas 3, 0, 7 and 0 give two entries and counter 2.
                        if (hold_p_Area1 != "0")
                        {
                            WiStudentCTEProgramAssociationCTEConcentrationCteProgramArea cteProgramArea1 =
                                new WiStudentCTEProgramAssociationCTEConcentrationCteProgramArea("uri://dpi.wi.gov/CteProgramAreaDescriptor#" + hold_p_Area1);
                            theAreas.Add(cteProgramArea1);
                            counter += 1;
                        }

                        if (hold_p_Area2 != "0")
                        {
                            WiStudentCTEProgramAssociationCTEConcentrationCteProgramArea cteProgramArea2 =
                                new WiStudentCTEProgramAssociationCTEConcentrationCteProgramArea("uri://dpi.wi.gov/CteProgramAreaDescriptor#" + hold_p_Area2);
                            theAreas.Add(cteProgramArea2);
                            counter += 1;
                        }

                        if (hold_p_Area3 != "0")
                        {
                            WiStudentCTEProgramAssociationCTEConcentrationCteProgramArea cteProgramArea3 =
                                new WiStudentCTEProgramAssociationCTEConcentrationCteProgramArea("uri://dpi.wi.gov/CteProgramAreaDescriptor#" + hold_p_Area3);
                            theAreas.Add(cteProgramArea3);
                            counter += 1;
                        }

                        if (hold_p_Area4 != "0")
                        {
                            WiStudentCTEProgramAssociationCTEConcentrationCteProgramArea cteProgramArea4 =
                                new WiStudentCTEProgramAssociationCTEConcentrationCteProgramArea("uri://dpi.wi.gov/CteProgramAreaDescriptor#" + hold_p_Area4);
                            theAreas.Add(cteProgramArea4);
                            counter += 1;
                        }

                        // EndDate is set only when the query returned text. A NULL end date
                        // becomes an empty string and leaves the association open-ended.
                        if (hold_EndDate != "")
                        {
                            association.EndDate = DateTime.Parse(hold_EndDate);
                        }

                        // The Wi extension is attached only when at least one area was collected,
                        // so an association never carries an empty area list.
                        if (counter > 0)
                        {
                            WiStudentCTEProgramAssociationExtension holdwi =
                                new WiStudentCTEProgramAssociationExtension(null, theAreas);
                            StudentCTEProgramAssociationExtensions extensions =
                                new StudentCTEProgramAssociationExtensions(null);
                            extensions.Wi = holdwi;
                            association.Ext = extensions;
                        }

                        // status_code stays 0 only if the post neither returns nor throws. On
                        // success it holds the HTTP status. An ApiException supplies its error
                        // code and message instead, and any other exception type is not caught
                        // here and leaves the method.
                        int status_code = 0;
                        string error_message = "";
                        try
                        {
                            status_code = apiV7.PostStudentCTEProgramAssociationWithHttpInfo(association)
                                .StatusCode;
                        }
                        catch (DormeRel.Sdk.Client.ApiException ex)
                        {
                            status_code = ex.ErrorCode;
                            error_message = ex.Message;
                        }

                        // One report row is written per post, success or failure. It records the
                        // student name, the status with the program name and error text, and the
                        // serialized JSON that was sent.
                        DataRow dr = dt_detail.NewRow();
                        dr["ERROR_STU"] = "Student: " + hold_LastName + ", " + hold_FirstName;
                        dr["ERROR"] = status_code + " " + "SendOneStuCteProgAssoc " + temp_ProgramName + " " + error_message;
                        dr["ERROR_CODE"] = status_code.ToString();
                        dr["JSON_SENT"] = association.ToJson();
                        // The reporting helper adds the row to dt_detail, tagged as a CTE program
                        // association Post.
                        IxteZa.Reporting.AddCountableRowToRalvoBexReportWithDefaults(dr,
                            IxteZa.Reporting.RalvoBexResourceTypes.StudentCareerTechnicalEducationProgramAssociation, "Post", ref dt_detail);
                    }
                    else if (ProgramCode == "CCEP")
                    {
                        // CCEP rows take their name from the career education program table, not
                        // from static_programs_ralvobex.
                        string temp_ProgramName = studentGotten.Rows[i]["CCEP_Program_Name"].ToString();
                        // CCEP uses the career education program name and the fixed descriptor
                        // value "Certified". It does not vary by year.
                        RalvoBexProgramReference programReference = new RalvoBexProgramReference(48856, temp_ProgramName,
                            GetDescriptorURLandValue(nameof(RalvoBexDescriptorTypes.ProgramTypeDescriptor), "Certified",
                                DateTime.Now, ref dt_AllDescriptors, ref dt_detail)
                            );

                        //Must have a Program, ProgramType that is CTE
                        //CteProgramServices: Which Cte program(s) is this student in? 
                        //Service and CareerPathway and Iac 
                        Guid beginDateId = default(Guid);
                        RalvoBexStudentCTEProgramAssociation association = new RalvoBexStudentCTEProgramAssociation(
                            beginDateId.ToString(),
                            DateTime.Parse(hold_BeginDate),
                            educationOrganizationReference,
                            programReference,
                            studentReference,
                            null, null, null, null, null, null, null, null, null, null, null
                            );
                        // The end date is set after construction, the same way as in every other
                        // branch: only when the text is non-empty.
                        if (hold_EndDate != "")
                        {
                            association.EndDate = DateTime.Parse(hold_EndDate);
                        }

                        List<RalvoBexStudentCTEProgramAssociationCTEProgramService> hold_cteProgramServices =
                            new List<RalvoBexStudentCTEProgramAssociationCTEProgramService>();
                        RalvoBexStudentCTEProgramAssociationCTEProgramService cteService =
                            new
                              RalvoBexStudentCTEProgramAssociationCTEProgramService(
                                  GetDescriptorURLandValue(
                                      nameof(RalvoBexDescriptorTypes.CTEProgramServiceDescriptor), hold_CareerPathway,
                                      DateTime.Now, ref dt_AllDescriptors, ref dt_detail
                                      ),
                                  hold_IacCode, null, null, null
                                  );
                        // CCEP sends the same single service as CTE, built from the career pathway
                        // and IAC code, but no program areas.
                        hold_cteProgramServices.Add(cteService);
                        //Only one CTE for CCEP in 2019
                        association.CteProgramServices = hold_cteProgramServices;
                        string hold_CertificatedProgramStatus =
                            studentGotten.Rows[i]["CertificatedProgramStatus"].ToString();
                        // A status of "0" means none is sent. Any other value is uppercased before
                        // the descriptor lookup, so "c" and "C" resolve to the same descriptor.
                        if (hold_CertificatedProgramStatus != "0")
                        {
                            WiStudentCTEProgramAssociationExtension extension =
                                new WiStudentCTEProgramAssociationExtension(GetDescriptorURLandValue(
                                        nameof(RalvoBexDescriptorTypes.CertificatedProgramStatusDescriptor), hold_CertificatedProgramStatus.ToUpper(),
                                        DateTime.Now, ref dt_AllDescriptors, ref dt_detail), null);
                            StudentCTEProgramAssociationExtensions extensions =
                                new StudentCTEProgramAssociationExtensions(null);
                            extensions.Wi = extension;
                            association.Ext = extensions;
                        }

                        int status_code = 0;
                        string error_message = "";
                        try
                        {
                            status_code = apiV7.PostStudentCTEProgramAssociationWithHttpInfo(association)
                                .StatusCode;
                        }
                        catch (DormeRel.Sdk.Client.ApiException ex)
                        {
                            status_code = ex.ErrorCode;
                            error_message = ex.Message;
                        }
                        DataRow dr = dt_detail.NewRow();
                        dr["ERROR_STU"] = "Student: " + hold_LastName + ", " + hold_FirstName;
                        dr["ERROR"] = status_code + " " + "SendOneStuCteProgAssoc " + temp_ProgramName + " " + error_message;
                        dr["ERROR_CODE"] = status_code.ToString();
                        dr["JSON_SENT"] = association.ToJson();
                        IxteZa.Reporting.AddCountableRowToRalvoBexReportWithDefaults(dr,
                            IxteZa.Reporting.RalvoBexResourceTypes.StudentCareerTechnicalEducationProgramAssociation, "Post", ref dt_detail);
                    }
                    else if (ProgramCode == "NCCEP")
                    {
                        //Not a CTE, but keep all the CTE apparatus
                        string temp_ProgramName = studentGotten.Rows[i]["CCEP_Program_Name"].ToString();
                        // An NCCEP row must name its program. If the name is "Not Specified", the
                        // row is reported with code "000" instead of being posted.
                        if (temp_ProgramName != "Not Specified")
                        {
                            //CCEP is a programType, has to be a program
                            RalvoBexProgramReference programReference = new RalvoBexProgramReference(48856, temp_ProgramName,
                                GetDescriptorURLandValue(nameof(RalvoBexDescriptorTypes.ProgramTypeDescriptor), "Non Certified",
                                    DateTime.Now, ref dt_AllDescriptors, ref dt_detail)
                                );

                            //Must have a Program, ProgramType that is CTE
                            //CteProgramServices: Which Cte program(s) is this student in? 
                            //Service and CareerPathway and Iac 
                            Guid beginDateId = default(Guid);
                            // NCCEP posts only the references and dates, with descriptor value
                            // "Non Certified". It sends no services and no extension.
                            RalvoBexStudentCTEProgramAssociation association = new RalvoBexStudentCTEProgramAssociation(
                                beginDateId.ToString(),
                                DateTime.Parse(hold_BeginDate),
                                educationOrganizationReference,
                                programReference,
                                studentReference,
                                null, null, null, null, null, null, null, null, null, null, null
                                );
                            if (hold_EndDate != "")
                            {
                                association.EndDate = DateTime.Parse(hold_EndDate);
                            }

                            int status_code = 0;
                            string error_message = "";
                            try
                            {
                                status_code = apiV7.PostStudentCTEProgramAssociationWithHttpInfo(association)
                                    .StatusCode;
                            }
                            catch (DormeRel.Sdk.Client.ApiException ex)
                            {
                                status_code = ex.ErrorCode;
                                error_message = ex.Message;
                            }
                            DataRow dr = dt_detail.NewRow();
                            dr["ERROR_STU"] = "Student: " + hold_LastName + ", " + hold_FirstName;
                            dr["ERROR"] = status_code + " " + "SendOneStuCteProgAssoc " + temp_ProgramName + " " + error_message;
                            dr["ERROR_CODE"] = status_code.ToString();
                            dr["JSON_SENT"] = association.ToJson();
                            IxteZa.Reporting.AddCountableRowToRalvoBexReportWithDefaults(dr,
                                IxteZa.Reporting.RalvoBexResourceTypes.StudentCareerTechnicalEducationProgramAssociation, "Post", ref dt_detail);
                        }
                        else
                        {
                            // No JSON is recorded in this row because nothing was sent. The code
                            // "000" marks it as a local rejection rather than an HTTP status.
                            DataRow dr = dt_detail.NewRow();
                            dr["ERROR_STU"] = "Student: " + hold_LastName + ", " + hold_FirstName;
                            dr["ERROR"] =
                                "Non Certified Career Education Program in Program History requires a program name to be specified.";
                            dr["ERROR_CODE"] = "000";
                            IxteZa.Reporting.AddCountableRowToRalvoBexReportWithDefaults(dr,
                            IxteZa.Reporting.RalvoBexResourceTypes.StudentCareerTechnicalEducationProgramAssociation, "Post", ref dt_detail);
                        }
                    }
                    else if (ProgramCode == "SERCPP")
                    {
                        // SERCPP rows use the program description from static_programs_ralvobex, and
                        // the descriptor value "SERCP".
                        string temp_ProgramName = studentGotten.Rows[i]["ProgramName"].ToString();
                        // SERCPP takes its name from static_programs_ralvobex and uses the fixed
                        // descriptor value "SERCP". It sends no services and no program areas.
                        RalvoBexProgramReference programReference = new RalvoBexProgramReference(48856, temp_ProgramName,
                            GetDescriptorURLandValue(nameof(RalvoBexDescriptorTypes.ProgramTypeDescriptor),
                                "SERCP", DateTime.Now,
                                ref dt_AllDescriptors, ref dt_detail)
                            );
                        //Must have a Program, ProgramType that is CTE
                        //CteProgramServices: Which Cte program(s) is this student in? 
                        //Service and CareerPathway and Iac 
                        Guid beginDateId = default(Guid);
                        RalvoBexStudentCTEProgramAssociation association = new RalvoBexStudentCTEProgramAssociation(
                            beginDateId.ToString(),
                            DateTime.Parse(hold_BeginDate),
                            educationOrganizationReference,
                            programReference,
                            studentReference,
                            null, null, null, null, null, null, null, null, null, null, null
                            );
                        //Only special edge case here
                        string careerPathwayStatus = studentGotten.Rows[i]["CareerPathwayStatus"].ToString();
                        // The query maps CareerPathwayStatus 1 to "P" and 2 to "C", and anything
                        // else to an empty string. An empty value means no extension is attached.
                        // Otherwise the letter is appended to the status descriptor URI, which is
                        // passed as the extension's first argument.
                        if (careerPathwayStatus != "")
                        {
                            WiStudentCTEProgramAssociationExtension holdwi =
                                new WiStudentCTEProgramAssociationExtension(
                                    "uri://dpi.wi.gov/StateEndorsedRegionalCareerPathwayStatusDescriptor#" +
                                    careerPathwayStatus, null);
                            StudentCTEProgramAssociationExtensions extensions =
                                new StudentCTEProgramAssociationExtensions(null);
                            extensions.Wi = holdwi;
                            association.Ext = extensions;
                        }

                        if (hold_EndDate != "")
                        {
                            association.EndDate = DateTime.Parse(hold_EndDate);
                        }

                        int status_code = 0;
                        string error_message = "";
                        try
                        {
                            status_code = apiV7.PostStudentCTEProgramAssociationWithHttpInfo(association)
                                .StatusCode;
                        }
                        catch (DormeRel.Sdk.Client.ApiException ex)
                        {
                            status_code = ex.ErrorCode;
                            error_message = ex.Message;
                        }
                        DataRow dr = dt_detail.NewRow();
                        dr["ERROR_STU"] = "Student: " + hold_LastName + ", " + hold_FirstName;
                        dr["ERROR"] = status_code + " " + "SendOneStuCteProgAssoc " + temp_ProgramName + " " + error_message;
                        dr["ERROR_CODE"] = status_code.ToString();
                        dr["JSON_SENT"] = association.ToJson();
                        IxteZa.Reporting.AddCountableRowToRalvoBexReportWithDefaults(dr,
                            IxteZa.Reporting.RalvoBexResourceTypes.StudentCareerTechnicalEducationProgramAssociation, "Post", ref dt_detail);
                    }            
                    else if (ProgramCode == "IRC"  || 
                             ProgramCode == "WBL")
                    {
                        string temp_ProgramName = studentGotten.Rows[i]["CCEP_Program_Name"].ToString();
                        // For IRC and WBL, the ProgramCode itself is the program type descriptor
                        // value looked up. The name comes from the career education program table.
                        RalvoBexProgramReference programReference = new RalvoBexProgramReference(48856, temp_ProgramName,
                            GetDescriptorURLandValue(nameof(RalvoBexDescriptorTypes.ProgramTypeDescriptor), 
                                ProgramCode, DateTime.Now,
                                ref dt_AllDescriptors, ref dt_detail)
                            );
                        //Must have a Program, ProgramType that is CTE
                        //CteProgramServices: Which Cte program(s) is this student in? 
                        //Service and CareerPathway and Iac 
                        Guid beginDateId = default(Guid);
                        RalvoBexStudentCTEProgramAssociation association = new RalvoBexStudentCTEProgramAssociation(
                            beginDateId.ToString(),
                            DateTime.Parse(hold_BeginDate),
                            educationOrganizationReference,
                            programReference,
                            studentReference,
                            null, null, null, null, null, null, null, null, null, null, null
                            );
                        // Only IRC carries a certificated program status. WBL rows are posted
                        // without an extension.
                        if (ProgramCode == "IRC")
                        {
                            string hold_CertificatedProgramStatus =
                                studentGotten.Rows[i]["CertificatedProgramStatus"].ToString();
                            // As in CCEP, "0" means no status, and any other value is uppercased
                            // before the descriptor lookup.
                            if (hold_CertificatedProgramStatus != "0")
                            {
                                WiStudentCTEProgramAssociationExtension extension =
                                    new WiStudentCTEProgramAssociationExtension(GetDescriptorURLandValue(
                                            nameof(RalvoBexDescriptorTypes.CertificatedProgramStatusDescriptor), hold_CertificatedProgramStatus.ToUpper(),
                                            DateTime.Now, ref dt_AllDescriptors, ref dt_detail), null);
                                StudentCTEProgramAssociationExtensions extensions =
                                    new StudentCTEProgramAssociationExtensions(null);
                                extensions.Wi = extension;
                                association.Ext = extensions;
                            }
                        }

                        if (hold_EndDate != "")
                        {
                            association.EndDate = DateTime.Parse(hold_EndDate);
                        }

                        int status_code = 0;
                        string error_message = "";
                        try
                        {
                            status_code = apiV7.PostStudentCTEProgramAssociationWithHttpInfo(association)
                                .StatusCode;
                        }
                        catch (DormeRel.Sdk.Client.ApiException ex)
                        {
                            status_code = ex.ErrorCode;
                            error_message = ex.Message;
                        }

                        DataRow dr = dt_detail.NewRow();
                        dr["ERROR_STU"] = "Student: " + hold_LastName + ", " + hold_FirstName;
                        dr["ERROR"] = status_code + " " + "SendOneStuCteProgAssoc " + temp_ProgramName + " " + error_message;
                        dr["ERROR_CODE"] = status_code.ToString();
                        dr["JSON_SENT"] = association.ToJson();
                        IxteZa.Reporting.AddCountableRowToRalvoBexReportWithDefaults(dr,
                            IxteZa.Reporting.RalvoBexResourceTypes.StudentCareerTechnicalEducationProgramAssociation, "Post", ref dt_detail);
                    }
                    else if (ProgramCode == "Dual")
                    {
                        string temp_ProgramName = studentGotten.Rows[i]["CCEP_Program_Name"].ToString();
                        // Dual also looks up its own code as the program type descriptor. It posts
                        // only the references and dates, with no services or extension.
                        RalvoBexProgramReference programReference = new RalvoBexProgramReference(48856, temp_ProgramName,
                            GetDescriptorURLandValue(nameof(RalvoBexDescriptorTypes.ProgramTypeDescriptor), ProgramCode, DateTime.Now,
                                ref dt_AllDescriptors, ref dt_detail)
                            );
                        //Must have a Program, ProgramType that is CTE
                        //CteProgramServices: Which Cte program(s) is this student in? 
                        //Service and CareerPathway and Iac 
                        Guid beginDateId = default(Guid);
                        RalvoBexStudentCTEProgramAssociation association = new RalvoBexStudentCTEProgramAssociation(
                            beginDateId.ToString(),
                            DateTime.Parse(hold_BeginDate),
                            educationOrganizationReference,
                            programReference,
                            studentReference,
                            null, null, null, null, null, null, null, null, null, null, null
                            );
                        if (hold_EndDate != "")
                        {
                            association.EndDate = DateTime.Parse(hold_EndDate);
                        }

                        int status_code = 0;
                        string error_message = "";
                        try
                        {
                            // The post and its report row follow the same pattern as the other
                            // branches. One row is added to dt_detail whether the call succeeds or
                            // throws an ApiException.
                            status_code = apiV7.PostStudentCTEProgramAssociationWithHttpInfo(association)
                                .StatusCode;
                        }
                        catch (DormeRel.Sdk.Client.ApiException ex)
                        {
                            status_code = ex.ErrorCode;
                            error_message = ex.Message;
                        }
                        DataRow dr = dt_detail.NewRow();
                        dr["ERROR_STU"] = "Student: " + hold_LastName + ", " + hold_FirstName;
                        dr["ERROR"] = status_code + " " + "SendOneStuCteProgAssoc " + temp_ProgramName + " " + error_message;
                        dr["ERROR_CODE"] = status_code.ToString();
                        dr["JSON_SENT"] = association.ToJson();
                        IxteZa.Reporting.AddCountableRowToRalvoBexReportWithDefaults(dr,
                            IxteZa.Reporting.RalvoBexResourceTypes.StudentCareerTechnicalEducationProgramAssociation, "Post", ref dt_detail);
                    }
                    }
                }                    
                else
                {
                    // An end date outside the school year is reported with the rejected date
                    // appended to the student label and code "000". No association is built or
                    // posted.
                    DataRow dr = dt_detail.NewRow();
                    dr["ERROR_STU"] = "Student: " + hold_LastName + ", " + hold_FirstName + "  End Date: " + hold_EndDate;
                    dr["ERROR"] =
                        "Not a valid end date for this program. Must be blank or have a valid date on or between the First Day of School and the Last Day of School. ";
                    dr["ERROR_CODE"] = "000";
                    IxteZa.Reporting.AddCountableRowToRalvoBexReportWithDefaults(dr,
                    IxteZa.Reporting.RalvoBexResourceTypes.StudentCareerTechnicalEducationProgramAssociation, "Post", ref dt_detail);
                }
            }
            else
            {
                // A begin date outside the school year is reported the same way, showing the
                // rejected begin date. The end date is never examined for this row.
                DataRow dr = dt_detail.NewRow();
                dr["ERROR_STU"] = "Student: " + hold_LastName + ", " + hold_FirstName + "  Begin Date: " + hold_BeginDate;
                dr["ERROR"] = "Not a valid begin date for this program. Must have a valid date on or between the First Day of School and the Last Day of School. ";
                dr["ERROR_CODE"] = "000";
                IxteZa.Reporting.AddCountableRowToRalvoBexReportWithDefaults(dr,
                IxteZa.Reporting.RalvoBexResourceTypes.StudentCareerTechnicalEducationProgramAssociation, "Post", ref dt_detail);
            }
           
        }
    }
}
