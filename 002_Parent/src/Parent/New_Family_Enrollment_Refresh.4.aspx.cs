/*
 * Builds and drives the student and contact steps of a multi-step family enrollment page in
 * ASP.NET Web Forms. For each student popup in a repeater it sets English or Spanish texts, loads
 * the gender, birth-sex, grade, language and state choices, and restores the saved gender and
 * birth-sex selections during binding. Grade and language menus are refilled on request with the
 * typed filter: grades come from a fixed list, and languages come from SQL against one of two
 * static tables chosen by the licensed state. Delete handlers remove a row from the in-memory
 * student or contact table, rebind the edit and review repeaters, and register a one-shot client
 * script that switches the visible panel. The review buttons refresh the review panel before
 * switching to it, and the review contacts repeater renders HTML-encoded address, email and phone
 * blocks.
 */
using ZENRETIX.Material_UI_Controls;
using GalmeNia;
using TelmeLio;
using BririVio;
using MySql.Data.MySqlClient;
using System;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

namespace Parent
{
    public partial class New_Family_Enrollment_Refresh : System.Web.UI.Page
    {
        #region Repeater - ItemCreated

        /// <summary>
        /// Runs for every repeater item, including items rebuilt from view state on postback, so
        /// all of these lookups, database reads and list loads repeat on each request. Only data
        /// and alternating items are set up; header, footer and separator items are left alone.
        /// </summary>
        protected void rpt_students_ItemCreated(object sender, RepeaterItemEventArgs e)
        {
            if (e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem)
            {
                #region Instantiation

                // Lables
                Label lbl_person_contact_label_relationship = e.Item.FindControl("lbl_person_contact_label_relationship") as Label;

                //Gender
                PlaceHolder ph_gender_popup = e.Item.FindControl("ph_gender_popup") as PlaceHolder;
                // Every lookup uses "as", so a control missing from the item template comes back
                // as null. That only shows up later, as a NullReferenceException when its text,
                // class or visibility is set.
                Label lbl_birthsex_popup = e.Item.FindControl("lbl_birthsex_popup") as Label;
                RadioButtonList rbl_gender_popup = e.Item.FindControl("rbl_gender_popup") as RadioButtonList;

                //Birth Sex
                PlaceHolder ph_birthsex_popup = e.Item.FindControl("ph_birthsex_popup") as PlaceHolder;
                RadioButtonList rbl_birthsex_popup = e.Item.FindControl("rbl_birthsex_popup") as RadioButtonList;
                Label lbl_birthsex_popup_error = e.Item.FindControl("lbl_birthsex_popup_error") as Label;

                //DropDownlists
                Material_DropDownMenu ddl_gradeLevel_popup = e.Item.FindControl("ddl_gradeLevel_popup") as Material_DropDownMenu;
                Material_DropDownMenu ddl_home_language_popup = e.Item.FindControl("ddl_home_language_popup") as Material_DropDownMenu;
                Material_DropDownMenu ddl_PreviousSchoolState_popup = e.Item.FindControl("ddl_PreviousSchoolState_popup") as Material_DropDownMenu;
                Label lbl_required_text = e.Item.FindControl("lbl_required_text") as Label;

                // Textboxes
                Material_TextBox txt_New_first_name_popup = e.Item.FindControl("txt_New_first_name_popup") as Material_TextBox;
                Material_TextBox txt__New_middle_name_popup = e.Item.FindControl("txt__New_middle_name_popup") as Material_TextBox;
                Material_TextBox txt_New_last_name_popup = e.Item.FindControl("txt_New_last_name_popup") as Material_TextBox;
                Material_DatePicker_v2 dp_date_of_birth_popup = e.Item.FindControl("dp_date_of_birth_popup") as Material_DatePicker_v2;
                Label lbl_gender_popup = e.Item.FindControl("lbl_gender_popup") as Label;
                Label lbl_gender_popup_error = e.Item.FindControl("lbl_gender_popup_error") as Label;
                Material_TextBox txt_cell_number_popup = e.Item.FindControl("txt_cell_number_popup") as Material_TextBox;

                // Checkboxes
                Material_Checkbox cb_Is504_popup = e.Item.FindControl("cb_Is504_popup") as Material_Checkbox;
                Material_Checkbox cb_IsIEP_popup = e.Item.FindControl("cb_IsIEP_popup") as Material_Checkbox;
                Material_Checkbox cb_IsGifted_popup = e.Item.FindControl("cb_IsGifted_popup") as Material_Checkbox;
                Material_Checkbox cb_needs_bussing_popup = e.Item.FindControl("cb_needs_bussing_popup") as Material_Checkbox;
                Material_Checkbox cb_previously_attended_popup = e.Item.FindControl("cb_previously_attended_popup") as Material_Checkbox;

                // Other Inputs
                Material_TextBox txt_PreviousSchoolName_popup = e.Item.FindControl("txt_PreviousSchoolName_popup") as Material_TextBox;
                Material_TextBox lbl_PreviousSchoolCity_popup = e.Item.FindControl("lbl_PreviousSchoolCity_popup") as Material_TextBox;
                Material_TextBox lbl_PreviousSchoolWebSite_popup = e.Item.FindControl("lbl_PreviousSchoolWebSite_popup") as Material_TextBox;

                // Buttons
                Button btn_update_student = e.Item.FindControl("btn_update_student") as Button;
                Button btn_cancel_student = e.Item.FindControl("btn_cancel_student") as Button;

                // Placeholders
                PlaceHolder ph_student_checkboxes_popup = e.Item.FindControl("ph_student_checkboxes_popup") as PlaceHolder;

                #endregion Instantiation

                // Every student popup takes this visibility from the page-level
                // show_student_checkboxes flag, so the 504, IEP, gifted, bussing and
                // previously-attended checkboxes are shown or hidden as one group.
                ph_student_checkboxes_popup.Visible = this.show_student_checkboxes;

                // Called before the two loaders below, which read ShowGender and ShowBirthSex to
                // decide placeholder visibility.
                SetGenderBirthSexSettings();

                // Gender and BirthSex
                loadGenders(rbl_gender_popup, ph_gender_popup);
                // loadBirthSex may hide ph_birthsex_popup entirely, depending on the licensed
                // state, while the label texts below are still set.
                loadBirthSex(rbl_birthsex_popup, ph_birthsex_popup);
                // An empty filter loads the full grade, language and state lists here. Typed
                // filtering only happens later, through the ItemsRequested handlers.
                loadGrades(ddl_gradeLevel_popup, "");
                loadLanguges(ddl_home_language_popup, "");
                LoadStates(ddl_PreviousSchoolState_popup, "");

                // Only "en" and "es" change texts; any other language value leaves the template
                // texts as they are. Session["DefaultLanguage"] must be set, or ToString throws on
                // null.
                if (Session["DefaultLanguage"].ToString() == "en")
                {
                    // Lables
                    lbl_person_contact_label_relationship.Text = "Student";
                    lbl_required_text.Text = "<span style='color: var(--zenretix_Red);'>*</span> Required field";

                    // Textboxes
                    txt_New_first_name_popup.Placeholder_Text = "First name";
                    txt__New_middle_name_popup.Placeholder_Text = "Middle name";

                    // The same class pairs are passed in reverse order in the Spanish branch, so
                    // each branch swaps the name field's class toward its own language.
                    txt_New_first_name_popup.ChangeCssClass("txt_student_name_spanish", "txt_child_half_to_half");
                    txt__New_middle_name_popup.ChangeCssClass("txt_student_name_spanish", "txt_child_half_to_half");
                    txt_New_last_name_popup.Placeholder_Text = "Last name";
                    dp_date_of_birth_popup.Placeholder_Text = "Date of birth";
                    // The date picker gets its own language setting in each branch so its calendar
                    // texts follow the page language.
                    dp_date_of_birth_popup.DefaultLanguage = "en";
                    lbl_gender_popup.Text = "Gender<span style='color: var(--zenretix_Red);'> *</span>";
                    lbl_gender_popup_error.Text = "Select a gender";
                    rbl_gender_popup.CssClass.Replace("gender_radio_button_list_spanish", "gender_radio_button_list");

                    lbl_birthsex_popup.Text = "Select a sex";
                    rbl_birthsex_popup.CssClass.Replace("gender_radio_button_list_spanish", "gender_radio_button_list");
                    lbl_birthsex_popup_error.Text = "Select a sex";

                    // DropDownlists
                    ddl_gradeLevel_popup.Placeholder_Text = "Grade";
                    // Grade and cell-phone fields swap between plain and "_spanish" classes in the
                    // same way as the name fields.
                    ddl_gradeLevel_popup.ChangeCssClass("ddl_grade_child_spanish", "ddl_grade_child");
                    txt_cell_number_popup.Placeholder_Text = "Child's mobile";
                    txt_cell_number_popup.ChangeCssClass("txt_cell_phone_child_spanish", "txt_cell_phone_child");
                    ddl_home_language_popup.Placeholder_Text = "Home language";

                    // Checkboxes
                    cb_Is504_popup.Text = "Child has had a 504 plan";
                    cb_IsIEP_popup.Text = "Child has received Special Education services (an IEP)";
                    cb_IsGifted_popup.Text = "Child has been part of a Gifted/Talented program";
                    cb_needs_bussing_popup.Text = "Child will need bussing";
                    cb_previously_attended_popup.Text = "Child has previously attended this district";

                    // Other Inputs
                    txt_PreviousSchoolName_popup.Placeholder_Text = "Previous school name";
                    lbl_PreviousSchoolCity_popup.Placeholder_Text = "Previous school city";
                    ddl_PreviousSchoolState_popup.Placeholder_Text = "Previous school state";
                    lbl_PreviousSchoolWebSite_popup.Placeholder_Text = "Previous school website";

                    // Buttons
                    btn_update_student.Text = "Update child";
                    btn_cancel_student.Text = "Cancel";
                }
                else if (Session["DefaultLanguage"].ToString() == "es")
                {
                    // Lables
                    lbl_person_contact_label_relationship.Text = "Estudiante";
                    lbl_required_text.Text = "<span style='color: var(--zenretix_Red);'>*</span> Campo requerido";

                    // Textboxes
                    txt_New_first_name_popup.Placeholder_Text = "Primer nombre";
                    txt__New_middle_name_popup.Placeholder_Text = "Segundo nombre";

                    txt_New_first_name_popup.ChangeCssClass("txt_child_half_to_half", "txt_student_name_spanish");
                    txt__New_middle_name_popup.ChangeCssClass("txt_child_half_to_half", "txt_student_name_spanish");
                    txt_New_last_name_popup.Placeholder_Text = "Apellido";
                    dp_date_of_birth_popup.Placeholder_Text = "Fecha de nacimiento";
                    dp_date_of_birth_popup.DefaultLanguage = "es";

                    lbl_gender_popup.Text = "Género<span style='color: var(--zenretix_Red);'> *</span>";
                    lbl_gender_popup_error.Text = "Seleccione un género.";
                    // In Spanish the whole CssClass of both radio lists is replaced by the Spanish
                    // list class instead of being swapped.
                    rbl_gender_popup.CssClass = "gender_radio_button_list_spanish";
                    lbl_birthsex_popup.Text = "Sexo de nacimiento<span style='color: var(--zenretix_Red);'> *</span>";
                    rbl_birthsex_popup.CssClass = "gender_radio_button_list_spanish";
                    lbl_birthsex_popup_error.Text = "Seleccione un sexo de nacimiento.";

                    // DropDownlists
                    ddl_gradeLevel_popup.Placeholder_Text = "Grado";
                    ddl_gradeLevel_popup.ChangeCssClass("ddl_grade_child", "ddl_grade_child_spanish");
                    txt_cell_number_popup.Placeholder_Text = "El celular del hijo";
                    txt_cell_number_popup.ChangeCssClass("txt_cell_phone_child", "txt_cell_phone_child_spanish");
                    ddl_home_language_popup.Placeholder_Text = "Idioma del hogar";

                    // Checkboxes
                    cb_Is504_popup.Text = "Su hijo ha tenido un plan 504";
                    cb_IsIEP_popup.Text = "Su hijo ha recibido servicios de educación especial (un IEP)";
                    cb_IsGifted_popup.Text = "Su hijoha sido parte de un programa de Dotados / Talentosos";
                    cb_needs_bussing_popup.Text = "Su hijo va a necesitar transporte";
                    cb_previously_attended_popup.Text = "Su hijo ha asistido previamente a este distrito";

                    // Other Inputs
                    txt_PreviousSchoolName_popup.Placeholder_Text = "Nombre de la escuela anterior";
                    lbl_PreviousSchoolCity_popup.Placeholder_Text = "Ciudad de la escuela anterior";
                    ddl_PreviousSchoolState_popup.Placeholder_Text = "Estado de la escuela anterior";
                    lbl_PreviousSchoolWebSite_popup.Placeholder_Text = "Sitio web de la escuela anterior";

                    // Buttons
                    btn_update_student.Text = "Actualizar hijo";
                    btn_cancel_student.Text = "Cancelar";
                }

                // A new connection is made for each item, and GetBuildings reads the building rows
                // for the current SQL year. Only the first row is checked, so at least one
                // building row is expected.
                MySqlConnection mscon_sy = new MySqlConnection(DataAccess.ConnectionString());
                string currentSQLYear_sy = HttpContext.Current.Session["currentSQLYear"].ToString();
                short schoolSpecsYear_sy = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
                DataTable buildings_sy = Lic_Specs_thread_safe.GetBuildings(currentSQLYear_sy, mscon_sy);
                // Only for building client number 2845, the birth-sex label text is cleared and
                // the error message uses neutral "option" wording in both languages. Every other
                // client keeps the texts set in the language branches above.
                if (Convert.ToInt16(buildings_sy.Rows[0]["BuildingClientNumber"]) == 2845)
                {
                    lbl_birthsex_popup.Text = "";

                    if (Session["DefaultLanguage"].ToString() == "es")
                    {
                        lbl_birthsex_popup_error.Text = "Seleccione una opción.";
                    }
                    else
                    {
                        lbl_birthsex_popup_error.Text = "Select an option.";
                    }
                }

                // DataItem is set only while the repeater is being data-bound. When items are
                // recreated from view state on postback it is null, so the saved selections are
                // applied only during DataBind.
                DataRowView drv = (DataRowView)e.Item.DataItem;

                if (drv != null)
                {
                    // Clearing the index first drops the default first-item selection made by the
                    // loaders. Items were added by text only, so each value equals its shown text,
                    // and the stored gender must match one of those texts exactly; ListControl
                    // throws on a value it cannot find.
                    rbl_gender_popup.SelectedIndex = -1;
                    rbl_gender_popup.SelectedValue = drv["gender"].ToString();

                    rbl_birthsex_popup.SelectedIndex = -1;
                    rbl_birthsex_popup.SelectedValue = drv["birthsex"].ToString();
                }

                // Set MaxDate to current date
                DateTime maxDate = DateTime.Today;
                // Today as MaxDate keeps the picker from accepting a future birth date; it is
                // formatted as two-digit month, two-digit day and four-digit year.
                dp_date_of_birth_popup.MaxDate = maxDate.ToString("MM/dd/yyyy");
            }
        }

