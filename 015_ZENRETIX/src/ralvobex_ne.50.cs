/*
 * Rebuilds one school year's rows in the static_RalvobexCourses MySQL table from a fetched course
 * list and logs each course and a summary into the caller's detail DataTable. Both methods follow
 * the same path: fetch every course, clear that year's rows and insert a placeholder row, turn
 * each course into an escaped VALUES tuple, then insert the tuples in batches of about a thousand.
 * UpdateAllCourses reads a course model whose academic subjects form a list. UpdateAllCourses_v6
 * reads the v6 model, which carries one academic subject descriptor string. Progress goes back to
 * the caller through the ref progressmsg and progress2 arguments, which are rewritten as each
 * stage starts.
 */
using GalmeNia;
using SolviVex;
using IxteZa;
using BririVio;
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using MySql.Data.MySqlClient;
using MelbeLix.Sdk.Models.Resources;
using ZENRETIX;
using RalvoBexCourse_v6 = MelbeLix.Sdk.v6.Models.Resources.RalvoBexCourse;
using RalvoBexCourseLevelCharacteristic_v6 = MelbeLix.Sdk.v6.Models.Resources.RalvoBexCourseLevelCharacteristic;

public partial class ralvobex_ne : ralvobex_zenretix
{
    /// <summary>
    /// Runs the fetch, reload and report sequence for the course model with an academic subject
    /// list. dt_detail collects one row per course plus summary rows. progressmsg is used as a
    /// prefix, so each stage message is built from the value it had on entry.
    /// </summary>
    public static void UpdateAllCourses(MySqlConnection myConnection, string yearXXYY, MelbeLix.Sdk.Client.Configuration clientConfigV7, ref DataTable dt_AllDescriptors, ref DataTable dt_detail, ref string progressmsg, ref int progress2)
    {
        Stopwatch sw = Stopwatch.StartNew();
        string vTableName_static_RalvobexCourses = "static_RalvobexCourses";
        // yearXXYY holds two two-digit years; "2324" gives 2023 for spring and 2024 for fall. A
        // string shorter than four characters, or non-digit text, makes Substring or
        // Convert.ToInt16 throw before anything is fetched.
        short vYearAsOfSpring = Convert.ToInt16("20" + yearXXYY.Substring(0, 2));
        short vYearAsOfFall = Convert.ToInt16("20" + yearXXYY.Substring(2, 2));

        // The entry message is kept so later stages can replace, rather than pile up, their
        // suffixes.
        string progressmsg_orig = progressmsg;
        progress2 = 0;
        Int32 totalSchools = 0;
        //------------------------------------------------------------------------------
        Dictionary<string, string> dict_CourseLevelCharacteristicDescriptor = new Dictionary<string, string>();

        List<RalvoBexCourse> courseList = new List<RalvoBexCourse>();
        progressmsg = progressmsg_orig + " - Fetching Courses: ";

        //StateResourceName:
        //https://ods.openedfi.com/data/v3/<year>/ralvoBex/courses

        /*
         Available query options:
            offset
            limit
	        CourseCode	Return Courses by the education organization-assigned course identifier.
	        id	Return the Course by the system-assigned identifier.
	        EducationOrganizationId	Return Courses by the unique education organization id.
	        CareerPathwayDescriptor	Return Courses by the descriptor associated with the course.
         */

        courseList = QueryCourses(clientConfigV7, ref dt_detail, progressmsg, progress2, offset: null, limit: null, courseCode: null, educationOrganizationId: null);

        // A list of zero or one course skips all database work and the timestamp update, and goes
        // to the summary line in the else branch.
        if (courseList.Count > 1)
        {
            // Unlike the other stage messages, this one is appended to the current "Fetching
            // Courses" text.
            progressmsg = progressmsg + " - Preparing Database Table.";
            // The delete runs before the placeholder insert, so a rerun for the same year leaves
            // one placeholder row rather than two.
            DataAccess_thread_safe.RunNonQueryTransaction("DELETE FROM " + vTableName_static_RalvobexCourses + " WHERE YearAsOfSpring=" + vYearAsOfFall.ToString() + ";", myConnection);
            // Placeholder row with course code 0 and title 'Not Specified', written ahead of the
            // fetched courses.
            DataAccess_thread_safe.RunNonQueryTransaction("INSERT INTO " + vTableName_static_RalvobexCourses + " VALUES (" + vYearAsOfFall.ToString() + ", 0, 'Not Specified','','NA','NA','');", myConnection);

            int vCnt = -1;
            List<string> vInsert = new List<string>();
            progressmsg = progressmsg_orig + " - Processing Course records.";
            progress2 = 0;

            foreach (RalvoBexCourse vRalvoBexCourse in courseList)
            {
                vCnt++;
                // Percent of courses handled, rounded down; the 3rd of 8 courses gives floor(3 / 8
                // * 100) = 37.
                progress2 = (int)Math.Floor((Convert.ToDouble(vCnt + 1) / Convert.ToDouble(courseList.Count) * 100.0));
                var IdentificationCodes = vRalvoBexCourse.IdentificationCodes;
                foreach (RalvoBexCourseLevelCharacteristic vRowCourseLevelCharacteristic in vRalvoBexCourse.LevelCharacteristics)
                {
                    string CourseLevelCharacteristicDescriptor = vRowCourseLevelCharacteristic.CourseLevelCharacteristicDescriptor;
                }
                string vCourseTitle = vRalvoBexCourse.CourseTitle;
                vCourseTitle = Common_thread_safe.StringCleaner(vCourseTitle);

                List<RalvoBexCourseAcademicSubject> academicSubjects = vRalvoBexCourse.AcademicSubjects;
                List<string> vAcademicSubjectDescriptors = new List<string>();

                foreach (RalvoBexCourseAcademicSubject vRowAcademicSubject in academicSubjects)
                {
                    string vAcademicSubjectDescriptor = vRowAcademicSubject.AcademicSubjectDescriptor;
                    // Descriptors without the marker are dropped, so a course can end up with an
                    // empty subject column.
                    if (vAcademicSubjectDescriptor.Contains("AcademicSubjectDescriptor#"))
                    {
                        int positionOfCommentSign = vAcademicSubjectDescriptor.IndexOf('#');
                        // Keeps the text after the first '#';
                        // "…/AcademicSubjectDescriptor#Mathematics" becomes "Mathematics".
                        vAcademicSubjectDescriptor = vAcademicSubjectDescriptor.Substring(positionOfCommentSign + 1, vAcademicSubjectDescriptor.Length - (positionOfCommentSign + 1));
                        vAcademicSubjectDescriptors.Add(vAcademicSubjectDescriptor); //62926
                    }

                }
                string vCareerPathwayDescriptor = vRalvoBexCourse.CareerPathwayDescriptor;
                string vCourseCode = vRalvoBexCourse.CourseCode;
                string vCourseDescription = vRalvoBexCourse.CourseDescription;
                // Cut to 90 characters before cleaning, so the limit applies to the raw text and
                // cleaning can only shorten it.
                if (vCourseDescription.Length > 90) { vCourseDescription = vCourseDescription.Substring(0, 90); };
                vCourseDescription = Common_thread_safe.StringCleaner(vCourseDescription);
                vCourseDescription = vCourseDescription.Replace('‾', '-');
                int educationOrgId = Convert.ToInt32(vRalvoBexCourse.EducationOrganizationReference.EducationOrganizationId);

                // One countable detail row with code "004" per course, naming the title, course
                // code and education organization id.
                DataRow vRowToAdd = dt_detail.NewRow();
                vRowToAdd["ERROR_STU"] = "Course: " + vRalvoBexCourse.CourseTitle;
                vRowToAdd["ERROR_CODE"] = "004";
                vRowToAdd["ERROR"] = "State Course Code:" + vRalvoBexCourse.CourseCode.ToString() + "  Ed Org:" + educationOrgId.ToString();
                Reporting.AddCountableRowToRalvoBexReportWithDefaults(vRowToAdd, Reporting.RalvoBexResourceTypes.Courses, "NONE", ref dt_detail);
                // Seven columns in table order: fall year, course code, title, description,
                // comma-joined subjects, career pathway, and an empty last column. Nulls become
                // empty strings, and MySqlHelper.EscapeString escapes quotes and backslashes so
                // each value stays inside its single-quoted literal.
                vInsert.Add(" ( '" + vYearAsOfFall.ToString() + "' , '" + MySqlHelper.EscapeString(vCourseCode ?? "") + "' , '" + MySqlHelper.EscapeString(vCourseTitle ?? "") + "' , '" + MySqlHelper.EscapeString(vCourseDescription ?? "") + "' , '" + MySqlHelper.EscapeString(string.Join(",", vAcademicSubjectDescriptors)) + "' , '" + MySqlHelper.EscapeString(vCareerPathwayDescriptor ?? "") + "' , '')");
            } //foreach

            if (vInsert.Count > 0)
            {
                progressmsg = progressmsg_orig + " - Saving Course records to zenretix.";
                progress2 = 0;
                int vRecordSubSetRemainder = 0;
                // Sends full 1000-row slices while more than vLimit tuples remain past the first.
                // With 2500 tuples the loop sends rows 0–999 and 1000–1999, then stops when 2499 >
                // 3000 fails. With 1001 tuples it sends nothing, and the block below inserts all
                // 1001 at once.
                for (int vRecordSubSet = 0, vLimit = 1000; vRecordSubSet < vInsert.Count - 1 && (vInsert.Count - 1) > vLimit; vRecordSubSet += 1000)
                {
                    DataAccess_thread_safe.RunNonQueryTransaction("INSERT INTO " + vTableName_static_RalvobexCourses + " VALUES " + string.Join(",", vInsert.GetRange(vRecordSubSet, 1000)), myConnection);

                    vRecordSubSetRemainder = vRecordSubSet + 1000;
                    vLimit = vLimit + 1000;
                    // Percent saved so far; after the first slice of 2500 tuples it is floor(1001
                    // / 2500 * 100) = 40.
                    progress2 = (int)Math.Floor((Convert.ToDouble(vRecordSubSetRemainder + 1) / Convert.ToDouble(vInsert.Count) * 100.0));

                }

                // Sends whatever the loop left, 500 rows in the 2500 example. The final progress
                // computes (Count + 1) / Count * 100, which rounds down to 100 for counts above
                // 100.
                if (vInsert.Count > vRecordSubSetRemainder)
                {
                    int vTotalRemain = vInsert.Count - vRecordSubSetRemainder;
                    DataAccess_thread_safe.RunNonQueryTransaction("INSERT INTO " + vTableName_static_RalvobexCourses + " VALUES " + string.Join(",", vInsert.GetRange(vRecordSubSetRemainder, vTotalRemain)), myConnection);
                    vRecordSubSetRemainder = vRecordSubSetRemainder + vTotalRemain;
                    progress2 = (int)Math.Floor((Convert.ToDouble(vRecordSubSetRemainder + 1) / Convert.ToDouble(vInsert.Count) * 100.0));
                }

            }

            // The timestamp is stored under the spring year, while the course rows carry the fall
            // year.
            ralvobex_zenretix.UpdateTimeStamp(vYearAsOfSpring, "lbl_RalvoBex_update_all_courses_timestamp", myConnection);
            // The summary line with code "001" carries the elapsed milliseconds since the start,
            // and the stopwatch is then reset.
            Reporting.addSummaryLineToDetail("Total Courses Found :" + courseList.Count.ToString(), ref dt_detail, Reporting.RalvoBexResourceTypes.Courses, "001", false, "", "", "", sw.ElapsedMilliseconds.ToString());
            sw.Restart();
        }
        else
        {
            // Written when the fetch returned fewer than two courses. It reports the retrieved
            // count against totalSchools and uses code "0".
            Reporting.addSummaryLineToDetail("Courses list size retrieved (" + courseList.Count.ToString() + ") does not match header indicated size :" + totalSchools.ToString(), ref dt_detail, Reporting.RalvoBexResourceTypes.Courses, "0", false, "", "", "", sw.ElapsedMilliseconds.ToString());
            sw.Restart();
        }
        // Reached on both branches, so the caller always sees "Done" and 100 percent.
        progressmsg = progressmsg_orig + " - Done.";
        progress2 = 100;
        DataRow vRowToAdd2 = dt_detail.NewRow();
        // This final countable row with code "001" is added even when nothing was written to the
        // table.
        vRowToAdd2["ERROR"] = "Total Courses Received from " + stateDataSystemBrandname + ":" + courseList.Count.ToString();
        vRowToAdd2["ERROR_CODE"] = "001";
        Reporting.AddCountableRowToRalvoBexReportWithDefaults(vRowToAdd2, Reporting.RalvoBexResourceTypes.Courses, "None", ref dt_detail);
    } //UpdateAllCourses
      //
    public static void UpdateAllCourses_v6(MySqlConnection myConnection, string yearXXYY, MelbeLix.Sdk.Client.Configuration clientConfigV7, ref DataTable dt_AllDescriptors, ref DataTable dt_detail, ref string progressmsg, ref int progress2)
    {
        // Same stages and table layout as UpdateAllCourses, reading the v6 course model through
        // QueryCourses_v6.
        Stopwatch sw = Stopwatch.StartNew(); 
        string vTableName_static_RalvobexCourses = "static_RalvobexCourses";
        short vYearAsOfSpring = Convert.ToInt16("20" + yearXXYY.Substring(0, 2));
        short vYearAsOfFall = Convert.ToInt16("20" + yearXXYY.Substring(2, 2));
        string progressmsg_orig = progressmsg;
        progress2 = 0;
        Int32 totalSchools = 0;
        //------------------------------------------------------------------------------
        Dictionary<string, string> dict_CourseLevelCharacteristicDescriptor = new Dictionary<string, string>();
        List<RalvoBexCourse_v6> vCoursesList = new List<RalvoBexCourse_v6>();

        progressmsg = progressmsg_orig + " - Fetching Courses: ";

        //StateResourceName:
        //https://ods.openedfi.com/data/v3/<year>/ralvoBex/courses

        /*
         Available query options:
            offset
            limit
	        CourseCode	Return Courses by the education organization-assigned course identifier.
	        id	Return the Course by the system-assigned identifier.
	        EducationOrganizationId	Return Courses by the unique education organization id.
	        CareerPathwayDescriptor	Return Courses by the descriptor associated with the course.
        */

        //-------------Appropriate for  v6
        vCoursesList = QueryCourses_v6(clientConfigV7, ref dt_detail, progressmsg, progress2, offset: null, limit: null, courseCode: null, educationOrganizationId: null);
        // As in UpdateAllCourses, fewer than two courses skips the delete, inserts and timestamp
        // update.
        if (vCoursesList.Count > 1)
        {
            progressmsg = progressmsg + " - Preparing Database Table.";
            // Clears this year's rows, then writes the 'Not Specified' placeholder before the
            // fetched courses.
            DataAccess_thread_safe.RunNonQueryTransaction("DELETE FROM " + vTableName_static_RalvobexCourses + " WHERE YearAsOfSpring=" + vYearAsOfFall.ToString() + ";", myConnection);
            DataAccess_thread_safe.RunNonQueryTransaction("INSERT INTO " + vTableName_static_RalvobexCourses + " VALUES (" + vYearAsOfFall.ToString() + ", 0, 'Not Specified','','NA','NA','');", myConnection);

            int vCnt = -1;
            List<string> vInsert = new List<string>();
            progressmsg = progressmsg_orig + " - Processing Course records.";
            progress2 = 0;

            foreach (RalvoBexCourse_v6 vRalvoBexCourse in vCoursesList)
            {
                vCnt++;
                progress2 = (int)Math.Floor((Convert.ToDouble(vCnt + 1) / Convert.ToDouble(vCoursesList.Count) * 100.0));

                var vIdentificationCodes = vRalvoBexCourse.IdentificationCodes;
                foreach (RalvoBexCourseLevelCharacteristic_v6 vRowCourseLevelCharacteristic in vRalvoBexCourse.LevelCharacteristics)
                {
                    string vCourseLevelCharacteristicDescriptor = vRowCourseLevelCharacteristic.CourseLevelCharacteristicDescriptor;
                }
                string vCourseTitle = vRalvoBexCourse.CourseTitle;
                vCourseTitle = Common_thread_safe.StringCleaner(vCourseTitle);

                // Starts empty, so a null descriptor or one without the marker is stored as an
                // empty subject column.
                String vAcademicSubjectDescriptor = "";
                if (vRalvoBexCourse.AcademicSubjectDescriptor != null)
                {
                    if (vRalvoBexCourse.AcademicSubjectDescriptor.Contains("AcademicSubjectDescriptor#"))
                    {
                        vAcademicSubjectDescriptor = vRalvoBexCourse.AcademicSubjectDescriptor;
                        int positionOfCommentSign = vAcademicSubjectDescriptor.IndexOf('#');
                        // Takes the text after the first '#', giving a single subject rather than
                        // a comma-joined list.
                        vAcademicSubjectDescriptor = vAcademicSubjectDescriptor.Substring(positionOfCommentSign + 1, vAcademicSubjectDescriptor.Length - (positionOfCommentSign + 1));
                    }

                }
                string vCareerPathwayDescriptor = vRalvoBexCourse.CareerPathwayDescriptor;
                string vCourseCode = vRalvoBexCourse.CourseCode;

                string vCourseDescription = vRalvoBexCourse.CourseDescription;
                // Truncated to 90 characters before cleaning, and '‾' is then replaced with '-' as
                // in UpdateAllCourses.
                if (vCourseDescription.Length > 90) { vCourseDescription = vCourseDescription.Substring(0, 90); };
                vCourseDescription = Common_thread_safe.StringCleaner(vCourseDescription);
                vCourseDescription = vCourseDescription.Replace('‾', '-');
                int educationOrgId = Convert.ToInt32(vRalvoBexCourse.EducationOrganizationReference.EducationOrganizationId);

                DataRow vRowToAdd = dt_detail.NewRow();
                vRowToAdd["ERROR_STU"] = "Course: " + vRalvoBexCourse.CourseTitle;
                vRowToAdd["ERROR_CODE"] = "004";
                vRowToAdd["ERROR"] = "State Course Code:" + vRalvoBexCourse.CourseCode.ToString() + "  Ed Org:" + educationOrgId.ToString();
                Reporting.AddCountableRowToRalvoBexReportWithDefaults(vRowToAdd, Reporting.RalvoBexResourceTypes.Courses, "NONE", ref dt_detail);
                // Same seven-column tuple as UpdateAllCourses, with the single subject in the
                // fifth position.
                vInsert.Add(" ( '" + vYearAsOfFall.ToString() + "' , '" + MySqlHelper.EscapeString(vCourseCode ?? "") + "' , '" + MySqlHelper.EscapeString(vCourseTitle ?? "") + "' , '" + MySqlHelper.EscapeString(vCourseDescription ?? "") + "' , '" + MySqlHelper.EscapeString(vAcademicSubjectDescriptor ?? "") + "' , '" + MySqlHelper.EscapeString(vCareerPathwayDescriptor ?? "") + "' , '')");
            } //foreach

            if (vInsert.Count > 0)
            {
                progressmsg = progressmsg_orig + " - Saving Course records to zenretix.";
                progress2 = 0;
                int vRecordSubSetRemainder = 0;
                // Same batching rule as UpdateAllCourses: 1000-row slices while more than vLimit
                // tuples remain past the first, and any rest, up to 1001 tuples, in one final
                // statement.
                for (int vRecordSubSet = 0, vLimit = 1000; vRecordSubSet < vInsert.Count - 1 && (vInsert.Count - 1) > vLimit; vRecordSubSet += 1000)
                {
                    DataAccess_thread_safe.RunNonQueryTransaction("INSERT INTO " + vTableName_static_RalvobexCourses + " VALUES " + string.Join(",", vInsert.GetRange(vRecordSubSet, 1000)), myConnection);
                    vRecordSubSetRemainder = vRecordSubSet + 1000;
                    vLimit = vLimit + 1000;
                    progress2 = (int)Math.Floor((Convert.ToDouble(vRecordSubSetRemainder + 1) / Convert.ToDouble(vInsert.Count) * 100.0));
                }

                if (vInsert.Count > vRecordSubSetRemainder)
                {
                    int vTotalRemain = vInsert.Count - vRecordSubSetRemainder;
                    DataAccess_thread_safe.RunNonQueryTransaction("INSERT INTO " + vTableName_static_RalvobexCourses + " VALUES " + string.Join(",", vInsert.GetRange(vRecordSubSetRemainder, vTotalRemain)), myConnection);
                    vRecordSubSetRemainder = vRecordSubSetRemainder + vTotalRemain;
                    progress2 = (int)Math.Floor((Convert.ToDouble(vRecordSubSetRemainder + 1) / Convert.ToDouble(vInsert.Count) * 100.0));
                }

            }

            // Spring-year timestamp and an "001" summary with elapsed time, written only when the
            // inserts ran.
            ralvobex_zenretix.UpdateTimeStamp(vYearAsOfSpring, "lbl_RalvoBex_update_all_courses_timestamp", myConnection);
            Reporting.addSummaryLineToDetail("Total Courses Found :" + vCoursesList.Count.ToString(), ref dt_detail, Reporting.RalvoBexResourceTypes.Courses, "001", false ,"","","",sw.ElapsedMilliseconds.ToString());
            sw.Restart();
        }
        else
        {
            // Short-list branch: reports the retrieved count with code "0" and resets the
            // stopwatch.
            Reporting.addSummaryLineToDetail("Courses list size retrieved (" + vCoursesList.Count.ToString() + ") does not match header indicated size :" + totalSchools.ToString(), ref dt_detail, Reporting.RalvoBexResourceTypes.Courses, "0", false, "", "", "", sw.ElapsedMilliseconds.ToString());
            sw.Restart();
        }
        progressmsg = progressmsg_orig + " - Done.";
        progress2 = 100;
        // A closing countable row with the total received, added on both branches.
        DataRow vRowToAdd2 = dt_detail.NewRow();
        vRowToAdd2["ERROR"] = "Total Courses Received from " + stateDataSystemBrandname + ":" + vCoursesList.Count.ToString();
        vRowToAdd2["ERROR_CODE"] = "001";
        Reporting.AddCountableRowToRalvoBexReportWithDefaults(vRowToAdd2, Reporting.RalvoBexResourceTypes.Courses, "None", ref dt_detail);
    } //UpdateAllCourses_v6
}
