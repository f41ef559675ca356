/*
 * Builds a printable list of graduation credit requirements for a chosen graduation year. The
 * first load fills the year drop-down. btn_search_Click reads that year's required courses joined
 * to transcript course details, sorts them by subject, subgroup, name and year, and walks them in
 * order. As it goes it inserts subgroup and subject total rows taken from the requirement tables,
 * along with blank and separator rows. The helper queries all key on SelectedGradYear, so they
 * follow the current drop-down choice, and the result binds to a repeater.
 */
using System;
using System.Data;
using PrireTia;
using TelmeLio;

public partial class print_graduation_credit_requirements : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!Page.IsPostBack)
        {
            CurrentUserSettings.GetCurrentUserPriv(3);
            LoadGradYear();
        }
    }

    protected void LoadGradYear()
    {
        DataTable dt = Common.LoadGraduationYears();

        this.ddlGradYear.DataTextField = "GradYear";
        this.ddlGradYear.DataValueField = "GradYear";
        this.ddlGradYear.DataSource = dt;
        this.ddlGradYear.DataBind();
    }

    private string SelectedGradYear()
    {
        // Parsing to int and back means only plain integer text reaches the SQL the callers build;
        // a non-numeric value throws.
        return Convert.ToInt32(ddlGradYear.SelectedItem.Value).ToString();
    }

    protected void LoadCredReqGradYear()
    {
        string tbl = "creditrequirements_graduationyears";
        string gradYear = SelectedGradYear();

        // FORMAT with 3 renders the figure as text with three decimals. When the year has no row,
        // the label is blanked.
        DataTable dt = DataAccess.RunSqlQuerywithDataTable("SELECT FORMAT(CreditsRequired, 3) AS CreditsRequired FROM " + tbl + " WHERE GraduationYear = " + gradYear + ";");

        if (dt.Rows.Count > 0)
        {
            lbl_GradCredits.Text = dt.Rows[0]["CreditsRequired"].ToString();
        }
        else
        {
            lbl_GradCredits.Text = "";
        }
    }

    /// <summary>
    /// Returns the formatted credits required for one subject in the selected year, or an empty
    /// string when none is stored. Quotes in the ID are doubled, and null counts as empty.
    /// </summary>
    protected string LoadCredReqSubjectArea(string subID)
    {
        string creditsRequired = "";
        string tbl = "creditrequirements_subjectareas";
        string gradYear = SelectedGradYear();

        DataTable dt = DataAccess.RunSqlQuerywithDataTable("SELECT FORMAT(CreditsRequired, 3) AS CreditsRequired FROM " + tbl + " WHERE GraduationYear = " + gradYear + " AND SubjectID = '" + (subID ?? "").Replace("'", "''") + "';");

        if (dt.Rows.Count > 0)
        {
            creditsRequired = dt.Rows[0]["CreditsRequired"].ToString();
        }

        return creditsRequired;
    }

    /// <summary>
    /// Works like LoadCredReqSubjectArea but for one subgroup; the subgroup text has to parse as an
    /// integer.
    /// </summary>
    protected string LoadCredReqSubgroup(string subjectID, string subgroup)
    {
        string gradYear = SelectedGradYear();
        string tbl = "creditrequirements_subgroups";
        string creditsRequired = "";

        DataTable dt = DataAccess.RunSqlQuerywithDataTable("SELECT FORMAT(CreditsRequired, 3) AS CreditsRequired FROM " + tbl + " WHERE GraduationYear = " + gradYear + " AND SubgroupNumber = " + Convert.ToInt32(subgroup).ToString() + " AND SubjectID = '" + (subjectID ?? "").Replace("'", "''") + "';");


        if (dt.Rows.Count > 0)
        {
            creditsRequired = dt.Rows[0]["CreditsRequired"].ToString();
        }

        return creditsRequired;
    }

    /// <summary>
    /// Counts the subgroup requirement rows stored for the subject in the selected year.
    /// btn_search_Click uses this count to decide whether the last subject gets a group total.
    /// </summary>
    protected int NumOfSubgroups(string subjectID)
    {
        string gradYear = SelectedGradYear();
        string tbl = "creditrequirements_subgroups";

        DataTable dt = DataAccess.RunSqlQuerywithDataTable("SELECT FORMAT(CreditsRequired, 3) AS CreditsRequired FROM " + tbl + " WHERE GraduationYear = " + gradYear + " AND SubjectID = '" + (subjectID ?? "").Replace("'", "''") + "';");

        return dt.Rows.Count;
    }

    protected void btn_search_Click(object sender, EventArgs e)
    {
        string creditRequirements_Courses = "creditrequirements_courses";
        string transcriptCourses = SqlTableDefinitions.GetABuildingNumTablename("Transcript_Courses");
        string gradYear = SelectedGradYear();
        string subgroup = "";
        string sqlcmd = "";
        short transcriptSchYr;
        string transcriptYearHyphenated;
        string schYr2;
        string subID = "";
        DataRow dr;
        DataTable dtFinal;
        LoadCredReqGradYear();

        sqlcmd = "SELECT crc.GraduationYear, crc.SubjectID, crc.SubGroupNumber, CAST(crc.CourseNumber AS CHAR) AS CourseNumber " +
			", tc.UserCourseID " +
			", crc.TranscriptYear, '' as TranscriptYearHyphenated, tc.CourseName, " +
			"FORMAT(tc.CourseWeight, 3) AS CourseWeight FROM " + creditRequirements_Courses + " crc " +
            "JOIN " + transcriptCourses + " tc ON crc.CourseNumber = tc.CourseNum AND crc.TranscriptYear = tc.Year " +
            "WHERE crc.GraduationYear = " + gradYear + ";";
        DataTable dt = DataAccess.RunSqlQuerywithDataTable(sqlcmd);
        for(int i = 0; i < dt.Rows.Count; i++)
        {
            // From transcript year 2022 on, the displayed course number becomes UserCourseID;
            // CourseNumber was cast to text in the query.
            if (Convert.ToInt32(dt.Rows[i]["TranscriptYear"]) >= 2022)
            {
                dt.Rows[i]["CourseNumber"] = dt.Rows[i]["UserCourseID"];
            }
        }

        // Sorting in a DataView copy puts each subject's subgroups together, and the break logic
        // below depends on that order.
        DataView view = new DataView(dt);
        view.Sort = "SubjectID,SubGroupNumber,CourseName,TranscriptYear";
        DataTable source = view.ToTable();

        dtFinal = new DataTable();
        // Clone copies only the columns, so dtFinal starts empty with the same schema.
        dtFinal = source.Clone();

        // subID and subgroup hold the group currently being printed, starting from the first row.
        if (source.Rows.Count > 0)
        {
            subID = source.Rows[0]["SubjectID"].ToString();
            subgroup = source.Rows[0]["SubGroupNumber"].ToString();
        }

        for (int x = 0; x < source.Rows.Count; x++)
        {
            string curSubID = source.Rows[x]["SubjectID"].ToString();
            string curSubgroup = source.Rows[x]["SubGroupNumber"].ToString();

            // A new subgroup within the same subject closes the previous subgroup with its total
            // and a blank row.
            if (curSubID == subID && curSubgroup != subgroup)
            {
                string creditsRequired = LoadCredReqSubgroup(subID, subgroup);

                dr = dtFinal.NewRow();
                dr["SubjectID"] = "";
                dr["CourseNumber"] = "";
                dr["CourseName"] = "Total for Group " + subgroup;
                dr["TranscriptYearHyphenated"] = "........";
                dr["CourseWeight"] = creditsRequired;
                dtFinal.Rows.Add(dr);

                subgroup = curSubgroup;
                //insert a blank row for a little separation
                dr = dtFinal.NewRow();
                dr["SubjectID"] = " ";
                dr["CourseNumber"] = " ";
                dr["CourseName"] = " ";
                dr["TranscriptYearHyphenated"] = "........";
                dr["CourseWeight"] = "........";
                dtFinal.Rows.Add(dr);
            }

            // A new subject closes both the previous subgroup and the previous subject: group
            // total, blank row, subject total, then a "___" separator row. Both totals are looked
            // up before subID and subgroup move on.
            if (curSubID != subID)
            {
                string creditsRequired = LoadCredReqSubgroup(subID, subgroup);

                dr = dtFinal.NewRow();
                dr["SubjectID"] = "";
                dr["CourseNumber"] = "";
                dr["CourseName"] = "Total for Group " + subgroup;
                dr["TranscriptYearHyphenated"] = "........";
                dr["CourseWeight"] = creditsRequired;
                dtFinal.Rows.Add(dr);

                subgroup = curSubgroup;
                //insert a blank row for a little separation
                dr = dtFinal.NewRow();
                dr["SubjectID"] = " ";
                dr["CourseNumber"] = " ";
                dr["CourseName"] = " ";
                dr["TranscriptYearHyphenated"] = "........";
                dr["CourseWeight"] = "........";
                dtFinal.Rows.Add(dr);

                string creditsRequired2 = LoadCredReqSubjectArea(subID);

                dr = dtFinal.NewRow();
                dr["SubjectID"] = "";
                dr["CourseNumber"] = "";
                dr["CourseName"] = "Total for Subject " + subID;
                dr["TranscriptYearHyphenated"] = "........";
                dr["CourseWeight"] = creditsRequired2;
                dtFinal.Rows.Add(dr);

                subID = curSubID;

                dr = dtFinal.NewRow();
                dr["SubjectID"] = "___";
                dr["CourseNumber"] = " ";
                dr["CourseName"] = " ";
                dr["TranscriptYearHyphenated"] = " ";
                dr["CourseWeight"] = " ";
                dtFinal.Rows.Add(dr);
            }

            //Build Transcript year range
            transcriptSchYr = Convert.ToInt16(source.Rows[x]["TranscriptYear"]);

            // The year range ends at TranscriptYear; for example, 2023 gives "22-23".
            string schYr1 = String.Format("{0:00}", (transcriptSchYr - 1) % 100);
            schYr2 = String.Format("{0:00}", (transcriptSchYr) % 100);
            transcriptYearHyphenated = schYr1 + "-" + schYr2;

            dr = dtFinal.NewRow();
            dr["SubjectID"] = source.Rows[x]["SubjectID"].ToString();
            dr["CourseNumber"] = source.Rows[x]["CourseNumber"].ToString();
            dr["CourseName"] = source.Rows[x]["CourseName"].ToString();
            dr["TranscriptYearHyphenated"] = transcriptYearHyphenated;
            dr["CourseWeight"] = source.Rows[x]["CourseWeight"].ToString();
            dtFinal.Rows.Add(dr);
        }

        // The loop writes totals only when a later row starts a new group, so the last subgroup
        // and subject are closed here. The last group total is added only when the subject has
        // more than one stored subgroup requirement.
        if (source.Rows.Count > 0)
        {
            //Add a subgroup total for the last subgroup
            if (NumOfSubgroups(subID) > 1)
            {
                string creditsRequired = LoadCredReqSubgroup(subID, subgroup);

                dr = dtFinal.NewRow();
                dr["SubjectID"] = "";
                dr["CourseNumber"] = "";
                dr["CourseName"] = "Total for Group";
                dr["TranscriptYearHyphenated"] = ".....";
                dr["CourseWeight"] = creditsRequired;
                dtFinal.Rows.Add(dr);
            }

            //Add a subject area total for the last subject area
            string creditsRequired2 = LoadCredReqSubjectArea(subID);

            dr = dtFinal.NewRow();
            dr["SubjectID"] = "";
            dr["CourseNumber"] = "";
            dr["CourseName"] = "Total for Subject";
            dr["TranscriptYearHyphenated"] = ".....";
            dr["CourseWeight"] = creditsRequired2;
            dtFinal.Rows.Add(dr);

            dr = dtFinal.NewRow();
            dr["SubjectID"] = "___";
            dr["CourseNumber"] = " ";
            dr["CourseName"] = " ";
            dr["TranscriptYearHyphenated"] = " ";
            dr["CourseWeight"] = " ";
            dtFinal.Rows.Add(dr);
        }

        string studentHeaderText;

        studentHeaderText = "Graduation Credit Requirements for Graduation Year " + gradYear;

        this.rpt_grad_credit_requirements.DataSource = dtFinal;
        this.rpt_grad_credit_requirements.DataBind();

        // Print is enabled only when at least one course row was found.
        if (source.Rows.Count == 0)
        {
            this.btn_print.Enabled = false;
        }
        else
        {
            this.btn_print.Enabled = true;
        }

        this.lbl_subheader.Text = studentHeaderText;
        this.lbl_subheader.Visible = true;
        this.ph_total_credits_for_graduation.Visible = true;

        this.update_panel_data.Update();
        this.update_panel_search.Update();
    }
}