        /// <summary>
        /// Fills the birth-sex radio list from the same gender table as loadGenders, but only when
        /// the first building's licensed state is "IA"; otherwise the placeholder is hidden.
        /// Spanish shows translated Male and Female, and the first item is preselected.
        /// </summary>
        private void loadBirthSex(RadioButtonList rbl, PlaceHolder placeHolder = null)
        {
            MySqlConnection mscon = new MySqlConnection(DataAccess.ConnectionString());

            // Check if data exists for current SchoolYear
            String year = "";
            short iyear;
            string lic_State = "";
            int lic_ClientNum = 0;

            // GetCurrentYearVars returns the year both as a string and as a short. If no data
            // exists for that year, lic_State stays empty, so the list is not filled and the
            // placeholder is hidden.
            Common_thread_safe.GetCurrentYearVars(out year, out iyear, mscon);
            if (SqlGenericFunctions_thread_safe.DoesSchoolYearDataExist(iyear, mscon: mscon))
            {
                Int16 maxBuildingRecords = 0;
                // The allocated array is replaced by GetNuggetSpecs' result. Only element 0, the
                // first building, supplies the state and client number.
                Lic_Specs_thread_safe.SchoolSpecsData[] schoolSpecsData = new Lic_Specs_thread_safe.SchoolSpecsData[Lic_Specs_thread_safe.MAX_BUILDINGS_IN_DISTRICT];

                schoolSpecsData = Lic_Specs_thread_safe.GetNuggetSpecs(year, ref maxBuildingRecords);

                lic_State = schoolSpecsData[0].lic_State;
                lic_ClientNum = schoolSpecsData[0].lic_ClientNum;
            }

            if (lic_State == "IA")
            {
                // This can only switch the placeholder on; when ShowBirthSex is false its
                // visibility is left as the template set it.
                if (this.ShowBirthSex && placeHolder != null)
                {
                    placeHolder.Visible = this.ShowBirthSex;
                }

                DataTable genders = BririVio.Person.GetZENRETIXGendersLongDescription(iyear, lic_State, lic_ClientNum, mscon);

                foreach (DataRow row in genders.Rows)
                {
                    // Rows whose text is "-" are skipped, so they never become choices.
                    if (!row["Text"].ToString().Equals("-"))
                    {
                        if (Session["DefaultLanguage"].ToString() == "en")
                        {
                            rbl.Items.Add(row["Text"].ToString());
                        }
                        else if (Session["DefaultLanguage"].ToString() == "es")
                        {
                            // In Spanish only Male and Female are translated; any other text is
                            // shown as stored.
                            if (row["Text"].ToString() == "Male")
                            {
                                rbl.Items.Add("Masculino");
                            }
                            else if (row["Text"].ToString() == "Female")
                            {
                                rbl.Items.Add("Femenino");
                            }
                            else
                            {
                                rbl.Items.Add(row["Text"].ToString());
                            }
                        }
                        else
                        {
                            rbl.Items.Add(row["Text"].ToString());
                        }
                    }
                }

                // Items with empty text stay in the list but are hidden with an inline style; the
                // others are laid out with flex.
                foreach (ListItem item in rbl.Items)
                {
                    if (item.Text != "")
                    {
                        item.Attributes.CssStyle.Add("display", "flex");
                    }
                    else
                    {
                        item.Attributes.CssStyle.Add("display", "none !important");
                    }
                }

                // Preselects the first item; rpt_students_ItemCreated later clears this when it
                // restores a saved value.
                rbl.SelectedIndex = 0;
            }
            else
            {
                placeHolder.Visible = false;
            }
        }

