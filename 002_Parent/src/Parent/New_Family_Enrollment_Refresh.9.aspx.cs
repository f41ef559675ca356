/*
 * Builds a multi-page letter-size PDF summary of a family's enrollment submission and sends it to
 * the browser as a download. PrintApplicationPDF first finds the current year to name the settings
 * and admin tables. It then draws an optional logo and a localized title, walks the
 * primary-contact, additional-contact and new-child tables, and lays out each record in two
 * side-by-side columns before adding any free-text comment. One running y_position and its derived
 * area_top and area_mid baselines are shared by every helper call through ref parameters, so each
 * helper both reads and advances the cursor. The body goes to one temporary file, which is read
 * back page by page into a second temporary file that stamps a "Page i of n" footer; those bytes
 * become the HTTP response.
 */
using Telerik.Web.UI;
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Web;
using System.Web.UI.WebControls;
using System.Runtime.InteropServices;
using TelmeLio;
using iTextSharp.text;
using iTextSharp.text.pdf;
using MySql.Data.MySqlClient;
using GalmeNia;
using static SolviVex.DataAccess_thread_safe;
using static SqlTableDefinitions_Thread_Safe;
using System.Data.SqlTypes;

namespace Parent
{
    public partial class New_Family_Enrollment_Refresh : System.Web.UI.Page
    {
        /// <summary>
        /// Takes no arguments. Its inputs are the page's loaded tables (dt_PrimaryContact,
        /// dt_AdditionalContacts, dt_NewChildren), the comment string, the ShowBirthSex and
        /// ShowGender flags and the session language. It finishes by ending the HTTP response, so
        /// nothing after a call to it runs on the same request.
        /// </summary>
        protected void PrintApplicationPDF()
        {
            // One connection serves both the year lookup and the logo query; this method only
            // hands it to those helpers and calls neither Open nor Close on it.
            MySqlConnection conn = new MySqlConnection(DataAccess.ConnectionString());

            //  GET CURRENT YEAR DATA FOR TABLE ID GENERATION
            string get_year_variables_year_num;     //  Year Numeric
            // Filled together with the year by the call below; the table-name lookups that follow
            // take only the year string.
            short get_year_variables_build_num;     //  Building Number
            // Must run before the table names are built, since both names are derived from the
            // year string it fills through the out parameter.
            Common_thread_safe.GetCurrentYearVars(out get_year_variables_year_num, out get_year_variables_build_num, conn); //   GET CURRENT YEAR VARIABLES

            //  GET THE TABLE NAMES FOR THE CURRENT YEAR AND BUILDING
            string table_name_sysinfo = GetYearAndBuildingNumTablename("SysInfo_AdminInfo", get_year_variables_year_num, 0);
            // The settings table is named per year only, while the admin-info table above is named
            // per year and building with 0 as the building argument; the logo query below unions
            // the two.
            string table_name_settings = GetAYearTablename("Family_Enrollment_Settings", get_year_variables_year_num);
            #region PDF
            #region Creat PDF
            //  TEMPORARY FILE TO STORE THE PDF
            #region PDF Initialize   
            Document document = new Document(PageSize.LETTER);
            // Path of the intermediate body PDF; the footer pass later reopens it by this name
            // with PdfReader.
            string temp_file;
            // GetTempFileName already creates an empty file, so FileMode.Create on the next line
            // simply truncates and reuses it.
            temp_file = Path.GetTempFileName();
            // This stream must stay open until the document is closed near the end of the body,
            // because every drawing call writes through it.
            FileStream fileStream = new FileStream(temp_file, FileMode.Create);
            // The writer has to be bound to the document before Open so that added elements and
            // the direct-content layer are written to this stream.
            PdfWriter pwriter = PdfWriter.GetInstance(document, fileStream);
            // Open must come before document.Add and before any drawing on DirectContent.
            document.Open(); //Open Document to write

            // LETTER is 612 by 792 points with the origin at the bottom left; every conversion
            // from the downward-counting y_position goes through this rectangle.
            Rectangle page_size;
            page_size = document.PageSize;
            // Absolute-position layer: the title, labels, values and separator lines are all drawn
            // here through AddToCanvas and DrawLine rather than through document flow, which is
            // why the vertical position is tracked by hand.
            PdfContentByte cb = pwriter.DirectContent;
            // The hexadecimal string is parsed with base 16 into an int and used as the fill color
            // for text drawn on cb afterward.
            cb.SetColorFill(new iTextSharp.text.Color(Convert.ToInt32("0xFF1B1B1F", 16)));
            // Half-point stroke width used for the separator lines drawn between records.
            cb.SetLineWidth(.5f);

            //Create Pdf variables
            #region Variables
            float line_height_constant = 1.2f;              //  VERTICAL SPACING BETWEEN EACH LINE CONSTANT
            // Page-space baselines recomputed from y_position; area_top lies reset_descent_size +
            // 3 = 13 points lower on the page than area_mid.
            float area_top, area_mid, area_bottom,          //  'Simulated' Y axis for text
                   area_bottom_mid, descent_Pt;
            // Font files are resolved against the application's base directory, so the fonts
            // folder has to be deployed there for CreateFont to find them.
            string font_file_path1 = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "fonts", "Roboto-Regular.ttf");
            string font_file_path2 = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "fonts", "Roboto-Bold.ttf");
            // The slab face backs only the large section headings.
            string font_file_path3 = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "fonts", "RobotoSlab-Bold.ttf");
            // IDENTITY_H with embedding turned on writes the glyphs into the PDF with Unicode
            // encoding, so accented labels such as the Spanish ones render without relying on
            // fonts installed on the reader's machine.
            BaseFont BaseRegularFont = BaseFont.CreateFont(font_file_path1, BaseFont.IDENTITY_H, true);
            // The bold face backs both the small title font and the field-label font.
            BaseFont BaseBoldFont = BaseFont.CreateFont(font_file_path2, BaseFont.IDENTITY_H, true);
            BaseFont BaseBoldFont_header = BaseFont.CreateFont(font_file_path3, BaseFont.IDENTITY_H, true);
            // reset_descent_size (10) is the title font size and also the base for line spacing,
            // for the 13-point baseline offset and for the per-line height passed to AddToCanvas,
            // so changing it moves every row.
            int body_text_size = 8, reset_descent_size = 10, header_text_size = 12;
            // Regular 8-point font for field values, the comment body and the footer.
            Font body_text_font = new Font(BaseRegularFont, body_text_size, Font.NORMAL);
            // 10-point bold font, used only for the page title.
            Font small_header_font = new Font(BaseBoldFont, reset_descent_size, Font.NORMAL);
            // 8-point bold font for the field labels in both columns.
            Font body_header_font = new Font(BaseBoldFont, body_text_size, Font.NORMAL);
            // 12-point slab bold font for section headings.
            Font large_header_font = new Font(BaseBoldFont_header, header_text_size, Font.NORMAL);
            // Descent of the lowercase alphabet at 8 points, computed once and subtracted from
            // every baseline so rows stay aligned whichever font a row uses.
            descent_Pt = body_text_font.GetCalculatedBaseFont(false).GetDescentPoint("abcdefghijklmnopqrstuvwxyz", 8);   //  Get the base points of text to properly position even from various font sizes
            // On letter paper these evaluate to: left_column_x_pos 50 (the starting cursor),
            // right_column_x_pos 792 - 75 = 717 (the cursor limit every page-break test compares
            // against), body edges 50 and 612 - 50 = 562, column gaps at 296 and 316, label areas
            // ending at 50 + 0.45 × 246 ≈ 160.7 and 316 + 0.45 × 246 ≈ 426.7, and value text
            // starting 10 points earlier at about 150.7 and 416.7.
            float left_column_x_pos = 50,                                                                                   //  X axis start position for the left column
                  right_column_x_pos = page_size.Height - 75,                                                               //  X axis start position for the right column
                  column_body_line_start_left = 50,                                                                         //  Left starting point for the body of the left column
                  column_body_line_start_right = page_size.Width - column_body_line_start_left,                             //  Right starting point for the body of the right column
                  column_body_line_text_positon_wide_margin = (page_size.Left + page_size.Right) / 2 - 10,
                  column_body_line_text_positon_narrow_margin = (page_size.Left + page_size.Right) / 2 + 10,
                  left_body_left_padding = column_body_line_start_left + .45f * (column_body_line_text_positon_wide_margin - column_body_line_start_left),
                  left_body_text_left_padding = left_body_left_padding - 10,
                  right_body_left_padding = column_body_line_text_positon_narrow_margin + .45f * (column_body_line_start_right - column_body_line_text_positon_narrow_margin),
                  right_body_text_left_padding = right_body_left_padding - 10;
            // The cursor counts points downward from the top edge, starting 50 points below it.
            float y_position = left_column_x_pos;
            #endregion
            #region Next Line position heights
            /****************************************
             *  [PDF BODY VERTICIAL SPACING COMMENT LEGEND]
             *
             *  area_top        The Font's Y Position axis for text in standart upright position
             *                  area_top = page_size.GetTop(y_position + (reset_descent_size + 3)) - descent_Pt;
             *  
             *  area_mid        The Font's Y Position axis for text  
             *                  area_mid = page_size.GetTop(y_position) - descent_Pt;
             *                          
             *  area_bottom     Y Position axis for the footer
             *                  area_bottom = page_size.GetBottom(y_position + (reset_descent_size + 3)) - 30;
             * 
             *  " "(+3)         The font size plus 3 to accomate for the 'tail' of lower case letters ('p q Q j.
             * 
             ******************************************/
            #endregion

            //  Create list storing each counter for the maxlength needed for lines
            int[] maxlinesNeeded_count = new int[2];
            // Wrap width for field values, passed both to GetLinesNeeded for the pre-count and to
            // PrintDataToPDF for drawing; the two must get the same number or the reserved rows
            // will not match what is printed.
            int values_postion = 38;
            // Wider wrap width for the comment, which spans the full body from 50 to 562 instead
            // of one column.
            int comment_text_max_length = 140;
            // Baselines saved at the top of each record so the second column can start at the same
            // height as the first.
            float temp_area_top, temp_area_mid;
            #region HEADER

            //Margin between header and text
            float line_spacing = reset_descent_size * 1.3f;
            // line_spacing is 10 × 1.3 = 13 points, the step used by NextPDFLine and by every
            // page-break test; the cursor moves from 50 to 63 here.
            y_position += line_spacing;

            //header text
            area_top = page_size.GetTop(y_position + (reset_descent_size + 3)) - descent_Pt;
            // Worked example with y_position 63: area_mid = 792 - 63 - descent = 729 - descent,
            // and the line above gives area_top = 792 - 76 - descent = 716 - descent.
            area_mid = page_size.GetTop(y_position) - descent_Pt;
            // GetBottom adds to the bottom edge: 0 + 76 - 30 = 46. Neither area_bottom nor
            // area_bottom_mid is ever passed by ref, so both stay fixed from here on and serve
            // only as the footer band.
            area_bottom = page_size.GetBottom(y_position + (reset_descent_size + 3)) - 30;
            // 0 + 63 - 30 = 33, the other edge of the footer band.
            area_bottom_mid = page_size.GetBottom(y_position) - 30;
            #endregion
            #region Labels
            // Localized labels chosen once, so the body and the footer use the same language.
            string page_title, header_relationship, header_name, header_address, header_emails, header_phones, header_start_date,
                   header_gender, header_birth_sex, header_dob, header_grade, header_language, header_mobile,
                   header_additional_details, header_previous_school, text_504, text_iep, text_gifted, text_bussing,
                   text_previously_attended, text_page, text_page_of;
            // Only the exact session value es selects Spanish; any other language value falls
            // through to English.
            if (Session["DefaultLanguage"].ToString() == "es")
            {
                // The community name goes into the title, and the title also becomes the download
                // file name.
                page_title = "Información de Inscripción de " + GetCommunityName();
                header_relationship = "Relación";
                header_name = "Nombre";
                header_address = "Dirección";
                header_emails = "Correo electrónico(s)";
                header_phones = "Telefono(s)";
                header_start_date = "Fecha de inicio";
                header_gender = "Género";
                header_birth_sex = "Sexo de nacimiento";
                header_dob = "Fecha de nacimiento";
                header_grade = "Grado";
                header_language = "Idioma";
                header_mobile = "Celular";
                header_additional_details = "Detalles adicionales";
                header_previous_school = "Escuela anterior";
                // Bullet lines for the child section; each one is printed only when its flag is
                // true for that child.
                text_504 = "• Su hijo ha tenido un plan 504";
                text_iep = "• Su hijo ha tenido un IEP";
                text_gifted = "• Su hijo ha sido parte de un programa de Dotados / Talentosos";
                text_bussing = "• Su hijo necesita transporte";
                text_previously_attended = "• Su hijo ha asistido a este distrito previamente";
                // Joined with the page numbers in the footer, giving text such as Página 2 de 3.
                text_page = "Página ";
                text_page_of = " de ";
            }
            else
            {
                // The English title puts the community name first; for a community named X the
                // download becomes X_Enrollment_Information.pdf.
                page_title = GetCommunityName() + " Enrollment Information";
                header_relationship = "Relationship";
                header_name = "Name";
                header_address = "Address";
                header_emails = "Emails";
                header_phones = "Phones";
                header_start_date = "Start date";
                // The English birth-sex label is the single word Sex.
                header_birth_sex = "Sex";
                header_gender = "Gender";
                header_dob = "DOB";
                header_grade = "Grade";
                header_language = "Language";
                header_mobile = "Mobile";
                header_additional_details = "Additional details";
                header_previous_school = "Previous school";
                text_504 = "• Child has had a 504 plan";
                text_iep = "• Child has had an IEP";
                text_gifted = "• Child has been part of a Gifted/Talented program";
                text_bussing = "• Child will need bussing";
                text_previously_attended = "• Child has previously attended this district";
                // Joined with the page numbers in the footer, giving text such as Page 2 of 3.
                text_page = "Page ";
                text_page_of = " of ";
            }
            #endregion
            #region Get logo image, front portion size should be 168 by 84
            // The code treats row 0 as the enrollment logo and row 1 as the fallback building
            // logo. UNION drops duplicate rows, so two equal values come back as a single row.
            string logo_query = "SELECT EnrollmentLogo AS LogoToUse FROM " + table_name_settings + " " +
                                   "UNION " +
                                "SELECT BuildingLogo AS LogoToUse FROM " + table_name_sysinfo + ";";
            // Any failure in this block, whether from the query, a missing row or unreadable image
            // bytes, is caught and ignored; the document then has no logo and the cursor is not
            // advanced for one.
            try
            {
                // Get logo
                DataTable dt = RunSqlQuerywithDataTable(logo_query, conn);
                // A null enrollment logo falls through to the building logo in the second row.
                if (!Convert.IsDBNull(dt.Rows[0]["LogoToUse"]))
                {
                    // The column is cast straight to byte[]; Image.GetInstance works out the image
                    // format from those bytes.
                    iTextSharp.text.Image gif = iTextSharp.text.Image.GetInstance((byte[])dt.Rows[0]["LogoToUse"]);
                    // Scales the image to fit within 168 by 84 points while keeping its aspect
                    // ratio.
                    gif.ScaleToFit(168, 84);
                    // Centers the image horizontally and places its top 25 points below the page's
                    // top edge; a logo scaled to 168 wide sits at x = (612 - 168) / 2 = 222.
                    gif.SetAbsolutePosition((page_size.Width - gif.ScaledWidth) / 2, page_size.Height - gif.ScaledHeight - 25);
                    // Added through the document at an absolute position, so it does not move the
                    // manual cursor; the loop below does that.
                    document.Add(gif);
                    // Seven NextPDFLine calls (i from 0 through 6) push the cursor 7 × 13 = 91
                    // points down to clear the logo, whose height is at most 84.
                    for (int i = 0; i <= 6; i++)
                        NextPDFLine(ref y_position, line_spacing, ref area_top, ref area_mid,
                                    descent_Pt, reset_descent_size, right_column_x_pos,
                                    left_column_x_pos, page_size, document);
                }
                else if (!Convert.IsDBNull(dt.Rows[1]["LogoToUse"]))
                {
                    // Same placement for the building logo when the enrollment logo is null.
                    iTextSharp.text.Image gif = iTextSharp.text.Image.GetInstance((byte[])dt.Rows[1]["LogoToUse"]);
                    gif.ScaleToFit(168, 84);
                    gif.SetAbsolutePosition((page_size.Width - gif.ScaledWidth) / 2, page_size.Height - gif.ScaledHeight - 25);
                    document.Add(gif);
                    // The same seven-line advance clears the building logo.
                    for (int i = 0; i <= 6; i++)
                        NextPDFLine(ref y_position, line_spacing, ref area_top, ref area_mid,
                                    descent_Pt, reset_descent_size, right_column_x_pos,
                                    left_column_x_pos, page_size, document);
                }
            }
            catch { }
            #endregion
            #region Add Title
            // The title is centered between 50 and 562 in the 10-point bold font; the line-height
            // argument is 1.2 × 10 = 12.
            AddToCanvas(cb, page_title, small_header_font,
                            column_body_line_start_left, area_top,        //Left bottom corner
                            column_body_line_start_right,                                   //Right
                            area_mid,                                                     //Top
                            line_height_constant * (float)Convert.ToDouble(reset_descent_size), "Center");
            //Leave space after the title
            for (int i = 0; i < 4; i++)
                NextPDFLine(ref y_position, line_spacing, ref area_top, ref area_mid,
                             descent_Pt, reset_descent_size, right_column_x_pos,
                             left_column_x_pos, page_size, document);
            #endregion
            #endregion
            #region Page 1
            #region Parents
            //  PARENT INFORMATION
            if (dt_PrimaryContact.Rows.Count > 0)
            {
                // Each primary contact is laid out as a two-column block: relationship, name and
                // address on the left; emails, phones and start date on the right.
                for (int i = 0; i < dt_PrimaryContact.Rows.Count; i++)
                {
                    #region Get Row Column Variables
                    // The full-name string starts empty, so a missing first name leaves only a
                    // space followed by the last name.
                    string PC_line_type, PC_line_full_child_name = "", PC_line_first_name, PC_line_last_name,
                            PC_line_address, PC_line_address2, PC_line_csz, PC_line_city,
                            PC_line_state, PC_line_zip, PC_line_email1, PC_line_email2, PC_line_phone1, PC_line_phone2, PC_line_start_date;
                    // ToString turns DBNull into an empty string, so every empty-string test below
                    // treats null and blank values alike.
                    PC_line_type = dt_PrimaryContact.Rows[i]["Relationship"].ToString();
                    PC_line_first_name = dt_PrimaryContact.Rows[i]["FirstName"].ToString();
                    PC_line_last_name = dt_PrimaryContact.Rows[i]["Lastname"].ToString();
                    PC_line_address = dt_PrimaryContact.Rows[i]["Address"].ToString();
                    PC_line_address2 = dt_PrimaryContact.Rows[i]["Address2"].ToString();
                    // Starts empty and is built below from state, zip and city.
                    PC_line_csz = "";
                    PC_line_city = dt_PrimaryContact.Rows[i]["City"].ToString();
                    PC_line_state = dt_PrimaryContact.Rows[i]["State"].ToString();
                    PC_line_zip = dt_PrimaryContact.Rows[i]["Zip"].ToString();
                    PC_line_email1 = dt_PrimaryContact.Rows[i]["Email1"].ToString();
                    PC_line_email2 = dt_PrimaryContact.Rows[i]["Email2"].ToString();
                    PC_line_phone1 = dt_PrimaryContact.Rows[i]["Phone1"].ToString();
                    PC_line_phone2 = dt_PrimaryContact.Rows[i]["Phone2"].ToString();
                    // The start date is printed as whatever ToString produces for the stored
                    // value.
                    PC_line_start_date = dt_PrimaryContact.Rows[i]["StartDate"].ToString();
                    #endregion
                    #region Calculate Length
                    //First Column
                    maxlinesNeeded_count[0] += GetLinesNeeded(PC_line_type, values_postion) +1;
                    //Full Name
                    if (PC_line_first_name != "")
                        PC_line_full_child_name = PC_line_first_name;
                    // With both parts present the name becomes First Last.
                    if (PC_line_last_name != "")
                        PC_line_full_child_name = PC_line_full_child_name + " " + PC_line_last_name;
                    // Each field costs its wrapped line count plus 1 for the blank step that
                    // follows it in the layout.
                    maxlinesNeeded_count[0] += GetLinesNeeded(PC_line_full_child_name, values_postion) + 1;
                    //Address
                    maxlinesNeeded_count[0] += GetLinesNeeded(PC_line_address, values_postion) + 1;
                    // The second address line and the city line add their wrapped lines without a
                    // trailing step, because they print directly under the first address line.
                    if (PC_line_address2 != "")
                        maxlinesNeeded_count[0] += GetLinesNeeded(PC_line_address2, values_postion);

                    //City, State Zip
                    if (PC_line_state != "")
                        PC_line_csz += PC_line_state + " ";
                    // State and zip each carry a trailing space.
                    if (PC_line_zip != "")
                        PC_line_csz += PC_line_zip + " ";

                    // City goes first with a comma, so Town, ST and 12345 combine to "Town, ST
                    // 12345 "; a city alone stays as it is.
                    if (PC_line_city != "")
                    {
                        if (PC_line_csz == "")
                            PC_line_csz = PC_line_city;
                        else
                            PC_line_csz = PC_line_city + ", " + PC_line_csz;
                    }
                    // Only a non-empty city, state and zip line uses rows.
                    if (PC_line_csz != "")
                        maxlinesNeeded_count[0] += GetLinesNeeded(PC_line_csz, values_postion);

                    //Second Column
                    maxlinesNeeded_count[1] += GetLinesNeeded(PC_line_email1, values_postion) + 1;
                    // The right column budgets email1 plus a step, then email2 when present;
                    // phones follow the same pattern, and the start date gets its own step.
                    if (PC_line_email2 != "")
                        maxlinesNeeded_count[1] += GetLinesNeeded(PC_line_email2, values_postion);
                    maxlinesNeeded_count[1] += GetLinesNeeded(PC_line_phone1, values_postion) + 1;
                    if (PC_line_phone2 != "")
                        maxlinesNeeded_count[1] += GetLinesNeeded(PC_line_phone2, values_postion);
                    maxlinesNeeded_count[1] += GetLinesNeeded(PC_line_start_date, values_postion) + 1;
                    #endregion
                    #region Create Page
                    // Page-break test: with the cursor at 600 and a tallest column of 9 rows, 600
                    // + 13 × 9 + 2 = 719 ≥ 717, so NewPDFPage is called before any part of the
                    // record is drawn.
                    if ((y_position + (line_spacing * maxlinesNeeded_count.Max()) + 2) >= (right_column_x_pos))
                        NewPDFPage(ref y_position, line_spacing, ref area_top, ref area_mid,
                                            descent_Pt, reset_descent_size, left_column_x_pos,
                                            page_size, document);
                    #endregion
                    #region Headers
                    // The section heading is drawn only before the first record, and after the
                    // page-break test so it lands on the same page as that record.
                    if (i == 0)
                    {
                        // The heading text is taken from the lbl_review_header_primary control's
                        // current text.
                        AddToCanvas(cb, lbl_review_header_primary.Text, large_header_font,
                                        column_body_line_start_left, area_top,        //Left bottom corner
                                        column_body_line_start_right,                                   //Right
                                        area_mid,                                                     //Top
                                        line_height_constant * (float)Convert.ToDouble(reset_descent_size), "Default");
                        // Two steps (26 points) separate the heading from the first row.
                        for (int x = 0; x < 2; x++)
                            NextPDFLine(ref y_position, line_spacing, ref area_top, ref area_mid,
                                         descent_Pt, reset_descent_size, right_column_x_pos,
                                         left_column_x_pos, page_size, document);
                    }
                    #endregion
                    // Cursor at the top of this record; both columns start here.
                    float reset_y_cord = y_position;
                    #region PDF Output
                    //Headers 1st Column
                    temp_area_top = area_top;
                    // The baselines are saved together with the cursor because the helpers advance
                    // all three, so all three must be restored for the second column.
                    temp_area_mid = area_mid;
                    // The label sits between the left body edge and the label boundary (50 to
                    // about 160.7), while its value wraps from about 150.7 to 296.
                    AddToCanvas(cb, header_relationship, body_header_font,
                                column_body_line_start_left, area_top,        //Left bottom corner
                                left_body_left_padding,                                   //Right
                                area_mid,                                                     //Top
                                line_height_constant * (float)Convert.ToDouble(reset_descent_size), "Default");
                    // PrintDataToPDF receives the cursor and both baselines by ref and leaves them
                    // after the last line it drew, so the following NextPDFLine steps on from
                    // there.
                    PrintDataToPDF(PC_line_type, document, page_size, cb, body_text_font, reset_descent_size,
                                        values_postion, left_body_text_left_padding, column_body_line_text_positon_wide_margin,
                                        ref y_position, ref area_top, ref area_mid, line_height_constant,
                                        line_spacing, descent_Pt, right_column_x_pos, left_column_x_pos);
                    // Blank step between fields; this is the +1 counted in the pre-count.
                    NextPDFLine(ref y_position, line_spacing, ref area_top, ref area_mid,
                                 descent_Pt, reset_descent_size, right_column_x_pos,
                                 left_column_x_pos, page_size, document);
                    AddToCanvas(cb, header_name, body_header_font,
                                column_body_line_start_left, area_top,        //Left bottom corner
                                left_body_left_padding,                                   //Right
                                area_mid,                                                     //Top
                                line_height_constant * (float)Convert.ToDouble(reset_descent_size), "Default");
                    // Prints the joined name, which can be empty or start with a space when parts
                    // are missing.
                    PrintDataToPDF(PC_line_full_child_name, document, page_size, cb, body_text_font, reset_descent_size,
                                    values_postion, left_body_text_left_padding, column_body_line_text_positon_wide_margin,
                                    ref y_position, ref area_top, ref area_mid, line_height_constant,
                                    line_spacing, descent_Pt, right_column_x_pos, left_column_x_pos);
                    NextPDFLine(ref y_position, line_spacing, ref area_top, ref area_mid,
                                 descent_Pt, reset_descent_size, right_column_x_pos,
                                 left_column_x_pos, page_size, document);
                    // The Address label is always drawn, even when every address part is blank.
                    AddToCanvas(cb, header_address, body_header_font,
                                column_body_line_start_left, area_top,        //Left bottom corner
                                left_body_left_padding,                                   //Right
                                area_mid,                                                     //Top
                                line_height_constant * (float)Convert.ToDouble(reset_descent_size), "Default");
                    // Blank address parts are skipped so they use no rows.
                    if (PC_line_address != "")
                        PrintDataToPDF(PC_line_address, document, page_size, cb, body_text_font, reset_descent_size,
                            values_postion, left_body_text_left_padding, column_body_line_text_positon_wide_margin,
                            ref y_position, ref area_top, ref area_mid, line_height_constant,
                            line_spacing, descent_Pt, right_column_x_pos, left_column_x_pos);
                    if (PC_line_address2 != "")
                        PrintDataToPDF(PC_line_address2, document, page_size, cb, body_text_font, reset_descent_size,
                                    values_postion, left_body_text_left_padding, column_body_line_text_positon_wide_margin,
                                    ref y_position, ref area_top, ref area_mid, line_height_constant,
                                    line_spacing, descent_Pt, right_column_x_pos, left_column_x_pos);
                    // The city line prints right after the address lines with no extra step.
                    if (PC_line_csz != "")
                        PrintDataToPDF(PC_line_csz, document, page_size, cb, body_text_font, reset_descent_size,
                                    values_postion, left_body_text_left_padding, column_body_line_text_positon_wide_margin,
                                    ref y_position, ref area_top, ref area_mid, line_height_constant,
                                    line_spacing, descent_Pt, right_column_x_pos, left_column_x_pos);

                    //Headers 2nd Column
                    y_position = reset_y_cord;
                    // Rewinds to the record's top so the right column is drawn beside the left one
                    // rather than below it.
                    area_top = temp_area_top;
                    area_mid = temp_area_mid;
                    // Right-column labels run from 316 to about 426.7, values from about 416.7 to
                    // 562.
                    AddToCanvas(cb, header_emails, body_header_font,
                                column_body_line_text_positon_narrow_margin, area_top,        //Left bottom corner
                                right_body_left_padding,                                   //Right
                                area_mid,                                                     //Top
                                line_height_constant * (float)Convert.ToDouble(reset_descent_size), "Default");
                    if (PC_line_email1 != "")
                        PrintDataToPDF(PC_line_email1, document, page_size, cb, body_text_font, reset_descent_size,
                                    values_postion, right_body_text_left_padding, column_body_line_start_right,
                                    ref y_position, ref area_top, ref area_mid, line_height_constant,
                                    line_spacing, descent_Pt, right_column_x_pos, left_column_x_pos);
                    if (PC_line_email2 != "")
                        PrintDataToPDF(PC_line_email2, document, page_size, cb, body_text_font, reset_descent_size,
                                    values_postion, right_body_text_left_padding, column_body_line_start_right,
                                    ref y_position, ref area_top, ref area_mid, line_height_constant,
                                    line_spacing, descent_Pt, right_column_x_pos, left_column_x_pos);
                    // Step between the email block and the phones label.
                    NextPDFLine(ref y_position, line_spacing, ref area_top, ref area_mid,
                                 descent_Pt, reset_descent_size, right_column_x_pos,
                                 left_column_x_pos, page_size, document);
                    AddToCanvas(cb, header_phones, body_header_font,
                                column_body_line_text_positon_narrow_margin, area_top,        //Left bottom corner
                                right_body_left_padding,                                   //Right
                                area_mid,                                                     //Top
                                line_height_constant * (float)Convert.ToDouble(reset_descent_size), "Default");
                    if (PC_line_phone1 != "")
                        PrintDataToPDF(PC_line_phone1, document, page_size, cb, body_text_font, reset_descent_size,
                                    values_postion, right_body_text_left_padding, column_body_line_start_right,
                                    ref y_position, ref area_top, ref area_mid, line_height_constant,
                                    line_spacing, descent_Pt, right_column_x_pos, left_column_x_pos);
                    if (PC_line_phone2 != "")
                        PrintDataToPDF(PC_line_phone2, document, page_size, cb, body_text_font, reset_descent_size,
                                    values_postion, right_body_text_left_padding, column_body_line_start_right,
                                    ref y_position, ref area_top, ref area_mid, line_height_constant,
                                    line_spacing, descent_Pt, right_column_x_pos, left_column_x_pos);
                    // Step between the phones block and the start date.
                    NextPDFLine(ref y_position, line_spacing, ref area_top, ref area_mid,
                                 descent_Pt, reset_descent_size, right_column_x_pos,
                                 left_column_x_pos, page_size, document);
                    AddToCanvas(cb, header_start_date, body_header_font,
                                column_body_line_text_positon_narrow_margin, area_top,        //Left bottom corner
                                right_body_left_padding,                                   //Right
                                area_mid,                                                     //Top
                                line_height_constant * (float)Convert.ToDouble(reset_descent_size), "Default");
                    // The start date is printed even when it is empty.
                    PrintDataToPDF(PC_line_start_date, document, page_size, cb, body_text_font, reset_descent_size,
                                    values_postion, right_body_text_left_padding, column_body_line_start_right,
                                    ref y_position, ref area_top, ref area_mid, line_height_constant,
                                    line_spacing, descent_Pt, right_column_x_pos, left_column_x_pos);

                    //RESET COLUMN
                    y_position = reset_y_cord;
                    // Rewinds again so the advance below is measured from the record top, not from
                    // whichever column ended lower.
                    area_top = temp_area_top;
                    area_mid = temp_area_mid;
                    // Moves down by the taller column's pre-counted rows; counts of 7 and 5
                    // advance 7 × 13 = 91 points.
                    for (int x = 0; x < maxlinesNeeded_count.Max(); x++)
                        NextPDFLine(ref y_position, line_spacing, ref area_top, ref area_mid,
                                        descent_Pt, reset_descent_size, right_column_x_pos,
                                        left_column_x_pos, page_size, document);
                    //RESET Counters
                    maxlinesNeeded_count[0] = maxlinesNeeded_count[1] = 0;
                    #endregion
                }
                #region End lineSeparator
                // One closing rule after the last primary contact; false selects the variant used
                // for a final box, while true is used between records.
                DrawLine(cb, column_body_line_start_left, area_top, column_body_line_start_right, area_mid,
                         false); //last box therefore no white space
                // Steps past the rule before the next section starts.
                NextPDFLine(ref y_position, line_spacing, ref area_top, ref area_mid,
                                        descent_Pt, reset_descent_size, right_column_x_pos,
                                        left_column_x_pos, page_size, document);
                #endregion
            }
            #endregion
            #region Additional Contacts
            //  ADDITIONAL CONTACTS
            if (dt_AdditionalContacts.Rows.Count > 0)
            {
                // Additional contacts use the same two-column scheme, but the email block may be
                // empty and rules separate consecutive records.
                for (int i = 0; i < dt_AdditionalContacts.Rows.Count; i++)
                {
                    #region Get Row Column Variables
                    string OP_line_type, OP_line_full_child_name = "", OP_line_first_name, OP_line_last_name,
                            OP_line_address, OP_line_address2, OP_line_csz, OP_line_city,
                            OP_line_state, OP_line_zip, OP_line_email1, OP_line_email2, OP_line_phone1, OP_line_phone2;
                    // Records whether neither email exists, so one blank row is reserved and later
                    // drawn, keeping the phones label two rows below the emails label just as when
                    // an email is printed.
                    bool line_email_empty;
                    OP_line_type = dt_AdditionalContacts.Rows[i]["Relationship"].ToString();
                    // Names here come from the ContactFirstName and ContactLastname columns.
                    OP_line_first_name = dt_AdditionalContacts.Rows[i]["ContactFirstName"].ToString();
                    OP_line_last_name = dt_AdditionalContacts.Rows[i]["ContactLastname"].ToString();
                    OP_line_address = dt_AdditionalContacts.Rows[i]["Address"].ToString();
                    OP_line_address2 = dt_AdditionalContacts.Rows[i]["Address2"].ToString();
                    OP_line_csz = "";
                    OP_line_city = dt_AdditionalContacts.Rows[i]["City"].ToString();
                    OP_line_state = dt_AdditionalContacts.Rows[i]["State"].ToString();
                    OP_line_zip = dt_AdditionalContacts.Rows[i]["Zip"].ToString();
                    OP_line_email1 = dt_AdditionalContacts.Rows[i]["Email1"].ToString();
                    OP_line_email2 = dt_AdditionalContacts.Rows[i]["Email2"].ToString();
                    // Assumed empty until an email is found during the pre-count.
                    line_email_empty = true;
                    OP_line_phone1 = dt_AdditionalContacts.Rows[i]["Phone1"].ToString();
                    OP_line_phone2 = dt_AdditionalContacts.Rows[i]["Phone2"].ToString();
                    #endregion
                    #region Calculate Length
                    //First Column
                    maxlinesNeeded_count[0] += GetLinesNeeded(OP_line_type, values_postion) + 1;
                    //Full Name
                    if (OP_line_first_name != "")
                        OP_line_full_child_name = OP_line_first_name;
                    if (OP_line_last_name != "")
                        OP_line_full_child_name = OP_line_full_child_name + " " + OP_line_last_name;
                    // The joined name costs its wrapped rows plus a step, as in the primary
                    // section.
                    maxlinesNeeded_count[0] += GetLinesNeeded(OP_line_full_child_name, values_postion) + 1;
                    //Address
                    maxlinesNeeded_count[0] += GetLinesNeeded(OP_line_address, values_postion) + 1;
                    if (OP_line_address2 != "")
                        maxlinesNeeded_count[0] += GetLinesNeeded(OP_line_address2, values_postion);

                    //City, State Zip
                    if (OP_line_state != "")
                        OP_line_csz += OP_line_state + " ";
                    if (OP_line_zip != "")
                        OP_line_csz += OP_line_zip + " ";
                    if (OP_line_city != "")
                    {
                        if (OP_line_csz == "")
                            OP_line_csz = OP_line_city;
                        else
                            OP_line_csz = OP_line_city + ", " + OP_line_csz;
                    }
                    if (OP_line_csz != "")
                        maxlinesNeeded_count[0] += GetLinesNeeded(OP_line_csz, values_postion);

                    //Second Column
                    if (OP_line_email1 != "")
                    {
                        // Unlike the primary section, emails add rows only when present.
                        maxlinesNeeded_count[1] += GetLinesNeeded(OP_line_email1, values_postion);
                        line_email_empty = false;
                    }
                    if (OP_line_email2 != "")
                    {
                        maxlinesNeeded_count[1] += GetLinesNeeded(OP_line_email2, values_postion);
                        line_email_empty = false;
                    }
                    // Reserves the blank row that is drawn at the matching check after the emails
                    // are printed.
                    if (line_email_empty)
                        maxlinesNeeded_count[1] += 1;
                    // Step between the email block and phones, matching the unconditional
                    // NextPDFLine after the emails.
                    maxlinesNeeded_count[1]++;
                    // Phone1 is counted whether or not it is empty, plus its step.
                    maxlinesNeeded_count[1] += GetLinesNeeded(OP_line_phone1, values_postion) + 1;
                    if (OP_line_phone2 != "")
                        maxlinesNeeded_count[1] += GetLinesNeeded(OP_line_phone2, values_postion);
                    #endregion
                    #region Create Page
                    // Same keep-together test as for primary contacts; the +2 sits inside the
                    // parentheses here, but the sum is the same.
                    if ((y_position + (line_spacing * maxlinesNeeded_count.Max() + 2)) >= (right_column_x_pos))
                        NewPDFPage(ref y_position, line_spacing, ref area_top, ref area_mid,
                                            descent_Pt, reset_descent_size, left_column_x_pos,
                                            page_size, document);
                    #endregion

                    // Heading only before the first additional contact, after the page-break test.
                    if (i == 0)
                    {
                        // The heading text is taken from the lbl_review_header_aditional control's
                        // current text.
                        AddToCanvas(cb, lbl_review_header_aditional.Text, large_header_font,
                                        column_body_line_start_left, area_top,        //Left bottom corner
                                        column_body_line_start_right,                                   //Right
                                        area_mid,                                                     //Top
                                        line_height_constant * (float)Convert.ToDouble(reset_descent_size), "Default");
                        for (int x = 0; x < 2; x++)
                            NextPDFLine(ref y_position, line_spacing, ref area_top, ref area_mid,
                                         descent_Pt, reset_descent_size, right_column_x_pos,
                                         left_column_x_pos, page_size, document);
                    }
                    // Top of this record for both columns.
                    float reset_y_cord = y_position;
                    #region PDF Output
                    //Headers 1st Column
                    temp_area_top = area_top;
                    // Saved with the cursor so the email column can restart at this height.
                    temp_area_mid = area_mid;
                    AddToCanvas(cb, header_relationship, body_header_font,
                                column_body_line_start_left, area_top,        //Left bottom corner
                                left_body_left_padding,                                   //Right
                                area_mid,                                                     //Top
                                line_height_constant * (float)Convert.ToDouble(reset_descent_size), "Default");
                    PrintDataToPDF(OP_line_type, document, page_size, cb, body_text_font, reset_descent_size,
                                        values_postion, left_body_text_left_padding, column_body_line_text_positon_wide_margin,
                                        ref y_position, ref area_top, ref area_mid, line_height_constant,
                                        line_spacing, descent_Pt, right_column_x_pos, left_column_x_pos);
                    NextPDFLine(ref y_position, line_spacing, ref area_top, ref area_mid,
                                 descent_Pt, reset_descent_size, right_column_x_pos,
                                 left_column_x_pos, page_size, document);
                    AddToCanvas(cb, header_name, body_header_font,
                                column_body_line_start_left, area_top,        //Left bottom corner
                                left_body_left_padding,                                   //Right
                                area_mid,                                                     //Top
                                line_height_constant * (float)Convert.ToDouble(reset_descent_size), "Default");
                    PrintDataToPDF(OP_line_full_child_name, document, page_size, cb, body_text_font, reset_descent_size,
                                    values_postion, left_body_text_left_padding, column_body_line_text_positon_wide_margin,
                                    ref y_position, ref area_top, ref area_mid, line_height_constant,
                                    line_spacing, descent_Pt, right_column_x_pos, left_column_x_pos);
                    NextPDFLine(ref y_position, line_spacing, ref area_top, ref area_mid,
                                 descent_Pt, reset_descent_size, right_column_x_pos,
                                 left_column_x_pos, page_size, document);
                    AddToCanvas(cb, header_address, body_header_font,
                                column_body_line_start_left, area_top,        //Left bottom corner
                                left_body_left_padding,                                   //Right
                                area_mid,                                                     //Top
                                line_height_constant * (float)Convert.ToDouble(reset_descent_size), "Default");
                    // Unlike the primary section, the first address line is printed even when it
                    // is empty.
                    PrintDataToPDF(OP_line_address, document, page_size, cb, body_text_font, reset_descent_size,
                                values_postion, left_body_text_left_padding, column_body_line_text_positon_wide_margin,
                                ref y_position, ref area_top, ref area_mid, line_height_constant,
                                line_spacing, descent_Pt, right_column_x_pos, left_column_x_pos);
                    if (OP_line_address2 != "")
                        PrintDataToPDF(OP_line_address2, document, page_size, cb, body_text_font, reset_descent_size,
                                    values_postion, left_body_text_left_padding, column_body_line_text_positon_wide_margin,
                                    ref y_position, ref area_top, ref area_mid, line_height_constant,
                                    line_spacing, descent_Pt, right_column_x_pos, left_column_x_pos);
                    if (OP_line_csz != "")
                        PrintDataToPDF(OP_line_csz, document, page_size, cb, body_text_font, reset_descent_size,
                                    values_postion, left_body_text_left_padding, column_body_line_text_positon_wide_margin,
                                    ref y_position, ref area_top, ref area_mid, line_height_constant,
                                    line_spacing, descent_Pt, right_column_x_pos, left_column_x_pos);

                    //Headers 2nd Column
                    y_position = reset_y_cord;
                    // Rewinds to the record's top for the right column.
                    area_top = temp_area_top;
                    area_mid = temp_area_mid;
                    AddToCanvas(cb, header_emails, body_header_font,
                                column_body_line_text_positon_narrow_margin, area_top,        //Left bottom corner
                                right_body_left_padding,                                   //Right
                                area_mid,                                                     //Top
                                line_height_constant * (float)Convert.ToDouble(reset_descent_size), "Default");
                    if (OP_line_email1 != "")
                        PrintDataToPDF(OP_line_email1, document, page_size, cb, body_text_font, reset_descent_size,
                                    values_postion, right_body_text_left_padding, column_body_line_start_right,
                                    ref y_position, ref area_top, ref area_mid, line_height_constant,
                                    line_spacing, descent_Pt, right_column_x_pos, left_column_x_pos);
                    if (OP_line_email2 != "")
                        PrintDataToPDF(OP_line_email2, document, page_size, cb, body_text_font, reset_descent_size,
                                    values_postion, right_body_text_left_padding, column_body_line_start_right,
                                    ref y_position, ref area_top, ref area_mid, line_height_constant,
                                    line_spacing, descent_Pt, right_column_x_pos, left_column_x_pos);
                    // Blank row when no email was printed, as counted earlier.
                    if (line_email_empty)
                        NextPDFLine(ref y_position, line_spacing, ref area_top, ref area_mid,
                                 descent_Pt, reset_descent_size, right_column_x_pos,
                                 left_column_x_pos, page_size, document);
                    // Step before the phones label.
                    NextPDFLine(ref y_position, line_spacing, ref area_top, ref area_mid,
                                 descent_Pt, reset_descent_size, right_column_x_pos,
                                 left_column_x_pos, page_size, document);
                    AddToCanvas(cb, header_phones, body_header_font,
                                column_body_line_text_positon_narrow_margin, area_top,        //Left bottom corner
                                right_body_left_padding,                                   //Right
                                area_mid,                                                     //Top
                                line_height_constant * (float)Convert.ToDouble(reset_descent_size), "Default");
                    if (OP_line_phone1 != "")
                        PrintDataToPDF(OP_line_phone1, document, page_size, cb, body_text_font, reset_descent_size,
                                    values_postion, right_body_text_left_padding, column_body_line_start_right,
                                    ref y_position, ref area_top, ref area_mid, line_height_constant,
                                    line_spacing, descent_Pt, right_column_x_pos, left_column_x_pos);
                    if (OP_line_phone2 != "")
                        PrintDataToPDF(OP_line_phone2, document, page_size, cb, body_text_font, reset_descent_size,
                                    values_postion, right_body_text_left_padding, column_body_line_start_right,
                                    ref y_position, ref area_top, ref area_mid, line_height_constant,
                                    line_spacing, descent_Pt, right_column_x_pos, left_column_x_pos);
                    //RESET COLUMN
                    y_position = reset_y_cord;
                    // Rewinds to the record top before advancing by the taller column.
                    area_top = temp_area_top;
                    area_mid = temp_area_mid;
                    // Advances past the record by the larger of the two pre-counts.
                    for (int x = 0; x < maxlinesNeeded_count.Max(); x++)
                        NextPDFLine(ref y_position, line_spacing, ref area_top, ref area_mid,
                                        descent_Pt, reset_descent_size, right_column_x_pos,
                                        left_column_x_pos, page_size, document);
                    //RESET Counters
                    maxlinesNeeded_count[0] = maxlinesNeeded_count[1] = 0;
                    // Rules with white space go only between records; the last record gets the
                    // closing rule after the loop instead.
                    if ((i + 1) < dt_AdditionalContacts.Rows.Count)
                    {
                        // true selects the separator variant used between records.
                        DrawLine(cb, column_body_line_start_left, area_top, column_body_line_start_right, area_mid,
                                 true); //White Space Start
                        // Steps past the separator before the next record.
                        NextPDFLine(ref y_position, line_spacing, ref area_top, ref area_mid,
                                        descent_Pt, reset_descent_size, right_column_x_pos,
                                        left_column_x_pos, page_size, document);
                    }
                    #endregion
                }
                #region End lineSeparator
                // Closing rule after the last additional contact.
                DrawLine(cb, column_body_line_start_left, area_top, column_body_line_start_right, area_mid,
                         false); //last box therefore no white space
                NextPDFLine(ref y_position, line_spacing, ref area_top, ref area_mid,
                                        descent_Pt, reset_descent_size, right_column_x_pos,
                                        left_column_x_pos, page_size, document);
                #endregion
            }
            #endregion
            #region Student information
            // Children are laid out with name and personal details on the left, and flag bullets
            // plus previous school on the right.
            if (dt_NewChildren.Rows.Count > 0)
            {
                for (int i = 0; i < dt_NewChildren.Rows.Count; i++)
                {
                    #region Get Row Column Variables
                    // The full name starts empty and is joined from first, middle and last below.
                    string NC_line_full_child_name = "", NC_line_fName, NC_line_mName, NC_line_lName, NC_line_grade,
                           NC_line_birthdate, NC_line_birthSex, NC_line_gender, NC_line_cellPhone, NC_line_homelangauge;
                    // Stays true when none of the five flags is set, which reserves one blank row
                    // under the Additional details label.
                    bool line_needs_something_empty = true;
                    bool NC_line_previouslyattendeddistrict, NC_line_504, NC_line_IEP, NC_line_gift, NC_line_needsbussing;
                    string NC_line_PreviousSchoolName, NC_line_PreviousSchoolCity, NC_line_PreviousSchoolState;
                    string NC_line_PreviousSchoolWebSite;
                    NC_line_fName = dt_NewChildren.Rows[i]["FirstName"].ToString();
                    NC_line_mName = dt_NewChildren.Rows[i]["Middlename"].ToString();
                    NC_line_lName = dt_NewChildren.Rows[i]["Lastname"].ToString();
                    NC_line_grade = dt_NewChildren.Rows[i]["Grade"].ToString();
                    NC_line_birthdate = dt_NewChildren.Rows[i]["DateOfBirth"].ToString();
                    NC_line_birthSex = dt_NewChildren.Rows[i]["birthSex"].ToString();
                    NC_line_gender = dt_NewChildren.Rows[i]["gender"].ToString();
                    NC_line_cellPhone = dt_NewChildren.Rows[i]["CellPhoneNumber"].ToString();
                    NC_line_homelangauge = dt_NewChildren.Rows[i]["HomeLanguageText"].ToString();
                    // Convert.ToBoolean needs a non-null value in each of these columns; DBNull
                    // makes it throw.
                    NC_line_previouslyattendeddistrict = Convert.ToBoolean(dt_NewChildren.Rows[i]["PreviouslyAttendedDistrict"]);
                    NC_line_504 = Convert.ToBoolean(dt_NewChildren.Rows[i]["Is504"]);
                    NC_line_IEP = Convert.ToBoolean(dt_NewChildren.Rows[i]["IsIEP"]);
                    NC_line_gift = Convert.ToBoolean(dt_NewChildren.Rows[i]["IsIEP"]);
                    NC_line_needsbussing = Convert.ToBoolean(dt_NewChildren.Rows[i]["NeedsBussing"]);
                    // Holds the previous school's city and state, built below.
                    string NC_line_fill = "";
                    NC_line_PreviousSchoolName = dt_NewChildren.Rows[i]["PreviousSchoolName"].ToString();
                    NC_line_PreviousSchoolCity = dt_NewChildren.Rows[i]["PreviousSchoolCity"].ToString();
                    NC_line_PreviousSchoolState = dt_NewChildren.Rows[i]["PreviousSchoolState"].ToString();
                    NC_line_PreviousSchoolWebSite = dt_NewChildren.Rows[i]["PreviousSchoolWebSite"].ToString();

                    // Joins first, middle and last with spaces, skipping empty parts; a missing
                    // first name leaves a leading space.
                    if (NC_line_fName != "")
                        NC_line_full_child_name = NC_line_fName;
                    if (NC_line_mName != "")
                        NC_line_full_child_name = NC_line_full_child_name + " " + NC_line_mName;
                    if (NC_line_lName != "")
                        NC_line_full_child_name = NC_line_full_child_name + " " + NC_line_lName;

                    //First Column
                    maxlinesNeeded_count[0] += GetLinesNeeded(NC_line_full_child_name, values_postion) + 1; //Full child name
                    // Each left-column field costs its wrapped lines plus one step; gender is
                    // counted once whichever of the birth-sex and gender rows actually prints.
                    maxlinesNeeded_count[0] += GetLinesNeeded(NC_line_gender, values_postion) + 1; //gender
                    maxlinesNeeded_count[0] += GetLinesNeeded(NC_line_birthdate, values_postion) + 1; //Birthdate
                    maxlinesNeeded_count[0] += GetLinesNeeded(NC_line_grade, values_postion) + 1; //grade
                    maxlinesNeeded_count[0] += GetLinesNeeded(NC_line_homelangauge, values_postion) + 1; //homelanguage
                    maxlinesNeeded_count[0] += GetLinesNeeded(NC_line_cellPhone, values_postion) + 1; //cell


                    //Second Column
                    if (NC_line_previouslyattendeddistrict)
                    {
                        // Each true flag adds the wrapped rows of its bullet text.
                        maxlinesNeeded_count[1] += GetLinesNeeded(text_previously_attended, values_postion);
                        line_needs_something_empty = false;
                    }
                    if (NC_line_504)
                    {
                        maxlinesNeeded_count[1] += GetLinesNeeded(text_504, values_postion);
                        line_needs_something_empty = false;
                    }
                    if (NC_line_IEP)
                    {
                        maxlinesNeeded_count[1] += GetLinesNeeded(text_iep, values_postion);
                        line_needs_something_empty = false;
                    }
                    if (NC_line_gift)
                    {
                        maxlinesNeeded_count[1] += GetLinesNeeded(text_gifted, values_postion);
                        line_needs_something_empty = false;
                    }
                    if (NC_line_needsbussing)
                    {
                        maxlinesNeeded_count[1] += GetLinesNeeded(text_bussing, values_postion);
                        line_needs_something_empty = false;
                    }
                    // No flags: one blank row is reserved and drawn at the matching check after
                    // the bullets.
                    if (line_needs_something_empty)
                        maxlinesNeeded_count[1] += 1;
                    // The previous school name is always counted plus a step.
                    maxlinesNeeded_count[1] += GetLinesNeeded(NC_line_PreviousSchoolName, values_postion) + 1;

                    // Builds City, State; with only one part present it is that part alone, e.g.
                    // Town, ST or just ST.
                    if (NC_line_PreviousSchoolCity != "")
                        NC_line_fill = NC_line_PreviousSchoolCity;
                    if (NC_line_PreviousSchoolState != "")
                    {
                        if (NC_line_fill != "")
                            NC_line_fill = NC_line_fill + ", " + NC_line_PreviousSchoolState;
                        else
                            NC_line_fill = NC_line_PreviousSchoolState;
                    }
                    if (NC_line_fill != "")
                        maxlinesNeeded_count[1] += GetLinesNeeded(NC_line_fill, values_postion);
                    // The website adds rows only when present.
                    if (NC_line_PreviousSchoolWebSite != "")
                        maxlinesNeeded_count[1] += GetLinesNeeded(NC_line_PreviousSchoolWebSite, values_postion);
                    maxlinesNeeded_count[1]++; //from last entry to side line or empty
                    #endregion
                    #region Create Page
                    // Same keep-together page-break test as the other sections.
                    if ((y_position + (line_spacing * maxlinesNeeded_count.Max() + 2)) >= (right_column_x_pos))
                        NewPDFPage(ref y_position, line_spacing, ref area_top, ref area_mid,
                                            descent_Pt, reset_descent_size, left_column_x_pos,
                                            page_size, document);
                    #endregion

                    // Heading only before the first child.
                    if (i == 0)
                    {
                        // The heading text is taken from the lbl_review_header_children control's
                        // current text.
                        AddToCanvas(cb, lbl_review_header_children.Text, large_header_font,
                                        column_body_line_start_left, area_top,        //Left bottom corner
                                        column_body_line_start_right,       //Right
                                        area_mid,                           //Top
                                        line_height_constant * (float)Convert.ToDouble(reset_descent_size), "Default");
                        for (int x = 0; x < 2; x++)
                            NextPDFLine(ref y_position, line_spacing, ref area_top, ref area_mid,
                                         descent_Pt, reset_descent_size, right_column_x_pos,
                                         left_column_x_pos, page_size, document);
                    }
                    // Top of this child's record for both columns.
                    float reset_y_cord = y_position;

                    #region PDF Output
                    //Headers 1st Column
                    temp_area_top = area_top;
                    // Saved with the cursor so the details column can restart at this height.
                    temp_area_mid = area_mid;
                    AddToCanvas(cb, header_name, body_header_font,
                                column_body_line_start_left, area_top,        //Left bottom corner
                                left_body_left_padding,                                   //Right
                                area_mid,                                                     //Top
                                line_height_constant * (float)Convert.ToDouble(reset_descent_size), "Default");
                    PrintDataToPDF(NC_line_full_child_name, document, page_size, cb, body_text_font, reset_descent_size,
                                    values_postion, left_body_text_left_padding, column_body_line_text_positon_wide_margin,
                                    ref y_position, ref area_top, ref area_mid, line_height_constant,
                                    line_spacing, descent_Pt, right_column_x_pos, left_column_x_pos);
                    NextPDFLine(ref y_position, line_spacing, ref area_top, ref area_mid,
                                       descent_Pt, reset_descent_size, right_column_x_pos,
                                       left_column_x_pos, page_size, document);

                    // The birth-sex row appears only when the page's ShowBirthSex flag is set.
                    if (ShowBirthSex)
                    {
                        AddToCanvas(cb, header_birth_sex, body_header_font,
                                    column_body_line_start_left, area_top,        //Left bottom corner
                                    left_body_left_padding,                                   //Right
                                    area_mid,                                                     //Top
                                    line_height_constant * (float)Convert.ToDouble(reset_descent_size), "Default");
                        PrintDataToPDF(NC_line_birthSex, document, page_size, cb, body_text_font, reset_descent_size,
                                        values_postion, left_body_text_left_padding, column_body_line_text_positon_wide_margin,
                                        ref y_position, ref area_top, ref area_mid, line_height_constant,
                                        line_spacing, descent_Pt, right_column_x_pos, left_column_x_pos);
                        NextPDFLine(ref y_position, line_spacing, ref area_top, ref area_mid,
                                       descent_Pt, reset_descent_size, right_column_x_pos,
                                       left_column_x_pos, page_size, document);
                    }
                    // The gender row appears only when the page's ShowGender flag is set.
                    if (ShowGender)
                    {
                        AddToCanvas(cb, header_gender, body_header_font,
                                    column_body_line_start_left, area_top,        //Left bottom corner
                                    left_body_left_padding,                                   //Right
                                    area_mid,                                                     //Top
                                    line_height_constant * (float)Convert.ToDouble(reset_descent_size), "Default");
                        PrintDataToPDF(NC_line_gender, document, page_size, cb, body_text_font, reset_descent_size,
                                        values_postion, left_body_text_left_padding, column_body_line_text_positon_wide_margin,
                                        ref y_position, ref area_top, ref area_mid, line_height_constant,
                                        line_spacing, descent_Pt, right_column_x_pos, left_column_x_pos);
                        NextPDFLine(ref y_position, line_spacing, ref area_top, ref area_mid,
                                 descent_Pt, reset_descent_size, right_column_x_pos,
                                 left_column_x_pos, page_size, document);
                    }
                    // Date of birth is printed as the column's ToString value.
                    AddToCanvas(cb, header_dob, body_header_font,
                                column_body_line_start_left, area_top,        //Left bottom corner
                                left_body_left_padding,                                   //Right
                                area_mid,                                                     //Top
                                line_height_constant * (float)Convert.ToDouble(reset_descent_size), "Default");
                    PrintDataToPDF(NC_line_birthdate, document, page_size, cb, body_text_font, reset_descent_size,
                                    values_postion, left_body_text_left_padding, column_body_line_text_positon_wide_margin,
                                    ref y_position, ref area_top, ref area_mid, line_height_constant,
                                    line_spacing, descent_Pt, right_column_x_pos, left_column_x_pos);
                    NextPDFLine(ref y_position, line_spacing, ref area_top, ref area_mid,
                                 descent_Pt, reset_descent_size, right_column_x_pos,
                                 left_column_x_pos, page_size, document);
                    AddToCanvas(cb, header_grade, body_header_font,
                                column_body_line_start_left, area_top,        //Left bottom corner
                                left_body_left_padding,                                   //Right
                                area_mid,                                                     //Top
                                line_height_constant * (float)Convert.ToDouble(reset_descent_size), "Default");
                    PrintDataToPDF(NC_line_grade, document, page_size, cb, body_text_font, reset_descent_size,
                                    values_postion, left_body_text_left_padding, column_body_line_text_positon_wide_margin,
                                    ref y_position, ref area_top, ref area_mid, line_height_constant,
                                    line_spacing, descent_Pt, right_column_x_pos, left_column_x_pos);
                    NextPDFLine(ref y_position, line_spacing, ref area_top, ref area_mid,
                                 descent_Pt, reset_descent_size, right_column_x_pos,
                                 left_column_x_pos, page_size, document);
                    AddToCanvas(cb, header_language, body_header_font,
                                column_body_line_start_left, area_top,        //Left bottom corner
                                left_body_left_padding,                                   //Right
                                area_mid,                                                     //Top
                                line_height_constant * (float)Convert.ToDouble(reset_descent_size), "Default");
                    PrintDataToPDF(NC_line_homelangauge, document, page_size, cb, body_text_font, reset_descent_size,
                                    values_postion, left_body_text_left_padding, column_body_line_text_positon_wide_margin,
                                    ref y_position, ref area_top, ref area_mid, line_height_constant,
                                    line_spacing, descent_Pt, right_column_x_pos, left_column_x_pos);
                    NextPDFLine(ref y_position, line_spacing, ref area_top, ref area_mid,
                                 descent_Pt, reset_descent_size, right_column_x_pos,
                                 left_column_x_pos, page_size, document);
                    AddToCanvas(cb, header_mobile, body_header_font,
                                column_body_line_start_left, area_top,        //Left bottom corner
                                left_body_left_padding,                                   //Right
                                area_mid,                                                     //Top
                                line_height_constant * (float)Convert.ToDouble(reset_descent_size), "Default");
                    // Mobile is the last left-column row, so no step follows it.
                    PrintDataToPDF(NC_line_cellPhone, document, page_size, cb, body_text_font, reset_descent_size,
                                    values_postion, left_body_text_left_padding, column_body_line_text_positon_wide_margin,
                                    ref y_position, ref area_top, ref area_mid, line_height_constant,
                                    line_spacing, descent_Pt, right_column_x_pos, left_column_x_pos);


                    //Headers 2nd Column
                    y_position = reset_y_cord;
                    // Rewinds to the record top for the details column.
                    area_top = temp_area_top;
                    area_mid = temp_area_mid;
                    // Flag bullets follow this label directly, one per true flag.
                    AddToCanvas(cb, header_additional_details, body_header_font,
                                column_body_line_text_positon_narrow_margin, area_top,        //Left bottom corner
                                right_body_left_padding,                                   //Right
                                area_mid,                                                     //Top
                                line_height_constant * (float)Convert.ToDouble(reset_descent_size), "Default");
                    if (NC_line_previouslyattendeddistrict)
                        PrintDataToPDF(text_previously_attended, document, page_size, cb, body_text_font, reset_descent_size,
                                    values_postion, right_body_text_left_padding, column_body_line_start_right,
                                    ref y_position, ref area_top, ref area_mid, line_height_constant,
                                    line_spacing, descent_Pt, right_column_x_pos, left_column_x_pos);
                    if (NC_line_504)
                        PrintDataToPDF(text_504, document, page_size, cb, body_text_font, reset_descent_size,
                                    values_postion, right_body_text_left_padding, column_body_line_start_right,
                                    ref y_position, ref area_top, ref area_mid, line_height_constant,
                                    line_spacing, descent_Pt, right_column_x_pos, left_column_x_pos);
                    if (NC_line_IEP)
                        PrintDataToPDF(text_iep, document, page_size, cb, body_text_font, reset_descent_size,
                                    values_postion, right_body_text_left_padding, column_body_line_start_right,
                                    ref y_position, ref area_top, ref area_mid, line_height_constant,
                                    line_spacing, descent_Pt, right_column_x_pos, left_column_x_pos);
                    if (NC_line_gift)
                        PrintDataToPDF(text_gifted, document, page_size, cb, body_text_font, reset_descent_size,
                                    values_postion, right_body_text_left_padding, column_body_line_start_right,
                                    ref y_position, ref area_top, ref area_mid, line_height_constant,
                                    line_spacing, descent_Pt, right_column_x_pos, left_column_x_pos);
                    if (NC_line_needsbussing)
                        PrintDataToPDF(text_bussing, document, page_size, cb, body_text_font, reset_descent_size,
                                    values_postion, right_body_text_left_padding, column_body_line_start_right,
                                    ref y_position, ref area_top, ref area_mid, line_height_constant,
                                    line_spacing, descent_Pt, right_column_x_pos, left_column_x_pos);
                    // Blank row when no flags printed, matching the earlier reservation.
                    if (line_needs_something_empty)
                        NextPDFLine(ref y_position, line_spacing, ref area_top, ref area_mid,
                                 descent_Pt, reset_descent_size, right_column_x_pos,
                                 left_column_x_pos, page_size, document);
                    // Step between the flags block and the previous school.
                    NextPDFLine(ref y_position, line_spacing, ref area_top, ref area_mid,
                                descent_Pt, reset_descent_size, right_column_x_pos,
                                left_column_x_pos, page_size, document);
                    AddToCanvas(cb, header_previous_school, body_header_font,
                                column_body_line_text_positon_narrow_margin, area_top,        //Left bottom corner
                                right_body_left_padding,                                   //Right
                                area_mid,                                                     //Top
                                line_height_constant * (float)Convert.ToDouble(reset_descent_size), "Default");
                    // The previous school name prints even when it is empty.
                    PrintDataToPDF(NC_line_PreviousSchoolName, document, page_size, cb, body_text_font, reset_descent_size,
                                    values_postion, right_body_text_left_padding, column_body_line_start_right,
                                    ref y_position, ref area_top, ref area_mid, line_height_constant,
                                    line_spacing, descent_Pt, right_column_x_pos, left_column_x_pos);
                    // City and state line of the previous school.
                    PrintDataToPDF(NC_line_fill, document, page_size, cb, body_text_font, reset_descent_size,
                                    values_postion, right_body_text_left_padding, column_body_line_start_right,
                                    ref y_position, ref area_top, ref area_mid, line_height_constant,
                                    line_spacing, descent_Pt, right_column_x_pos, left_column_x_pos);
                    // The previous school's website, printed under its city line.
                    PrintDataToPDF(NC_line_PreviousSchoolWebSite, document, page_size, cb, body_text_font, reset_descent_size,
                                    values_postion, right_body_text_left_padding, column_body_line_start_right,
                                    ref y_position, ref area_top, ref area_mid, line_height_constant,
                                    line_spacing, descent_Pt, right_column_x_pos, left_column_x_pos);

                    //RESET COLUMN
                    y_position = reset_y_cord;
                    // Rewinds before advancing by the taller column.
                    area_top = temp_area_top;
                    area_mid = temp_area_mid;
                    // Advances past the record by the larger pre-count.
                    for (int x = 0; x < maxlinesNeeded_count.Max(); x++)
                        NextPDFLine(ref y_position, line_spacing, ref area_top, ref area_mid,
                                        descent_Pt, reset_descent_size, right_column_x_pos,
                                        left_column_x_pos, page_size, document);
                    //RESET Counters
                    maxlinesNeeded_count[0] = maxlinesNeeded_count[1] = 0;

                    // The left-column count includes gender but not birth sex, so when both rows
                    // print, an empty label, an empty value and a step add one more row below the
                    // record.
                    if (ShowGender && ShowBirthSex)
                    {
                        //Empty
                        AddToCanvas(cb, "", body_header_font,
                                        column_body_line_start_left, area_top,        //Left bottom corner
                                        left_body_left_padding,                                   //Right
                                        area_mid,                                                     //Top
                                        line_height_constant * (float)Convert.ToDouble(reset_descent_size), "Default");
                        //Empty
                        PrintDataToPDF("", document, page_size, cb, body_text_font, reset_descent_size,
                                        values_postion, left_body_text_left_padding, column_body_line_text_positon_wide_margin,
                                        ref y_position, ref area_top, ref area_mid, line_height_constant,
                                        line_spacing, descent_Pt, right_column_x_pos, left_column_x_pos);
                        NextPDFLine(ref y_position, line_spacing, ref area_top, ref area_mid,
                                            descent_Pt, reset_descent_size, right_column_x_pos,
                                            left_column_x_pos, page_size, document);
                    }
                    // Separator with white space only between children; the last child gets the
                    // closing rule after the loop.
                    if ((i + 1) < dt_NewChildren.Rows.Count)
                    {
                        // true selects the between-records separator variant.
                        DrawLine(cb, column_body_line_start_left, area_top, column_body_line_start_right, area_mid,
                                 true); //White Space Start
                        NextPDFLine(ref y_position, line_spacing, ref area_top, ref area_mid,
                                        descent_Pt, reset_descent_size, right_column_x_pos,
                                        left_column_x_pos, page_size, document);
                    }
                    #endregion
                }
                #region End lineSeparator
                // Closing rule after the last child.
                DrawLine(cb, column_body_line_start_left, area_top, column_body_line_start_right, area_mid,
                        false); //last box therefore no white space
                NextPDFLine(ref y_position, line_spacing, ref area_top, ref area_mid,
                            descent_Pt, reset_descent_size, right_column_x_pos,
                            left_column_x_pos, page_size, document);
                #endregion
            }
            #endregion
            #region Comments
            //  COMMENTS
            if (comment.Length > 0)
            {
                // Needs room for the heading, its two steps and at least one text row: with the
                // cursor at 665, 665 + 13 × 4 = 717 triggers a new page.
                if ((y_position + (line_spacing * 4)) >= (right_column_x_pos))
                    NewPDFPage(ref y_position, line_spacing, ref area_top, ref area_mid,
                                        descent_Pt, reset_descent_size, left_column_x_pos,
                                        page_size, document);
                // The heading text is taken from the lbl_review_header_comment control's current
                // text.
                AddToCanvas(cb, lbl_review_header_comment.Text, large_header_font,
                                column_body_line_start_left, area_top,        //Left bottom corner
                                column_body_line_start_right,                                   //Right
                                area_mid,                                                     //Top
                                line_height_constant * (float)Convert.ToDouble(reset_descent_size), "Default");
                // Two steps separate the heading from the comment text.
                for (int i = 0; i < 2; i++)
                    NextPDFLine(ref y_position, line_spacing, ref area_top, ref area_mid,
                                 descent_Pt, reset_descent_size, right_column_x_pos,
                                 left_column_x_pos, page_size, document);
                // The comment wraps at 140 characters across the full body width from 50 to 562;
                // it receives the page limits and document like the field values do.
                PrintDataToPDF(comment, document, page_size, cb, body_text_font, reset_descent_size,
                                    comment_text_max_length, column_body_line_start_left, column_body_line_start_right,
                                    ref y_position, ref area_top, ref area_mid, line_height_constant,
                                    line_spacing, descent_Pt, right_column_x_pos, left_column_x_pos);
            }
            #endregion
            //Close Page and add footer
            document.Close();
            // The document is closed first to flush the last page, then the stream, so the file is
            // complete before PdfReader opens it below.
            fileStream.Close(); //Close stream
            #endregion
            #endregion
            #region Footer
            #region Create Footer
            //Footer
            string output;
            // Second temporary file, which receives the final PDF with page numbers.
            output = Path.GetTempFileName();
            // Create truncates the empty file that GetTempFileName made.
            FileStream fsa = new FileStream(output, FileMode.Create);
            // Same letter size, so imported pages line up when placed at 0,0.
            Document docu = new Document(PageSize.LETTER);

            // Writer for the final document, bound before Open as with the body.
            PdfWriter writerr = PdfWriter.GetInstance(docu, fsa);
            // Must be open before NewPage and before any drawing on the writer's content layers.
            docu.Open();
            // Reads back the finished body; the page count is needed before the loop so each
            // footer can say Page i of n.
            PdfReader reader = new PdfReader(temp_file);
            int n = reader.NumberOfPages;
            // iTextSharp page numbers start at 1, so the loop runs from 1 through n inclusive.
            for (int i = 1; i <= n; i++)
            {
                // A fresh page for each imported page.
                docu.NewPage();
                // Wraps page i of the body as a template that can be stamped onto the new page.
                PdfImportedPage pagee = writerr.GetImportedPage(reader, i);

                // Under layer of the new page; the footer text is drawn here first, and the
                // imported page is added after it in the same layer.
                PdfContentByte under = writerr.DirectContentUnder;
                // Footer such as Page 2 of 3, centered between 50 and 562 in the fixed band
                // between area_bottom (46) and area_bottom_mid (33) computed before the body.
                AddToCanvas(under, text_page + i.ToString() + text_page_of + n.ToString(), body_text_font,
                                column_body_line_start_left, area_bottom,                   //Left bottom corner
                                column_body_line_start_right,                                   //Right
                                area_bottom_mid,                                                     //Top
                                line_height_constant * (float)Convert.ToDouble(reset_descent_size), "Center");
                // Places the imported page unscaled at the origin.
                under.AddTemplate(pagee, 0, 0);
            }
            // Closing the document before the stream completes the file that is read below.
            docu.Close();
            fsa.Close();
            #endregion
            // The whole file is read into memory for the response.
            byte[] bytes = File.ReadAllBytes(output);
            // Clears anything already buffered, such as page markup, so only PDF bytes are sent.
            HttpContext.Current.Response.Clear();
            HttpContext.Current.Response.Buffer = true;
            // attachment makes the browser download the file; spaces in the title become
            // underscores in the file name.
            HttpContext.Current.Response.AppendHeader("content-disposition", "attachment;filename=" + page_title.Replace(' ', '_') + ".pdf");
            // Declares the body as PDF so the browser handles the bytes correctly.
            HttpContext.Current.Response.ContentType = "application/pdf";
            HttpContext.Current.Response.BinaryWrite(bytes);
            HttpContext.Current.Response.Flush();
            // Response.End stops further page processing once the bytes are flushed.
            HttpContext.Current.Response.End();
            #endregion
            #endregion
        }
    }
}
