/*
 * Saves gradebook categories and assignments for one course section and grading term, writing
 * straight to per-year, per-building tables through SQL strings built from form controls and
 * hidden fields. Each save button reads the page state, validates points against the competency
 * grade scale, then chooses insert or update by whether the hidden id is above zero. After the row
 * is written, assignment weights in the category are recalculated by the category's weighting mode
 * (by count, by points, or as entered). When benchmarks are licensed, the benchmark-linked weights
 * are recalculated too. Each handler sets which panels are visible and ends with LoadData to
 * redraw the page.
 */
using System;
using System.Web;
using System.Data;

public partial class categories_assignments : System.Web.UI.Page
{
    /// <summary>
    /// Saves the category form. The hidden fields carry the section context set when the page was
    /// loaded, and hdn_category_id chooses the path: above zero updates that category, otherwise a
    /// new row is inserted and its identity is written back to the hidden field so the next save
    /// updates it.
    /// </summary>
    protected void btn_save_category_Click(object sender, EventArgs e)
    {
        int categoryID = Convert.ToInt32(hdn_category_id.Value);
        int courseNum = Convert.ToInt32(hdn_course_number.Value);
        int sectionID = Convert.ToInt32(hdn_course_section_id.Value);
        int termCode = Convert.ToInt32(hdn_grade_term_code.Value);
        // The teacher number is looked up from course and section, not read from the form, and is
        // used in both the INSERT and the WHERE clause of the UPDATE.
        int teacherNum = AldaTor.Gradebook.GetCourseSectionTeacherNumber(courseNum, sectionID);

        bool isGradeScaleBased = Convert.ToBoolean(hdn_IsGradeScaleBased.Value);
        int gradeScaleMax = Convert.ToInt32(hdn_grade_scale_max.Value);

        int calculateOption = Convert.ToInt32(rbl_calculate.SelectedValue);

        // Both table names come from the same helper with different base names, so category and
        // assignment rows are always read and written in the tables of the same year and building.
        string sqlCategoriesTablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_Categories");
        string sqlAssignmentTablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_Assignments");



        string categoryName = txt_category_name.Text.Trim();
        categoryName = GalmeNia.Common_thread_safe.StringCleaner(categoryName);


        // Empty text becomes the unquoted SQL keyword NULL; anything else is cleaned and wrapped
        // in single quotes so it can be pasted into the statement as a string literal.
        string categoryDescription = rad_txt_category_description.Content.Trim();

        if (categoryDescription != "")
        {
            categoryDescription = "'" + GalmeNia.Common_thread_safe.StringCleaner(categoryDescription) + "'";
        }
        else
        {
            categoryDescription = "NULL";
        }

        string categoryDate = txt_category_date.Text.Trim();

        // The date text is reformatted for the database only when present, so a blank date box
        // stores NULL rather than an empty string.
        if (categoryDate != "")
        {
            categoryDate = "'" + GalmeNia.Common_thread_safe.ReformatDateForMySQL(categoryDate) + "'";
        }
        else
        {
            categoryDate = "NULL";
        }

        double categoryWeight = Convert.ToDouble(txt_category_weight.Text);


        bool isSingleCategory = cb_stand_alone.Checked;
        bool isExtraCredit = cb_extra_credit.Checked;

        int assignmentWeights = Convert.ToInt32(ddl_assignment_weights.SelectedValue);
        int avgOption = Convert.ToInt32(rbl_calculate_average_options.SelectedValue);
        int lowScoresToDrop = Convert.ToInt32(txt_low_drop_scores.Text);
        int recentScores = Convert.ToInt32(txt_calculate_average_recent_scores.Text);
        double decayingAverage = Convert.ToDouble(txt_decaying_average.Text);

        // With calculate option 3 the averaging settings are forced to zero and extra credit is
        // turned off, so those choices are not saved even if the form still shows them.
        if (calculateOption == 3)
        {
            isExtraCredit = false;
            avgOption = 0;
            lowScoresToDrop = 0;
            recentScores = 0;
            decayingAverage = 0;
        }





        double categoryMaxScore = Convert.ToDouble(txt_category_max_score.Text);
        int categorySort = Convert.ToInt32(txt_category_sort.Text);
        // ColorTranslator.ToHtml returns an empty string for an empty color, which is replaced by
        // white so CategoryColor always holds a colour string.
        string categoryColor = System.Drawing.ColorTranslator.ToHtml(rad_category_color.SelectedColor);
        if (categoryColor == "")
        {
            categoryColor = "#FFFFFF";
        }


        // The points check applies only to stand-alone categories in a grade-scale section. For
        // example, with a scale max of 4, a stand-alone category with 10 points raises the alert,
        // and the save stops before any SQL runs.
        if (isSingleCategory && isGradeScaleBased && (categoryMaxScore != Convert.ToDouble(gradeScaleMax)))
        {
            // The alert is registered through ScriptManager so it is sent back with the page, and
            // the early return leaves the database and the panels as they were.
            System.Web.UI.ScriptManager.RegisterClientScriptBlock(
            this.Page, typeof(System.Web.UI.Page), "GradeScaleMaxCheck",
            "<script language='javascript'>alert('Course Section is using Competency Based Grading. Category Points must equal the Grade Scale Max of " + gradeScaleMax.ToString() + " '); </script>", false);
            txt_category_max_score.Focus();
            return;
        }





        // An existing category id means update; zero or below means insert.
        if (categoryID > 0)
        {
            // A category that is not stand-alone keeps no date, so the date is cleared before the
            // UPDATE. The category is added to the move-to-category dropdown and selected there.
            if (!isSingleCategory)
            {
                categoryDate = "NULL";
                ddl_category_change.Items.Add(new System.Web.UI.WebControls.ListItem(categoryName, categoryID.ToString()));
                ddl_category_change.SelectedValue = categoryID.ToString();
            }

            // bool.ToString() yields True or False, which goes into the SQL text unquoted for
            // IsSingleAssignmentCategory and IsExtraCredit. The WHERE clause ties the row to
            // teacher, course, section and term as well as the id, so the UPDATE changes nothing
            // unless the category belongs to that context.
            TelmeLio.DataAccess.RunNonQueryTransaction("UPDATE " + sqlCategoriesTablename + " SET CategoryName = '" + categoryName + "' , CategoryDescription = " + categoryDescription + " , CategoryDate = " + categoryDate + " , CategoryPoints = " + categoryMaxScore.ToString() + " , CategoryWeight = " + categoryWeight.ToString() + " , AssignmentWeights = " + assignmentWeights.ToString() + " , CalculateOption = " + avgOption.ToString() + " , LowScoresToDrop = " + lowScoresToDrop.ToString() + " , RecentScores = " + recentScores.ToString() + " , DecayingAverage = " + decayingAverage.ToString() + " , IsSingleAssignmentCategory = " + isSingleCategory.ToString() + " , IsExtraCredit = " + isExtraCredit.ToString() + " , SortOrder = " + categorySort.ToString() + " , CategoryColor = '" + categoryColor + "' WHERE CategoryId = " + categoryID.ToString() + " AND TeacherNumber = " + teacherNum.ToString() + " AND CourseNumber = " + courseNum.ToString() + " AND SectionID = " + sectionID.ToString() + " AND GradeTermCode = " + termCode.ToString() + ";");

            //update the category's assignments to the new methodology
            DataTable dataTableAssignments = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT AssignmentID , AssignmentName , AssignmentDescription , AssignmentPoints , AssignmentWeight FROM " + sqlAssignmentTablename + " WHERE CategoryID = " + categoryID.ToString() + ";");
            // A category with no assignments is counted as 1 so the division below cannot be by
            // zero; the UPDATE that follows then matches no rows.
            double countAssignments = (double)dataTableAssignments.Rows.Count;
            if (countAssignments == 0)
            {
                countAssignments = 1;
            }
            string updateString = "";
            // Weighting mode 1 gives every assignment in the category the same share. For example,
            // 3 assignments get Math.Round(100/3, 1) = 33.3 each, written with a single UPDATE
            // over the category.
            if (assignmentWeights == 1) //weight by assignment count
            {
                double assignmentWeight = 0;
                if (countAssignments > 0)
                {
                    assignmentWeight = Math.Round((100.0 / countAssignments), 1, MidpointRounding.AwayFromZero);
                }

                updateString = "UPDATE " + sqlAssignmentTablename + " SET AssignmentWeight = " + assignmentWeight.ToString() + " WHERE CategoryID = " + categoryID.ToString() + ";";
                TelmeLio.DataAccess.RunNonQueryTransaction(updateString);
            }

            // Weighting mode 2 sets each assignment's weight to its share of the category points
            // entered on the form. For example, 20 points in an 80-point category gives 25.0. All
            // the per-assignment UPDATEs are joined into one string and run in one call.
            if (assignmentWeights == 2) //weight by assignment points
            {
                for (int i = 0; i < dataTableAssignments.Rows.Count; i++)
                {
                    int assignmentID = Convert.ToInt32(dataTableAssignments.Rows[i]["AssignmentID"]);
                    double assignmentPoints = Convert.ToDouble(dataTableAssignments.Rows[i]["AssignmentPoints"]);
                    double assignmentWeight = 0;
                    //assignmentweight = assignmentpoints / categorypoints
                    if (categoryMaxScore > 0)
                    {
                        // A category max of zero or less leaves the weight at 0 rather than
                        // dividing by it.
                        assignmentWeight = Math.Round(((assignmentPoints / categoryMaxScore) * 100), 1, MidpointRounding.AwayFromZero);
                    }
                    updateString = updateString + "UPDATE " + sqlAssignmentTablename + " SET AssignmentWeight = " + assignmentWeight.ToString() + " WHERE AssignmentID = " + assignmentID.ToString() + ";";
                }

                if (updateString.Length > 0)
                {
                    TelmeLio.DataAccess.RunNonQueryTransaction(updateString);
                }
            }


            // Weighting mode 3 keeps the weights already stored on each assignment, so nothing is
            // recalculated here.
            if (assignmentWeights == 3) //weight by assignment weight defined
            {
                //do nothing
            }
        }
        else
        {
            // The new category's identity is returned by the insert helper and becomes the id for
            // the dropdown and the hidden field.
            int resultID = TelmeLio.DataAccess.RunInsertTranReturnIdentity("INSERT INTO " + sqlCategoriesTablename + " (TeacherNumber , CourseNumber , SectionID , GradeTermCode , CategoryName , CategoryDescription , CategoryDate , CategoryPoints , CategoryWeight , AssignmentWeights , CalculateOption , LowScoresToDrop , RecentScores , DecayingAverage , IsSingleAssignmentCategory , IsExtraCredit , SortOrder , CategoryColor ) VALUES (" + teacherNum.ToString() + ", " + courseNum.ToString() + ", " + sectionID.ToString() + ", " + termCode.ToString() + ", '" + categoryName + "', " + categoryDescription + ", " + categoryDate + ", " + categoryMaxScore.ToString() + ", " + categoryWeight.ToString() + ", " + assignmentWeights.ToString() + ", " + avgOption.ToString() + ", " + lowScoresToDrop.ToString() + ", " + recentScores.ToString() + ", " + decayingAverage.ToString() + ", " + isSingleCategory.ToString() + ", " + isExtraCredit.ToString() + ", " + categorySort.ToString() + ", '" + categoryColor + "');");
            hdn_category_id.Value = resultID.ToString();
            // Only categories that are not stand-alone go into the move-to-category dropdown,
            // which matches the update branch above.
            if (!isSingleCategory)
            {
                ddl_category_change.Items.Add(new System.Web.UI.WebControls.ListItem(categoryName, resultID.ToString()));
                ddl_category_change.SelectedValue = resultID.ToString();
            }
        }

        // Records the saved weighting mode in a hidden field so the page's client side knows it
        // after the postback.
        hdn_category_assignment_weight_type.Value = assignmentWeights.ToString();


        // A stand-alone category shows the category panel and the add-category link but hides the
        // delete-category link and every assignment control. A normal category also shows delete
        // and add-assignment.
        if (isSingleCategory)
        {
            ph_category_add_items.Visible = true;
            ph_add_category_link.Visible = true;
            ph_delete_category_link.Visible = false;

            ph_assignment_add_items.Visible = false;
            ph_delete_assignment_link.Visible = false;
            ph_add_assignment_link.Visible = false;
        }
        else
        {
            ph_category_add_items.Visible = true;
            ph_add_category_link.Visible = true;
            ph_delete_category_link.Visible = true;

            ph_assignment_add_items.Visible = false;
            ph_delete_assignment_link.Visible = false;
            ph_add_assignment_link.Visible = true;
        }

        // LoadData runs after the save so the page shows the stored state.
        LoadData();
    }