        /// <summary>
        /// Fills the gender radio list from the gender table for the current year, the first
        /// building's state and its client number, then sets placeholder visibility from ShowGender
        /// and preselects the first item.
        /// </summary>
        private void loadGenders(RadioButtonList rbl, PlaceHolder placeHolder = null)
        {
            MySqlConnection mscon = new MySqlConnection(DataAccess.ConnectionString());

            // Check if data exists for current SchoolYear
            String year = "";
            short iyear;
            string lic_State = "";
            int lic_ClientNum = 0;

            Common_thread_safe.GetCurrentYearVars(out year, out iyear, mscon);
            if (SqlGenericFunctions_thread_safe.DoesSchoolYearDataExist(iyear, mscon: mscon))
            {
                Int16 maxBuildingRecords = 0;
                Lic_Specs_thread_safe.SchoolSpecsData[] schoolSpecsData = new Lic_Specs_thread_safe.SchoolSpecsData[Lic_Specs_thread_safe.MAX_BUILDINGS_IN_DISTRICT];

                schoolSpecsData = Lic_Specs_thread_safe.GetNuggetSpecs(year, ref maxBuildingRecords);

                lic_State = schoolSpecsData[0].lic_State;
                lic_ClientNum = schoolSpecsData[0].lic_ClientNum;
            }

            // Unlike loadBirthSex, this runs for every state. With no school-year data it passes
            // an empty state and client number 0.
            DataTable genders = BririVio.Person.GetZENRETIXGendersLongDescription(iyear, lic_State, lic_ClientNum, mscon);

            foreach (DataRow row in genders.Rows)
            {
                if (!row["Text"].ToString().Equals("-"))
                {
                    if (Session["DefaultLanguage"].ToString() == "en")
                    {
                        rbl.Items.Add(row["Text"].ToString());
                    }
                    else if (Session["DefaultLanguage"].ToString() == "es")
                    {
                        // The Spanish translation covers Male, Female and Non-Binary; other texts
                        // are shown as stored. Since only the text is added, the item value is the
                        // translated text.
                        if (row["Text"].ToString() == "Male")
                        {
                            rbl.Items.Add("Masculino");
                        }
                        else if (row["Text"].ToString() == "Female")
                        {
                            rbl.Items.Add("Femenino");
                        }
                        else if (row["Text"].ToString() == "Non-Binary")
                        {
                            rbl.Items.Add("Género no binario");
                        }
                        else
                        {
                            rbl.Items.Add(row["Text"].ToString());
                        }
                    }
                    else
                    {
                        rbl.Items.Add(row["Text"].ToString());
                    }
                }
            }

            if (placeHolder != null)
            {
                // Visibility follows ShowGender in both directions, unlike the birth-sex
                // placeholder, which is only ever switched on.
                placeHolder.Visible = this.ShowGender;
            }

            // Empty-text items are kept but hidden, the same rule as in loadBirthSex.
            foreach (ListItem item in rbl.Items)
            {
                if (item.Text != "")
                {
                    item.Attributes.CssStyle.Add("display", "flex");
                }
                else
                {
                    item.Attributes.CssStyle.Add("display", "none !important");
                }
            }

            rbl.SelectedIndex = 0;
        }

