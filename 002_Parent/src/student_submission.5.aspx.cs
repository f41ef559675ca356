/*
 * Finds which students of the family in pFamRefNum still need a contact signature on forms that
 * require one, and shows the signing section if any do. LoadForms reads those forms and builds a
 * WHERE filter and optional JOIN for each form from its stored filter columns. It then runs one
 * query per form over contacts, student-contact links, students and signatures. Each student
 * returned is put in a signed or unsigned table, and only the unsigned count sets ph_sign_forms
 * visibility before update_panel_main is refreshed.
 */
using TelmeLio;
using BririVio.License;
using System;
using System.Data;
using System.Web;
using System.Web.Services;
using System.Web.UI;

public partial class student_submission : System.Web.UI.Page
{
    protected void LoadForms() {
        string formsTable = SqlTableDefinitions.GetAYearTablename("Forms");
        string formSignaturesTable = SqlTableDefinitions.GetAYearTablename("FormSignatures");
        string contactsTable = "Contacts";
        string studentsTable = SqlTableDefinitions.GetAYearTablename("Students");
        string contactRefTable = "StuContactRef";
        // Convert.ToInt32 yields 0 when the session value is null, so the activity join would then
        // match Year = 0.
        int year = Convert.ToInt32(HttpContext.Current.Session["schoolSpecsYear"]);
        int buildingNum = Convert.ToInt32(Lic_Specs.CurrentBuildingSpecs().lic_Number);

        long famRefNum;
        // If pFamRefNum does not parse, famRefNum stays 0 and the per-form queries look up family
        // 0.
        long.TryParse(pFamRefNum, out famRefNum);

        // WHERE 1=2 returns no rows but gives the column layout, so both result tables start empty
        // with a StuRefNum and a ContactSignatureDate column.
        string sqlStatement = "SELECT StuRefNum , '' AS ContactSignatureDate FROM " + formSignaturesTable + " WHERE 1=2;"; // get the structure of the table
        DataTable studentsSigned = DataAccess.RunSqlQuerywithDataTable(sqlStatement);
        DataTable studentsNotSigned = DataAccess.RunSqlQuerywithDataTable(sqlStatement);

        DataTable forms = DataAccess.RunSqlQuerywithDataTable("SELECT DISTINCT FormID , GradeFilter , StudentFilter , CourseFilter , AdvisorFilter , ActivityFilter FROM " + formsTable + " WHERE IsContactSignatureRequired = 1;"); // get distinct forms that require a contact signature

        for (int rowFormCounter = 0; rowFormCounter < forms.Rows.Count; rowFormCounter += 1)
        {
            string filter = "";
            string join = "";

            int formID = Convert.ToInt32(forms.Rows[rowFormCounter]["FormID"]);
            string gradeFilter = forms.Rows[rowFormCounter]["GradeFilter"].ToString();
            string studentFilter = forms.Rows[rowFormCounter]["StudentFilter"].ToString();
            string courseFilter = forms.Rows[rowFormCounter]["CourseFilter"].ToString();
            string advisorFilter = forms.Rows[rowFormCounter]["AdvisorFilter"].ToString();
            string uddaFilter = forms.Rows[rowFormCounter]["ActivityFilter"].ToString();

            // Later non-empty filters overwrite earlier ones, so the order is grade, student,
            // course, advisor, activity; for example, a form with both a grade and an advisor
            // filter is filtered only by the advisor text.
            if (gradeFilter != "") { filter = gradeFilter; }
            if (studentFilter != "") { filter = studentFilter; }
            if (courseFilter != "")
            {
                string gradesTable = SqlTableDefinitions.GetAYearTablename("ScheduleGrades");
                string courseSectionsTable = SqlTableDefinitions.GetYearAndBuildingNumTablename("CourseSections", buildingNum);

                filter = courseFilter;
                join = "JOIN " + gradesTable + " sg ON sg.StuRefNum = s.StuRefNum JOIN " + courseSectionsTable + " cs ON cs.CourseNum = sg.Courses AND cs.SectionID = sg.Sections ";
            }
            // The advisor filter replaces the course filter text but keeps any course JOIN already
            // built.
            if (advisorFilter != "") { filter = advisorFilter; }
            if (uddaFilter != "") {

                string studentUddaTable = SqlTableDefinitions_Thread_Safe.GetABuildingNumTablename("Activities_Student", buildingNum);
                string districtUddaTable = SqlTableDefinitions_Thread_Safe.GetABuildingNumTablename("Activities_Student", 0);

                // The stored activity filter refers to ad.AutoSequenceID, and this rewrites it to
                // the sas alias that the JOIN below introduces.
                uddaFilter = uddaFilter.Replace("ad.AutoSequenceID", "sas.ActivityCodeSequenceID");

                filter = uddaFilter;
                // This replaces any course JOIN, so only the activity tables are joined when both
                // filters are set.
                join = "JOIN " + studentUddaTable + " sas ON s.StuRefNum = sas.StuRefNum AND sas.Year = " + year.ToString() + " ";
            }

            // The trailing AND lets the family condition follow; with no filter, WHERE goes
            // straight to c.FamRefNum.
            if (!string.IsNullOrEmpty(filter)) { filter += " AND "; }

            // LEFT JOIN keeps students with no signature row for this form, and their
            // ContactSignatureDate comes back null.
            DataTable studentsAtForm = DataAccess.RunSqlQuerywithDataTable("SELECT DISTINCT s.StuRefNum , fs.ContactSignatureDate FROM "
                    + contactsTable + " c JOIN " + contactRefTable + " scr ON c.FamRefNum = scr.FamRefNum AND scr.RecordType = 1 JOIN " + studentsTable + " s ON s.StuRefNum = scr.StuRefNum LEFT JOIN " + formSignaturesTable
                    + " fs ON c.FamRefNum = fs.FamRefNum AND fs.FormID = " + formID.ToString() + " " + join + "WHERE " + filter + " c.FamRefNum = " + famRefNum.ToString() + ";"); //run query for each form's student list
            for (int studentCounter = 0; studentCounter < studentsAtForm.Rows.Count; studentCounter += 1)
            {
                long stuRefNum = Convert.ToInt64(studentsAtForm.Rows[studentCounter]["StuRefNum"]);
                string contactSignatureDate = studentsAtForm.Rows[studentCounter]["ContactSignatureDate"].ToString();

                // A null date turns into "" through ToString, so an empty string marks a student
                // as not yet signed.
                if (contactSignatureDate == "") {
                    System.Data.DataRow row = studentsNotSigned.NewRow();
                    row["StuRefNum"] = stuRefNum;
                    row["ContactSignatureDate"] = "";
                    studentsNotSigned.Rows.Add(row);
                } else {
                    System.Data.DataRow row = studentsSigned.NewRow();
                    row["StuRefNum"] = stuRefNum;
                    row["ContactSignatureDate"] = contactSignatureDate;
                    studentsSigned.Rows.Add(row);
                }
            }
        }
        if (studentsNotSigned.Rows.Count > 0)
        {
            //Display the section for forms that haven't been signed yet
            ph_sign_forms.Visible = true;
        }
        else
        {
            ph_sign_forms.Visible = false;
        }
        // Refreshes the update panel so the new visibility is rendered in a partial postback.
        update_panel_main.Update();
    }
}