    /// <summary>
    /// Saves the assignment form. It can move the assignment to another category, then inserts or
    /// updates it. Next it recalculates weights in the target category by that category's stored
    /// weighting mode. When benchmarks are licensed, it refreshes benchmark weights for both the
    /// newly chosen and the previously chosen benchmark.
    /// </summary>
    protected void btn_save_assignment_Click(object sender, EventArgs e)
    {
        // The license flag controls all benchmark work in this handler. When it is off, every
        // benchmark column is written as SQL NULL.
        bool hasBenchmarks = Lic_Specs.CurrentBuildingSpecs().lic_StdsAndBenchmarks;
        int licNum = Convert.ToInt32(Lic_Specs.CurrentBuildingSpecs().lic_Number);

        // These start as the unquoted keyword NULL and are replaced by quoted literals only when a
        // benchmark is selected, so they can be pasted into the SQL either way.
        string subjectAreaID = "NULL";
        string standardID = "NULL";
        string benchmarkGroupID = "NULL";
        string benchmarkID = "NULL";
        string benchmarkWeight = "NULL";
        string instanceID = "NULL";

        // courseNumber stays empty unless a current benchmark is selected, because it is only
        // needed for the benchmark queries.
        string courseNumber = "";
        string sectionID = hdn_course_section_id.Value;
        string termCode = hdn_grade_term_code.Value;

        bool isGradeScaleBased = Convert.ToBoolean(hdn_IsGradeScaleBased.Value);
        int gradeScaleMax = Convert.ToInt32(hdn_grade_scale_max.Value);

        string selectedBenchmarkCurrent = hdn_selected_benchmark_code_current.Value;
        string selectedBenchmarkPrevious = hdn_selected_benchmark_code_previous.Value;


        // The benchmark code is split on the markers @, & and $ in that order. For example,
        // A@B&C$D gives subject area A, standard B, group C and benchmark D. A missing marker
        // makes IndexOf return -1, and Substring then throws on the negative length.
        if (hasBenchmarks && (selectedBenchmarkCurrent != ""))
        {
            int tokenIndexAtStandardID = selectedBenchmarkCurrent.IndexOf("@");
            int tokenIndexStandardID = tokenIndexAtStandardID + 1;
            int tokenIndexAtBenchmarkGroupID = selectedBenchmarkCurrent.IndexOf("&");
            int tokenIndexBenchmarkGroudID = tokenIndexAtBenchmarkGroupID + 1;
            int tokenIndexAtBenchmarkID = selectedBenchmarkCurrent.IndexOf("$");
            int tokenIndexBenchmarkID = tokenIndexAtBenchmarkID + 1;
            int strLength = selectedBenchmarkCurrent.Length;

            subjectAreaID = "'" + GalmeNia.Common_thread_safe.StringCleaner(selectedBenchmarkCurrent.Substring(0, tokenIndexAtStandardID)) + "'";
            standardID = "'" + GalmeNia.Common_thread_safe.StringCleaner(selectedBenchmarkCurrent.Substring(tokenIndexStandardID, tokenIndexAtBenchmarkGroupID - tokenIndexStandardID)) + "'";
            benchmarkGroupID = "'" + GalmeNia.Common_thread_safe.StringCleaner(selectedBenchmarkCurrent.Substring(tokenIndexBenchmarkGroudID, tokenIndexAtBenchmarkID - tokenIndexBenchmarkGroudID)) + "'";
            benchmarkID = "'" + GalmeNia.Common_thread_safe.StringCleaner(selectedBenchmarkCurrent.Substring(tokenIndexBenchmarkID, strLength - tokenIndexBenchmarkID)) + "'";

            courseNumber = Convert.ToInt32(hdn_course_number.Value).ToString();
            // A missing session year converts to 0 and takes the older branch. From 2021 on, the
            // instance id is C followed by the course number as is.
            if (Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]) >= 2021)
            {
                instanceID = "C" + courseNumber;
            }
            else
            {
                // Before 2021 the course number is left-padded to three digits: 7 becomes C007 and
                // 42 becomes C042. A number of four or more digits matches no case, so instanceID
                // keeps the text NULL and is then quoted as 'NULL'.
                switch (courseNumber.Length)
                {
                    case 1:
                        instanceID = "C00" + courseNumber;
                        break;
                    case 2:
                        instanceID = "C0" + courseNumber;
                        break;
                    case 3:
                        instanceID = "C" + courseNumber;
                        break;
                    default:
                        break;
                }
            }
            instanceID = "'" + instanceID + "'";
        }

        // hdn_category_id is the category the assignment was in when loaded, and the dropdown
        // holds the category chosen now. oldCategoryID keeps the first so the points-mode branch
        // can tell that a move happened.
        int categoryID = Convert.ToInt32(hdn_category_id.Value);
        int assignmentID = Convert.ToInt32(hdn_assignment_id.Value);
        int newCategoryID = Convert.ToInt32(ddl_category_change.SelectedValue);
        int oldCategoryID = categoryID;


        // Only an existing assignment can be moved. After the move, categoryID and the hidden
        // field point at the new category, so every query below works on the target category.
        if ((categoryID != newCategoryID) && (assignmentID > 0))
        {
            updateAssignmentCategory(assignmentID, newCategoryID, categoryID);
            categoryID = newCategoryID;
            hdn_category_id.Value = categoryID.ToString();
        }


        string sqlAssignmentTablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_Assignments");
        string sqlCategoriesTablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_Categories");
        
        string assignmentName = txt_assignment_name.Text.Trim();

        assignmentName = GalmeNia.Common_thread_safe.StringCleaner(assignmentName);


        string assignmentDescription = rad_txt_assignment_description.Content.Trim();

        if (assignmentDescription != "")
        {
            assignmentDescription = "'" + GalmeNia.Common_thread_safe.StringCleaner(assignmentDescription) + "'";
        }
        else
        {
            assignmentDescription = "NULL";
        }

        string assignmentDate = txt_assignment_date.Text.Trim();

        if (assignmentDate != "")
        {
            assignmentDate = "'" + GalmeNia.Common_thread_safe.ReformatDateForMySQL(assignmentDate) + "'";
        }
        else
        {
            assignmentDate = "NULL";
        }

        double assignmentMaxScore = Convert.ToDouble(txt_assignment_max_score.Text);
        int assignmentSort = Convert.ToInt32(txt_assignment_sort.Text);

        // Unlike the category check, this applies to every assignment in a grade-scale section.
        // Its points must equal the scale max, and the return happens after any category move
        // above has already run.
        if (isGradeScaleBased && (assignmentMaxScore != Convert.ToDouble(gradeScaleMax)))
        {
            System.Web.UI.ScriptManager.RegisterClientScriptBlock(
            this.Page, typeof(System.Web.UI.Page), "GradeScaleMaxCheck",
            "<script language='javascript'>alert('Course Section is using Competency Based Grading. Assignment Points must equal the Grade Scale Max of " + gradeScaleMax.ToString() + " '); </script>", false);
            txt_assignment_max_score.Focus();
            return;
        }




        // The weight typed on the form is used as is only in weighting mode 3; modes 1 and 2
        // compute their own.
        double assignmentWeight = Convert.ToDouble(txt_assignment_weight.Text);

        //methodology
        string sqlCategoryAssignments = "SELECT a.AssignmentID , a.AssignmentName , a.AssignmentDescription , a.AssignmentPoints , a.AssignmentWeight , c.CategoryPoints , c.AssignmentWeights , c.CategoryID FROM " + sqlCategoriesTablename + " c LEFT JOIN " + sqlAssignmentTablename + " a ON c.CategoryID = a.CategoryID WHERE c.CategoryID = " + categoryID.ToString() + ";";
        DataTable dataTable = TelmeLio.DataAccess.RunSqlQuerywithDataTable(sqlCategoryAssignments);
        int assignmentWeights = Convert.ToInt32(dataTable.Rows[0]["AssignmentWeights"]);
        double categoryMaxScore = Convert.ToDouble(dataTable.Rows[0]["CategoryPoints"]);
        // countAssignments is used as is for updates and increased by one for inserts.
        double countAssignments = AldaTor.Gradebook.GetCategoryAssignmentCount(categoryID);

        string updateCatAssignString = "";


        if (assignmentID > 0)   //update action
        {
            string updateString = "";

            // The edited assignment is written with the equal share, and the same share is then
            // applied to the whole category in the same call. For example, 4 assignments gives
            // 25.0 each. The computed value goes back into the weight box.
            if (assignmentWeights == 1) //weight by assignment count
            {
                double assignmentWeightAdjust = 0;
                //assignmentweight = 100 / count of assignments
                if (countAssignments > 0)
                {
                    assignmentWeightAdjust = Math.Round((100.0 / countAssignments), 1, MidpointRounding.AwayFromZero);
                }

                updateString = "UPDATE " + sqlAssignmentTablename + " SET AssignmentName = '" + assignmentName + "' , AssignmentDescription = " + assignmentDescription + " , AssignmentDate = " + assignmentDate + " , AssignmentPoints = " + assignmentMaxScore.ToString() + " , AssignmentWeight = " + assignmentWeightAdjust.ToString() + " , SortOrder = " + assignmentSort.ToString() + " , SubjectAreaID = " + subjectAreaID + " , StandardID = " + standardID + " , BenchmarkGroupID = " + benchmarkGroupID + " , BenchmarkID = " + benchmarkID + " , InstanceID = " + instanceID + " , BenchmarkAssignmentWeight = " + benchmarkWeight + " WHERE AssignmentID = " + assignmentID.ToString() + ";";


                updateCatAssignString = "UPDATE " + sqlAssignmentTablename + " SET AssignmentWeight = " + assignmentWeightAdjust.ToString() + " WHERE CategoryID = " + categoryID.ToString() + ";";


                TelmeLio.DataAccess.RunNonQueryTransaction(updateString + updateCatAssignString);
                AldaTor.Gradebook.UpdateCategoryPoints(categoryID, licNum);
                txt_assignment_weight.Text = assignmentWeightAdjust.ToString();
            }


            //recalculate assignment weights using assignment points
            if (assignmentWeights == 2) //weight by assignment points
            {
                // The assignment's stored points are found in the category rows just loaded.
                // Select returns an empty array, so [0] throws, if the assignment is not among
                // them.
                double currentPoints = Convert.ToDouble(dataTable.Select("AssignmentID = " + assignmentID.ToString())[0]["AssignmentPoints"]);

                // After a move, the assignment's new points are added to the stored total first;
                // the subtract and add below then apply as for an edit in place.
                if (Convert.ToInt32(ddl_category_change.SelectedValue) != oldCategoryID)
                {
                    categoryMaxScore = categoryMaxScore + assignmentMaxScore;
                }

                // The stored total is adjusted for the edit: the old points are removed and the
                // new points added. For example, a 100-point category whose assignment goes from
                // 20 to 30 becomes 110, so the assignment weight is 30/110*100 = 27.3.
                categoryMaxScore = categoryMaxScore - currentPoints;
                categoryMaxScore = categoryMaxScore + assignmentMaxScore;


                //assignmentweight = assignmentpoints / categorypoints

                double assignmentWeightAdjust = 0;
                if (categoryMaxScore > 0)
                {
                    assignmentWeightAdjust = Math.Round(((assignmentMaxScore / categoryMaxScore) * 100), 1, MidpointRounding.AwayFromZero);
                }

                updateString = "UPDATE " + sqlAssignmentTablename + " SET AssignmentName = '" + assignmentName + "' , AssignmentDescription = " + assignmentDescription + " , AssignmentDate = " + assignmentDate + " , AssignmentPoints = " + assignmentMaxScore.ToString() + " , AssignmentWeight = " + assignmentWeightAdjust.ToString() + " , SortOrder = " + assignmentSort.ToString() + " , SubjectAreaID = " + subjectAreaID + " , StandardID = " + standardID + " , BenchmarkGroupID = " + benchmarkGroupID + " , BenchmarkID = " + benchmarkID + " , InstanceID = " + instanceID + " , BenchmarkAssignmentWeight = " + benchmarkWeight + " WHERE AssignmentID = " + assignmentID.ToString() + ";";


                // The edited row is saved first, and UpdateCategoryPoints runs before the
                // category's rows are reloaded for the other weights.
                TelmeLio.DataAccess.RunNonQueryTransaction(updateString);
                AldaTor.Gradebook.UpdateCategoryPoints(categoryID, licNum);

                //recalculate from db sum of assignments
                //grab all assignments for category id

                DataTable dataTableAssignments = TelmeLio.DataAccess.RunSqlQuerywithDataTable(sqlCategoryAssignments);

                // Each reloaded assignment is weighted against the adjusted local total from
                // above, not against a CategoryPoints value read again. With a total of zero or
                // less, every weight is 0.
                for (int i = 0; i < dataTableAssignments.Rows.Count; i++)
                {
                    int thisAssignmentID = Convert.ToInt32(dataTableAssignments.Rows[i]["AssignmentID"]);
                    double thisAssignmentPoints = Convert.ToDouble(dataTableAssignments.Rows[i]["AssignmentPoints"]);
                    double thisAssignmentWeight = 0;
                    //assignmentweight = assignmentpoints / categorypoints
                    if (categoryMaxScore > 0)
                    {
                        thisAssignmentWeight = Math.Round(((thisAssignmentPoints / categoryMaxScore) * 100), 1, MidpointRounding.AwayFromZero);
                    }
                    updateCatAssignString = updateCatAssignString + "UPDATE " + sqlAssignmentTablename + " SET AssignmentWeight = " + thisAssignmentWeight.ToString() + " WHERE AssignmentID = " + thisAssignmentID.ToString() + ";";
                }

                if (updateCatAssignString != "")
                {
                    TelmeLio.DataAccess.RunNonQueryTransaction(updateCatAssignString);
                }
            }

            // Mode 3 saves the typed weight unchanged and touches no other assignment in the
            // category.
            if (assignmentWeights == 3) //weight by assignment weight defined
            {
                updateString = "UPDATE " + sqlAssignmentTablename + " SET AssignmentName = '" + assignmentName + "' , AssignmentDescription = " + assignmentDescription + " , AssignmentDate = " + assignmentDate + " , AssignmentPoints = " + assignmentMaxScore.ToString() + " , AssignmentWeight = " + assignmentWeight.ToString() + " , SortOrder = " + assignmentSort.ToString() + " , SubjectAreaID = " + subjectAreaID + " , StandardID = " + standardID + " , BenchmarkGroupID = " + benchmarkGroupID + " , BenchmarkID = " + benchmarkID + " , InstanceID = " + instanceID + " , BenchmarkAssignmentWeight = " + benchmarkWeight + " WHERE AssignmentID = " + assignmentID.ToString() + ";";

                TelmeLio.DataAccess.RunNonQueryTransaction(updateString);
                AldaTor.Gradebook.UpdateCategoryPoints(categoryID, licNum);
            }
        }
        else // insert action
        {
            // resultID stays 0 if the stored weighting mode is not 1, 2 or 3, and that 0 is then
            // written to the hidden assignment id.
            int resultID = 0;
            // The count is raised by one to include the row about to be inserted. For example, 3
            // existing assignments gives 100/4 = 25.0 for each.
            countAssignments = countAssignments + 1.0;

            if (assignmentWeights == 1) //weight by assignment count
            {
                double assignmentWeightAdjust = 0;
                //assignmentweight = 100 / count of assignments
                if (countAssignments > 0)
                {
                    assignmentWeightAdjust = Math.Round((100.0 / countAssignments), 1, MidpointRounding.AwayFromZero);
                }

                resultID = TelmeLio.DataAccess.RunInsertTranReturnIdentity("INSERT INTO " + sqlAssignmentTablename + " (CategoryID , AssignmentName , AssignmentDescription , AssignmentDate , AssignmentPoints , AssignmentWeight , SortOrder , SubjectAreaID , StandardID , BenchmarkGroupID , BenchmarkID , InstanceID , BenchmarkAssignmentWeight) VALUES (" + categoryID.ToString() + ", '" + assignmentName + "' , " + assignmentDescription + ", " + assignmentDate + ", " + assignmentMaxScore.ToString() + ", " + assignmentWeightAdjust.ToString() + ", " + assignmentSort.ToString() + ", " + subjectAreaID + ", " + standardID + ", " + benchmarkGroupID + ", " + benchmarkID + ", " + instanceID + ", " + benchmarkWeight + ");");


                // The shared weight is then applied to every assignment in the category, the new
                // one included.
                updateCatAssignString = "UPDATE " + sqlAssignmentTablename + " SET AssignmentWeight = " + assignmentWeightAdjust.ToString() + " WHERE CategoryID = " + categoryID.ToString() + ";";


                TelmeLio.DataAccess.RunNonQueryTransaction(updateCatAssignString);

                txt_assignment_weight.Text = assignmentWeightAdjust.ToString();
            }


            //recalculate assignment weights using assignment points
            if (assignmentWeights == 2) //weight by assignment points
            {
                //assignmentweight = assignmentpoints / categorypoints

                double assignmentWeightAdjust = 0;
                // The new row's first weight uses the stored category points plus its own points.
                // For example, 80 + 20 gives 20/100*100 = 20.0.
                if ((categoryMaxScore + assignmentMaxScore) > 0)
                {
                    assignmentWeightAdjust = Math.Round(((assignmentMaxScore / (categoryMaxScore + assignmentMaxScore)) * 100), 1, MidpointRounding.AwayFromZero);
                }

                resultID = TelmeLio.DataAccess.RunInsertTranReturnIdentity("INSERT INTO " + sqlAssignmentTablename + " (CategoryID , AssignmentName , AssignmentDescription , AssignmentDate , AssignmentPoints , AssignmentWeight , SortOrder , SubjectAreaID , StandardID , BenchmarkGroupID , BenchmarkID , InstanceID , BenchmarkAssignmentWeight) VALUES (" + categoryID.ToString() + ", '" + assignmentName + "' , " + assignmentDescription + ", " + assignmentDate + ", " + assignmentMaxScore.ToString() + ", " + assignmentWeightAdjust.ToString() + ", " + assignmentSort.ToString() + ", " + subjectAreaID + ", " + standardID + ", " + benchmarkGroupID + ", " + benchmarkID + ", " + instanceID + ", " + benchmarkWeight + ");");



                // After the insert, the category's rows are reloaded and every weight, the new one
                // included, is recomputed from the sum of AssignmentPoints in those rows. For
                // example, points of 20, 30 and 50 give weights of 20.0, 30.0 and 50.0.
                DataTable dataTableAssignments = TelmeLio.DataAccess.RunSqlQuerywithDataTable(sqlCategoryAssignments);
                if (dataTableAssignments.Rows.Count > 0)
                {
                    double categoryMaxScoreUpdate = Convert.ToDouble(dataTableAssignments.Compute("SUM(AssignmentPoints)", "CategoryId = " + categoryID.ToString()));

                    //recalculate from db sum of assignments
                    //grab all assignments for category id
                    for (int i = 0; i < dataTableAssignments.Rows.Count; i++)
                    {
                        int thisAssignmentID = Convert.ToInt32(dataTableAssignments.Rows[i]["AssignmentID"]);
                        double thisAssignmentPoints = Convert.ToDouble(dataTableAssignments.Rows[i]["AssignmentPoints"]);
                        double thisAssignmentWeight = 0;
                        //assignmentweight = assignmentpoints / categorypoints
                        if (categoryMaxScoreUpdate > 0)
                        {
                            thisAssignmentWeight = Math.Round(((thisAssignmentPoints / categoryMaxScoreUpdate) * 100), 1, MidpointRounding.AwayFromZero);
                        }
                        updateCatAssignString = updateCatAssignString + "UPDATE " + sqlAssignmentTablename + " SET AssignmentWeight = " + thisAssignmentWeight.ToString() + " WHERE AssignmentID = " + thisAssignmentID.ToString() + ";";
                    }

                    if (updateCatAssignString.Length > 0)
                    {
                        TelmeLio.DataAccess.RunNonQueryTransaction(updateCatAssignString);
                    }
                }
            }

            // Mode 3 inserts with the typed weight and echoes it back into the weight box.
            if (assignmentWeights == 3) //weight by assignment weight defined
            {
                resultID = TelmeLio.DataAccess.RunInsertTranReturnIdentity("INSERT INTO " + sqlAssignmentTablename + " (CategoryID , AssignmentName , AssignmentDescription , AssignmentDate , AssignmentPoints , AssignmentWeight , SortOrder , SubjectAreaID , StandardID , BenchmarkGroupID , BenchmarkID , InstanceID , BenchmarkAssignmentWeight) VALUES (" + categoryID.ToString() + ", '" + assignmentName + "' , " + assignmentDescription + ", " + assignmentDate + ", " + assignmentMaxScore.ToString() + ", " + assignmentWeight.ToString() + ", " + assignmentSort.ToString() + ", " + subjectAreaID + ", " + standardID + ", " + benchmarkGroupID + ", " + benchmarkID + ", " + instanceID + ", " + benchmarkWeight + ");");

                txt_assignment_weight.Text = assignmentWeight.ToString();
            }


            // The new id goes into both the local variable and the hidden field, so the benchmark
            // update below and the next save act on the inserted row.
            assignmentID = resultID;
            hdn_assignment_id.Value = resultID.ToString();

            // Category points are recomputed after the insert in every mode.
            AldaTor.Gradebook.UpdateCategoryPoints(categoryID, licNum);

            // Once a category holds an assignment it is no longer stand-alone, so the flag is
            // cleared and the category date set to NULL.
            string updateCategoryString = "UPDATE " + sqlCategoriesTablename + " SET IsSingleAssignmentCategory = 0, CategoryDate = NULL WHERE CategoryID = " + categoryID.ToString() + ";";

            TelmeLio.DataAccess.RunNonQueryTransaction(updateCategoryString);
        }





        //add/update benchmark points
        if (hasBenchmarks)
        {
            //current benchmark selection
            if (selectedBenchmarkCurrent != "")
            {
                // The calculation record is checked before the points are updated, and both run
                // before the weights are set, so the profile query below can find a row and
                // current points for this benchmark and section.
                AldaTor.Gradebook.BenchmarkCalculationRecordCheck(subjectAreaID, standardID, benchmarkGroupID, benchmarkID, instanceID, Convert.ToInt32(courseNumber), Convert.ToInt32(sectionID), Convert.ToInt32(termCode));
                AldaTor.Gradebook.UpdateBenchmarkPoints(subjectAreaID, standardID, benchmarkGroupID, benchmarkID, instanceID, Convert.ToInt32(courseNumber), Convert.ToInt32(sectionID), Convert.ToInt32(termCode));

                string sqlBMCTablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_SB_BenchmarkCalculation");

                //check for benchmarks
                double countBenchmarkAssignments = AldaTor.Gradebook.GetBenchmarkAssignmentCount(subjectAreaID, standardID, benchmarkGroupID, benchmarkID, instanceID, Convert.ToInt32(courseNumber), Convert.ToInt32(sectionID), Convert.ToInt32(termCode));
                DataTable dataTableBenchmarkCalculationProfile = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT BenchmarkWeight , BenchmarkPoints , AssignmentWeights FROM " + sqlBMCTablename + " WHERE SubjectAreaID = " + subjectAreaID + " AND StandardID = " + standardID + " AND BenchmarkGroupID = " + benchmarkGroupID + " AND BenchmarkID = " + benchmarkID + " AND InstanceID = " + instanceID + " AND CourseNumber = " + courseNumber + " AND SectionID = " + sectionID + " AND GradeTermCode = " + termCode + ";");

                // Without a calculation profile row, benchmark weights default to mode 1, the
                // equal share.
                int assignmentWeightsBenchmark = 1;
                if (dataTableBenchmarkCalculationProfile.Rows.Count > 0)
                {
                    assignmentWeightsBenchmark = Convert.ToInt32(dataTableBenchmarkCalculationProfile.Rows[0]["AssignmentWeights"]);
                }

                string sqlBenchmark = "";
                if (assignmentWeightsBenchmark == 1) //weight by assignment count
                {
                    double benchmarkAssignmentWeight = 0;
                    //assignmentweight = 100 / count of assignments
                    if (countBenchmarkAssignments > 0)
                    {
                        benchmarkAssignmentWeight = Math.Round((100.0 / countBenchmarkAssignments), 1, MidpointRounding.AwayFromZero);
                    }

                    // The multi-table UPDATE joins assignments to categories so the equal
                    // benchmark weight reaches every assignment linked to this benchmark in this
                    // course, section and term, in any category.
                    sqlBenchmark = "UPDATE " + sqlAssignmentTablename + " a, " + sqlCategoriesTablename + " c SET a.BenchmarkAssignmentWeight = " + benchmarkAssignmentWeight.ToString() + " WHERE c.CategoryID = a.CategoryID AND a.SubjectAreaID = " + subjectAreaID + " AND a.StandardID = " + standardID + " AND a.BenchmarkGroupID = " + benchmarkGroupID + " AND a.BenchmarkID = " + benchmarkID + " AND a.InstanceID = " + instanceID + " AND c.CourseNumber = " + courseNumber + " AND c.SectionID = " + sectionID + " AND c.GradeTermCode = " + termCode + ";";
                }

                //recalculate assignment weights using assignment points
                if (assignmentWeightsBenchmark == 2) //weight by assignment points
                {
                    //assignmentweight = assignmentpoints / Benchmarkpoints

                    sqlBenchmark = "UPDATE " + sqlAssignmentTablename + " a, " + sqlBMCTablename + " b, " + sqlCategoriesTablename + " c SET a.BenchmarkAssignmentWeight = (a.AssignmentPoints / (CASE WHEN b.BenchmarkPoints = 0 THEN 1 ELSE b.BenchmarkPoints END)) * 100 WHERE a.SubjectAreaID = b.SubjectAreaID AND a.StandardID = b.StandardID AND a.BenchmarkGroupID = b.BenchmarkGroupID AND a.BenchmarkID = b.BenchmarkID AND a.InstanceID = b.InstanceID AND a.CategoryID = c.CategoryID AND c.CourseNumber = b.CourseNumber AND c.SectionID = b.SectionID AND c.GradeTermCode = b.GradeTermCode AND a.SubjectAreaID = " + subjectAreaID + " AND a.StandardID = " + standardID + " AND a.BenchmarkGroupID = " + benchmarkGroupID + " AND a.BenchmarkID = " + benchmarkID + " AND a.InstanceID = " + instanceID + " AND c.CourseNumber = " + courseNumber + " AND c.SectionID = " + sectionID + " AND c.GradeTermCode = " + termCode + ";";
                }

                if (assignmentWeightsBenchmark == 3) //weight by assignment weight defined
                {
                    // Mode 3 reads the weight box. In category modes 1 and 3 this handler has
                    // already written the saved weight into that box, so the benchmark weight
                    // matches it. Only this assignment's row is updated.
                    benchmarkWeight = Convert.ToDouble(txt_assignment_weight.Text).ToString();
                    sqlBenchmark = "UPDATE " + sqlAssignmentTablename + " SET BenchmarkAssignmentWeight = " + benchmarkWeight + " WHERE AssignmentID = " + assignmentID.ToString() + ";";

                }

                if (sqlBenchmark != "")
                {
                    TelmeLio.DataAccess.RunNonQueryTransaction(sqlBenchmark);
                }
            }

            //previous benchmark selection


            if ((selectedBenchmarkPrevious != ""))
            {
                int tokenIndexAtStandardID = selectedBenchmarkPrevious.IndexOf("@");
                int tokenIndexStandardID = tokenIndexAtStandardID + 1;
                int tokenIndexAtBenchmarkGroupID = selectedBenchmarkPrevious.IndexOf("&");
                int tokenIndexBenchmarkGroudID = tokenIndexAtBenchmarkGroupID + 1;
                int tokenIndexAtBenchmarkID = selectedBenchmarkPrevious.IndexOf("$");
                int tokenIndexBenchmarkID = tokenIndexAtBenchmarkID + 1;
                int strLength = selectedBenchmarkPrevious.Length;

                string subjectAreaID_thisPrevious = "'" + GalmeNia.Common_thread_safe.StringCleaner(selectedBenchmarkPrevious.Substring(0, tokenIndexAtStandardID)) + "'";
                string standardID_thisPrevious = "'" + GalmeNia.Common_thread_safe.StringCleaner(selectedBenchmarkPrevious.Substring(tokenIndexStandardID, tokenIndexAtBenchmarkGroupID - tokenIndexStandardID)) + "'";
                string benchmarkGroupID_thisPrevious = "'" + GalmeNia.Common_thread_safe.StringCleaner(selectedBenchmarkPrevious.Substring(tokenIndexBenchmarkGroudID, tokenIndexAtBenchmarkID - tokenIndexBenchmarkGroudID)) + "'";
                string benchmarkID_thisPrevious = "'" + GalmeNia.Common_thread_safe.StringCleaner(selectedBenchmarkPrevious.Substring(tokenIndexBenchmarkID, strLength - tokenIndexBenchmarkID)) + "'";

                string instanceID_thisPrevious = "";


                // Course, section and term are parsed again here because courseNumber is only
                // filled when a current benchmark is selected.
                string courseNumber_this = Convert.ToInt32(hdn_course_number.Value).ToString();
                string sectionID_this = Convert.ToInt32(hdn_course_section_id.Value).ToString();
                string termCode_this = Convert.ToInt32(hdn_grade_term_code.Value).ToString();

                // Builds the instance id with the same year and padding rules as for the current
                // benchmark, so both selections are matched in the same form.
                if (Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]) >= 2021)
                {
                    instanceID_thisPrevious = "C" + courseNumber_this;
                }
                else
                {
                    switch (courseNumber_this.Length)
                    {
                        case 1:
                            instanceID_thisPrevious = "C00" + courseNumber_this;
                            break;
                        case 2:
                            instanceID_thisPrevious = "C0" + courseNumber_this;
                            break;
                        case 3:
                            instanceID_thisPrevious = "C" + courseNumber_this;
                            break;
                        default:
                            break;
                    }
                }
                instanceID_thisPrevious = "'" + instanceID_thisPrevious + "'";


                // No calculation record check is made for the previous benchmark; only its points
                // are refreshed before the weights.
                AldaTor.Gradebook.UpdateBenchmarkPoints(subjectAreaID_thisPrevious, standardID_thisPrevious, benchmarkGroupID_thisPrevious, benchmarkID_thisPrevious, instanceID_thisPrevious, Convert.ToInt32(courseNumber_this), Convert.ToInt32(sectionID_this), Convert.ToInt32(termCode_this));

                string sqlBMCTablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_SB_BenchmarkCalculation");

                //check for benchmarks
                double countBenchmarkAssignments = AldaTor.Gradebook.GetBenchmarkAssignmentCount(subjectAreaID_thisPrevious, standardID_thisPrevious, benchmarkGroupID_thisPrevious, benchmarkID_thisPrevious, instanceID_thisPrevious, Convert.ToInt32(courseNumber_this), Convert.ToInt32(sectionID_this), Convert.ToInt32(termCode_this));
                DataTable dataTableBenchmarkCalculationProfile = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT BenchmarkWeight , BenchmarkPoints , AssignmentWeights FROM " + sqlBMCTablename + " WHERE SubjectAreaID = " + subjectAreaID_thisPrevious + " AND StandardID = " + standardID_thisPrevious + " AND BenchmarkGroupID = " + benchmarkGroupID_thisPrevious + " AND BenchmarkID = " + benchmarkID_thisPrevious + " AND InstanceID = " + instanceID_thisPrevious + " AND CourseNumber = " + courseNumber_this + " AND SectionID = " + sectionID_this + " AND GradeTermCode = " + termCode_this + ";");

                int assignmentWeightsBenchmark = 1;
                if (dataTableBenchmarkCalculationProfile.Rows.Count > 0)
                {
                    assignmentWeightsBenchmark = Convert.ToInt32(dataTableBenchmarkCalculationProfile.Rows[0]["AssignmentWeights"]);
                }

                string sqlBenchmark = "";
                if (assignmentWeightsBenchmark == 1) //weight by assignment count
                {
                    double benchmarkAssignmentWeight = 0;
                    //assignmentweight = 100 / count of assignments
                    if (countBenchmarkAssignments > 0)
                    {
                        benchmarkAssignmentWeight = Math.Round((100.0 / countBenchmarkAssignments), 1, MidpointRounding.AwayFromZero);
                    }

                    // Gives every assignment still linked to the previous benchmark in this
                    // section the same share, counted after the save.
                    sqlBenchmark = "UPDATE " + sqlAssignmentTablename + " a, " + sqlCategoriesTablename + " c SET a.BenchmarkAssignmentWeight = " + benchmarkAssignmentWeight.ToString() + " WHERE c.CategoryID = a.CategoryID AND a.SubjectAreaID = " + subjectAreaID_thisPrevious + " AND a.StandardID = " + standardID_thisPrevious + " AND a.BenchmarkGroupID = " + benchmarkGroupID_thisPrevious + " AND a.BenchmarkID = " + benchmarkID_thisPrevious + " AND a.InstanceID = " + instanceID_thisPrevious + " AND c.CourseNumber = " + courseNumber_this + " AND c.SectionID = " + sectionID_this + " AND c.GradeTermCode = " + termCode_this + ";";
                }

                //recalculate assignment weights using assignment points
                if (assignmentWeightsBenchmark == 2) //weight by assignment points
                {
                    //assignmentweight = assignmentpoints / Benchmarkpoints

                    sqlBenchmark = "UPDATE " + sqlAssignmentTablename + " a, " + sqlBMCTablename + " b, " + sqlCategoriesTablename + " c SET a.BenchmarkAssignmentWeight = (a.AssignmentPoints / (CASE WHEN b.BenchmarkPoints = 0 THEN 1 ELSE b.BenchmarkPoints END)) * 100 WHERE a.SubjectAreaID = b.SubjectAreaID AND a.StandardID = b.StandardID AND a.BenchmarkGroupID = b.BenchmarkGroupID AND a.BenchmarkID = b.BenchmarkID AND a.InstanceID = b.InstanceID AND a.CategoryID = c.CategoryID AND c.CourseNumber = b.CourseNumber AND c.SectionID = b.SectionID AND c.GradeTermCode = b.GradeTermCode AND a.SubjectAreaID = " + subjectAreaID_thisPrevious + " AND a.StandardID = " + standardID_thisPrevious + " AND a.BenchmarkGroupID = " + benchmarkGroupID_thisPrevious + " AND a.BenchmarkID = " + benchmarkID_thisPrevious + " AND a.InstanceID = " + instanceID_thisPrevious + " AND b.CourseNumber = " + courseNumber_this + " AND b.SectionID = " + sectionID_this + " AND b.GradeTermCode = " + termCode_this + ";";
                }

                if (assignmentWeightsBenchmark == 3) //weight by assignment weight defined
                {
                    // For the previous benchmark in mode 3, the weight box value is written to the
                    // assignment just saved, identified by assignmentID.
                    benchmarkWeight = Convert.ToDouble(txt_assignment_weight.Text).ToString();
                    sqlBenchmark = "UPDATE " + sqlAssignmentTablename + " SET BenchmarkAssignmentWeight = " + benchmarkWeight + " WHERE AssignmentID = " + assignmentID.ToString() + ";";

                }

                if (sqlBenchmark != "")
                {
                    TelmeLio.DataAccess.RunNonQueryTransaction(sqlBenchmark);
                }

            }
        }



        // After a save the assignment panel stays open with add and delete links, and the category
        // panel is hidden.
        ph_category_add_items.Visible = false;
        ph_add_category_link.Visible = true;
        ph_delete_category_link.Visible = false;

        ph_assignment_add_items.Visible = true;
        ph_add_assignment_link.Visible = true;
        ph_delete_assignment_link.Visible = true;





        // The stand-alone box is disabled because the category now has an assignment and is no
        // longer stand-alone.
        cb_stand_alone.Enabled = false;

        // The dropdown is set to the assignment's current category, which after a move is the new
        // one, and is left enabled for later moves.
        ddl_category_change.SelectedValue = categoryID.ToString();
        ddl_category_change.Enabled = true;

        // LoadData redraws the page after all assignment, category and benchmark writes are done.
        LoadData();
    }
}