        /// <summary>
        /// Refills the page-level grade menu ddm_grade, using its current text as the filter.
        /// </summary>
        protected void ddm_grade_ItemsRequested(object sender, EventArgs e)
        {
            Material_DropDownMenu ddl_gradeLevel_popup = ddm_grade;
            string filterString = Common_thread_safe.StringCleaner(ddl_gradeLevel_popup.Text);

            loadGrades(ddl_gradeLevel_popup, filterString);
        }

        /// <summary>
        /// Refreshes the grade menu in every student row, each filtered by its own typed text, not
        /// only the row that raised the request.
        /// </summary>
        protected void ddl_gradeLevel_popup_ItemsRequested(object sender, EventArgs e)
        {
            foreach (RepeaterItem item in rpt_students.Items)
            {
                Material_DropDownMenu ddl_gradeLevel_popup = item.FindControl("ddl_gradeLevel_popup") as Material_DropDownMenu;
                string filterString = Common_thread_safe.StringCleaner(ddl_gradeLevel_popup.Text);

                loadGrades(ddl_gradeLevel_popup, filterString);
            }
        }

        /// <summary>
        /// Builds a fixed grade list: Early Childhood with value "20", Kindergarten with "0", then
        /// 1 to 12 with matching values. The values are the same in both languages, so the stored
        /// grade code does not depend on the language.
        /// </summary>
        private void loadGrades(Material_DropDownMenu ddl_gradeLevel_popup, string filterString)
        {
            // Setting Clear before adding keeps repeated calls on the same menu from stacking
            // duplicate grades.
            ddl_gradeLevel_popup.Clear = true;

            if (Session["DefaultLanguage"].ToString() == "es")
            {
                ddl_gradeLevel_popup.AddItem("Educación Preescolar", "20");
                ddl_gradeLevel_popup.AddItem("Guardería", "0");
            }
            else
            {
                ddl_gradeLevel_popup.AddItem("Early Childhood", "20");
                ddl_gradeLevel_popup.AddItem("Kindergarten", "0");
            }

            ddl_gradeLevel_popup.AddItem("1", "1");
            ddl_gradeLevel_popup.AddItem("2", "2");
            ddl_gradeLevel_popup.AddItem("3", "3");
            ddl_gradeLevel_popup.AddItem("4", "4");
            ddl_gradeLevel_popup.AddItem("5", "5");
            ddl_gradeLevel_popup.AddItem("6", "6");
            ddl_gradeLevel_popup.AddItem("7", "7");
            ddl_gradeLevel_popup.AddItem("8", "8");
            ddl_gradeLevel_popup.AddItem("9", "9");
            ddl_gradeLevel_popup.AddItem("10", "10");
            ddl_gradeLevel_popup.AddItem("11", "11");
            ddl_gradeLevel_popup.AddItem("12", "12");

            // Any non-empty filter keeps only items whose text contains it, ignoring case. For
            // example "1" keeps 1, 10, 11 and 12, and "kin" keeps only Kindergarten in English.
            if (filterString.Length >= 1)
            {
                // The full list is copied out before Clear is set again, so the filtered items can
                // be re-added from the copy.
                ListItem[] totalitems = ddl_gradeLevel_popup.GetItems;

                ddl_gradeLevel_popup.Clear = true;
                foreach (ListItem item in totalitems)
                {
                    if (item.Text.ToLower().Contains(filterString.ToLower()))
                    {
                        ddl_gradeLevel_popup.AddItem(item.Text, item.Value);
                    }
                }
            }
        }
        #endregion Repeater - ItemCreated

        #region Material_DropDownMenu Item Requested
        /// <summary>
        /// Refills the page-level home-language menu, using its current text as the filter.
        /// </summary>
        protected void ddm_home_language_ItemsRequested(object sender, EventArgs e)
        {
            string filterString = Common_thread_safe.StringCleaner(ddm_home_language.Text);

            loadLanguges(ddm_home_language, filterString);
        }

        /// <summary>
        /// Refreshes the language menu in every student row, each filtered by its own text.
        /// </summary>
        protected void ddl_home_language_popup_ItemsRequested(object sender, EventArgs e)
        {
            foreach (RepeaterItem item in rpt_students.Items)
            {
                Material_DropDownMenu ddl_home_language_popup = item.FindControl("ddl_home_language_popup") as Material_DropDownMenu;
                string filterString = Common_thread_safe.StringCleaner(ddl_home_language_popup.Text);

                loadLanguges(ddl_home_language_popup, filterString);
            }
        }

        /// <summary>
        /// Reads languages from the Ralsavio table when the licensed state is "MN", and from the
        /// ISO table otherwise. Filtering starts only at two typed characters, and the input is
        /// escaped before being placed in the LIKE pattern.
        /// </summary>
        private void loadLanguges(Material_DropDownMenu ddl_home_language_popup, string filterString)
        {
            // For example, the filter "sp" with a non-MN state gives "AND LanguageNameISO LIKE
            // '%sp%'". A shorter filter leaves sqlfilterString empty, so the whole table is
            // returned.
            string sqlGetLanguages = "";
            string sqlfilterString = "";
            if (filterString.Length >= 2)
            {
                // Ralsavio Specific call
                if (lic_State == "MN")
                {
                    // The Ralsavio query has no other WHERE clause, so the filter begins one. The
                    // ISO query already has "WHERE Note IS NULL", so its filter begins with AND.
                    sqlfilterString = "WHERE LanguageNameMN LIKE '%" + MySqlHelper.EscapeString(filterString) + "%'";
                }
                else
                {
                    sqlfilterString = "AND LanguageNameISO LIKE '%" + MySqlHelper.EscapeString(filterString) + "%' ";
                }
            }

            // The MN table's code is cast to CHAR and both queries alias their columns as
            // languageCode and languageName, so the binding below works with either table.
            if (lic_State == "MN")
            {
                string staticLanguagesOldTableName = "static_languages_mn";
                sqlGetLanguages = "SELECT CAST(LanguageCodeMN AS CHAR) AS languageCode " +
                    ", LanguageNameMN as languageName FROM " + staticLanguagesOldTableName + " " + sqlfilterString + " ORDER BY LanguageNameMN;";
            }
            else
            {
                string staticLanguagesTableName = "static_languages_iso";
                // Because the WHERE keeps only rows whose Note is NULL, IFNULL yields an empty
                // string and TRIM strips the trailing space, so languageName is the bare ISO name.
                // DISTINCT drops repeated code and name pairs.
                sqlGetLanguages = "SELECT DISTINCT LanguageCodeISO AS languageCode " +
                       ", TRIM(CONCAT(LanguageNameISO,' ',IFNULL(Note, ''))) as languageName " +
                       "FROM " + staticLanguagesTableName + " WHERE Note IS NULL " + sqlfilterString + " ORDER BY LanguageNameISO;";
            }

            // The result is bound with languageName as the shown text and languageCode as the
            // value.
            DataTable languages = DataAccess.RunSqlQuerywithDataTable(sqlGetLanguages);
            ddl_home_language_popup.BindDataTable(languages, "languageName", "languageCode");
        }
        #endregion Material_DropDownMenu Item Requested

        #region Delete Students

        /* Student */

        protected void img_delete_student_Click(object sender, ImageClickEventArgs e)
        {
            // The StudentID attribute on the clicked image is compared as a string with each row's
            // ID column.
            ImageButton imgButton = sender as ImageButton;
            string studentId = imgButton.Attributes["StudentID"];

            string panelToClose;

            // The loop walks backward because AcceptChanges after a Delete removes the row from
            // the collection; removing row i then does not shift the indexes still to be visited.
            for (int i = dt_NewChildren.Rows.Count - 1; i >= 0; i--)
            {
                DataRow changeDR = dt_NewChildren.Rows[i];
                if (changeDR["ID"].ToString() == studentId)
                {
                    changeDR.Delete();
                }
                dt_NewChildren.AcceptChanges();
            }


            // Both the edit repeater and the review repeater are rebound to the same table, so the
            // deleted child disappears from both.
            rpt_students.DataSource = dt_NewChildren;
            rpt_students.DataBind();

            SetChildAdd_Styles();

            rpt_review_children.DataSource = dt_NewChildren;
            rpt_review_children.DataBind();

            // All panels are hidden first, then only the students panel and the progress bar are
            // shown again.
            ClearPanels();
            this.pnl_students.Style.Add("display", "block");
            this.progress_bar_wrapper.Style.Add("display", "flex");

            // When currentActiveIndex is "5", the switch is driven from the review's edit-children
            // control; otherwise it is driven from the contacts next button, as when arriving from
            // the contacts step.
            if (this.currentActiveIndex.Value != "5")
            {
                // The client function removes itself from Sys.Application's load event after its
                // first run, so the panel switch happens once after this postback and not on later
                // partial postbacks.
                panelToClose = "function f(){SwitchPanels(" + this.btn_contacts_next.ClientID + ", 'students'); Sys.Application.remove_load(f);}Sys.Application.add_load(f);";
            }
            else
            {
                panelToClose = "function f(){SwitchPanels(" + this.img_edit_review_children.ClientID + ", 'students'); Sys.Application.remove_load(f);}Sys.Application.add_load(f);";
            }

            // Every handler here registers under the same key, "firstContact"; ScriptManager keeps
            // one script per type and key in a request.
            ScriptManager.RegisterStartupScript(this.Page, this.Page.GetType(), "firstContact", panelToClose, true);
            this.toggleShapesBackground(false);
        }

        /// <summary>
        /// Mirrors img_delete_student_Click for additional contacts: it deletes by the ContactID
        /// attribute, rebinds the contacts and review contacts repeaters, and switches back to the
        /// contacts panel.
        /// </summary>
        protected void img_delete_contact_Click(object sender, Telerik.Web.UI.ButtonClickEventArgs e)
        {
            Button imgButton = sender as Button;
            string contactId = imgButton.Attributes["ContactID"];

            string panelToClose;

            // Walks backward for the same reason as the student delete: each AcceptChanges removes
            // deleted rows immediately.
            for (int i = dt_AdditionalContacts.Rows.Count - 1; i >= 0; i--)
            {
                DataRow changeDR = dt_AdditionalContacts.Rows[i];
                if (changeDR["ID"].ToString() == contactId)
                {
                    changeDR.Delete();
                }
                dt_AdditionalContacts.AcceptChanges();
            }


            rpt_contacts.DataSource = dt_AdditionalContacts;
            rpt_contacts.DataBind();

            SetContactAdd_Styles();

            rpt_review_contacts.DataSource = dt_AdditionalContacts;
            rpt_review_contacts.DataBind();

            ClearPanels();
            this.pnl_contacts.Style.Add("display", "block");
            this.progress_bar_wrapper.Style.Add("display", "flex");

            if (this.currentActiveIndex.Value != "5")
            {
                // Outside the review step, the switch starts from the parent info next button;
                // from review it starts from the review's edit-contacts control.
                panelToClose = "function f(){SwitchPanels(" + this.btn_parent_info_fields_next.ClientID + ", 'contacts'); Sys.Application.remove_load(f);}Sys.Application.add_load(f);";
            }
            else
            {
                panelToClose = "function f(){SwitchPanels(" + this.img_edit_review_contacts.ClientID + ", 'contacts'); Sys.Application.remove_load(f);}Sys.Application.add_load(f);";
            }

            ScriptManager.RegisterStartupScript(this.Page, this.Page.GetType(), "firstContact", panelToClose, true);
            this.toggleShapesBackground(false);
        }
        #endregion

        #region Repeater - ItemBoundStudent

        /// <summary>
        /// Fills each review contact card with the address, email and phone blocks, plus the
        /// localized field captions.
        /// </summary>
        protected void rpt_review_contacts_ItemDataBound(object sender, RepeaterItemEventArgs e)
        {
            if (e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem)
            {
                // Lables
                Label lbl_review_aditional_address_data = e.Item.FindControl("lbl_review_aditional_address_data") as Label;
                Label lbl_review_aditional_email_data = e.Item.FindControl("lbl_review_aditional_email_data") as Label;
                Label lbl_review_aditional_phone_data = e.Item.FindControl("lbl_review_aditional_phone_data") as Label;
                Label lbl_review_aditional_relationship = e.Item.FindControl("lbl_review_aditional_relationship") as Label;
                Label lbl_review_aditional_name = e.Item.FindControl("lbl_review_aditional_name") as Label;
                Label lbl_review_aditional_address = e.Item.FindControl("lbl_review_aditional_address") as Label;
                Label lbl_review_aditional_email = e.Item.FindControl("lbl_review_aditional_email") as Label;
                Label lbl_review_aditional_phone = e.Item.FindControl("lbl_review_aditional_phone") as Label;

                // During ItemDataBound the data item is a DataRowView over dt_AdditionalContacts,
                // so the row's columns are read directly.
                DataRowView drv = (DataRowView)e.Item.DataItem;
                string tempAddress2 = "";
                // Address2 goes on its own line only when it is non-empty.
                if (!string.IsNullOrEmpty(drv.Row["Address2"].ToString()))
                {
                    tempAddress2 = "<br />" + HttpUtility.HtmlEncode(drv.Row["Address2"].ToString());
                }

                string tempCityStateZip = "";
                // The city, state and zip line is added when any one of the three has text; the
                // city is followed by ", " only when present.
                if (!string.IsNullOrEmpty(drv.Row["City"].ToString()) || !string.IsNullOrEmpty(drv.Row["State"].ToString()) || !string.IsNullOrEmpty(drv.Row["Zip"].ToString()))
                {
                    tempCityStateZip = "<br />";

                    if (!string.IsNullOrEmpty(drv.Row["City"].ToString()))
                    {
                        tempCityStateZip += HttpUtility.HtmlEncode(drv.Row["City"].ToString()) + ", ";
                    }

                    // A state of "||" is shown as empty. For example City "Town", State "ST" and
                    // Zip "12345" give "<br />Town, ST 12345", and a zip alone gives "<br />
                    // 12345".
                    tempCityStateZip += (drv.Row["State"].ToString() != "||" ? HttpUtility.HtmlEncode(drv.Row["State"].ToString()) : "") + " " + HttpUtility.HtmlEncode(drv.Row["Zip"].ToString());
                }


                // Label text is rendered as HTML, so every stored value is HTML-encoded and only
                // the "<br />" separators are raw markup.
                lbl_review_aditional_address_data.Text = HttpUtility.HtmlEncode(drv.Row["Address"].ToString()) + tempAddress2 + tempCityStateZip;

                lbl_review_aditional_email_data.Text = HttpUtility.HtmlEncode(drv.Row["Email1"].ToString());
                // The second email and the second phone are each appended on a new line only when
                // non-empty.
                if (!string.IsNullOrEmpty(drv.Row["Email2"].ToString()))
                {
                    lbl_review_aditional_email_data.Text += "<br />" + HttpUtility.HtmlEncode(drv.Row["Email2"].ToString());
                }

                lbl_review_aditional_phone_data.Text = HttpUtility.HtmlEncode(drv.Row["Phone1"].ToString());
                if (!string.IsNullOrEmpty(drv.Row["Phone2"].ToString()))
                {
                    lbl_review_aditional_phone_data.Text += "<br />" + HttpUtility.HtmlEncode(drv.Row["Phone2"].ToString());
                }


                // Captions follow the page language; other language values leave the template
                // captions as they are.
                if (Session["DefaultLanguage"].ToString() == "en")
                {
                    lbl_review_aditional_relationship.Text = "Relationship";
                    lbl_review_aditional_name.Text = "Name";
                    lbl_review_aditional_address.Text = "Address";
                    lbl_review_aditional_email.Text = "Emails";
                    lbl_review_aditional_phone.Text = "Phones";
                }
                else if (Session["DefaultLanguage"].ToString() == "es")
                {
                    lbl_review_aditional_relationship.Text = "Relación";
                    lbl_review_aditional_name.Text = "Nombre";
                    lbl_review_aditional_address.Text = "Dirección";
                    lbl_review_aditional_email.Text = "Correo electrónicos";
                    lbl_review_aditional_phone.Text = "Teléfonos";
                }
            }
        }
        #endregion

        #region Button_Click

        /// <summary>
        /// Rebuilds the review panel from the current data before the client switches to the review
        /// step.
        /// </summary>
        protected void btn_comment_next_Click(object sender, EventArgs e)
        {
            updateReviewPanel();

            string panelToClose = "function f(){SwitchPanels(" + this.btn_comment_next.ClientID + ", 'review'); Sys.Application.remove_load(f);}Sys.Application.add_load(f);";

            ScriptManager.RegisterStartupScript(this.Page, this.Page.GetType(), "firstContact", panelToClose, true);
            this.toggleShapesBackground(false);
        }

        /// <summary>
        /// Same as btn_comment_next_Click, including btn_comment_next's ClientID as the switch
        /// origin, so going from students to review behaves like leaving the comment step.
        /// </summary>
        protected void btn_students_to_review_Click(object sender, EventArgs e)
        {
            updateReviewPanel();

            string panelToClose = "function f(){SwitchPanels(" + this.btn_comment_next.ClientID + ", 'review'); Sys.Application.remove_load(f);}Sys.Application.add_load(f);";

            ScriptManager.RegisterStartupScript(this.Page, this.Page.GetType(), "firstContact", panelToClose, true);
            this.toggleShapesBackground(false);
        }

        /// <summary>
        /// Also refreshes the review panel first, but uses the parent info next button as the
        /// switch origin.
        /// </summary>
        protected void btn_contacts_to_review_Click(object sender, EventArgs e)
        {
            updateReviewPanel();

            string panelToClose = "function f(){SwitchPanels(" + this.btn_parent_info_fields_next.ClientID + ", 'review'); Sys.Application.remove_load(f);}Sys.Application.add_load(f);";

            ScriptManager.RegisterStartupScript(this.Page, this.Page.GetType(), "firstContact", panelToClose, true);
            this.toggleShapesBackground(false);
        }
        #endregion
    }
}
