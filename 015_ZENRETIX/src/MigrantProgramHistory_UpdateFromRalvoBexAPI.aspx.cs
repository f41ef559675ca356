/*
 * Pulls migrant education program history for the current school year through the RalvoBex
 * data-management API, then shows the result as a summary and a per-student detail list that can
 * be downloaded as a landscape PDF. The update button builds two error-log tables, runs the API
 * import only when the building's state-reporting code is 5, binds both tables to repeaters and
 * swaps the control panel for the summary panel. The tables are kept in ViewState between
 * postbacks so the print button can turn them into a PDF later, and cancel clears them. PrintPDF
 * lays text out from the top down with a drop-from-top cursor that NextPDFLine and NewPDFPage
 * advance and reset.
 */
using System;
using System.Data;
using System.IO;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Linq;

using TelmeLio;
using IxteZa;
using NorleTroObjects;

using Telerik.Web.UI;

using iTextSharp.text;
using iTextSharp.text.pdf;

using MySql.Data;
using MySql.Data.MySqlClient;

using DormeRel.Sdk;
using DormeRel.Sdk.Client;

using RalvoBex.MN.Sdk;

using MelbeLix.Sdk;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.ProductionApi;

using HtmlAgilityPack;

using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

public partial class MigrantProgramHistory_UpdateFromRalvoBexAPI : System.Web.UI.Page
{
    #region Viewstate Section

    /// <summary>
    /// Holds the tables from the last update across postbacks. Index 0 is the detail table and
    /// index 1 the summary table, which is the order PrintPDF reads them in. It is null until an
    /// update runs and again after cancel.
    /// </summary>
    private DataSet ds_pdfData
    {
        get { return (DataSet)ViewState["ds_pdfData"]; }
        set { ViewState["ds_pdfData"] = value; }
    }

    #endregion

    #region Page Events

    protected void Page_Load(object sender, EventArgs e)
    {
        // These buttons are registered as full-postback triggers because print replaces the whole
        // response with a PDF file, and a partial UpdatePanel postback cannot deliver that.
        ScriptManager ScriptManager1 = ScriptManager.GetCurrent(Page);
        ScriptManager1.RegisterPostBackControl(this.btn_update);
        ScriptManager1.RegisterPostBackControl(this.btn_summary_cancel);
        ScriptManager1.RegisterPostBackControl(this.btn_summary_print);

        //--------------------------------------------------
        // on the first load of the page go here
        //--------------------------------------------------
        if (!Page.IsPostBack)
        {
            pnl_wisconsin_precertification.Visible = false;
            pnl_controls.Visible = true;

            // Users without privilege 7 are sent to the not-authorized page before any controls
            // are set up.
            if (!CurrentUserSettings.GetCurrentUserPriv(7))
            {
                HttpContext.Current.Response.Redirect("~/NotAuth.aspx");
            }

            lbl_date_description.Text = "Please enter a date for Day 1 in Attendance - Day - Day Names before importing Migrant Education History data from prior year.";
            lbl_date_description.Visible = false;

            btn_update.Enabled = false;
            btn_update.ForeColor = System.Drawing.Color.Gray;
            lbl_special_ed_update_disabled.Visible = true;

            // These later assignments override the three above, so the page opens with the update
            // button enabled and black and the disabled notice hidden.
            btn_update.Enabled = true;
            btn_update.ForeColor = System.Drawing.Color.Black;
            lbl_special_ed_update_disabled.Visible = false;
        }
    }

    #endregion

    #region Page Methods
    //----------------------------------------
    protected void DoTheWork_WI(DataTable dt_summary, DataTable dt_detail)
    {
        // get the year to drop
        short shSchoolYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);  // e.g. SY 2016-2017 = "1617"
        // Only the last two digits of the session value and of the following year are kept, each
        // padded to two digits. For example, 2016 gives "16" + "17" = "1617", and 2099 gives "99"
        // + "00" = "9900".
        string strYearBase = string.Format("{0:00}{1:00}", shSchoolYear % 100, (shSchoolYear + 1) % 100);
        MySqlConnection connDrop = new MySqlConnection(TelmeLio.DataAccess.ConnectionString());
        // get the RalvoBex configuration object
        // for dataManagment use
        DormeRel.Sdk.Client.Configuration configuration = ralvobex_wi_configuration.GetOpenAPIConfiguration(connDrop, strYearBase, ralvobex_wi_configuration.apiModes.dataManagementApi);
        // A null configuration means no authorization token was obtained. The user gets an alert,
        // no import is attempted, and dt_detail stays empty.
        if (configuration == null)
        {
            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "NoAuth",
                "<script language='javascript'>alert('An error occurred obtaining an authorization token.'); </script>", false);
            return;
        }

        // Import results are written into dt_detail, which btn_update_Click then binds and stores
        // for printing.
        ralvobex_wi.UpdateAllStudentMigrantEducationProgramAssociationsFromWiseDataApi(connDrop, strYearBase, configuration, true, ref dt_detail);
    }
    #endregion

    #region Control Events

    protected void btn_update_Click(object sender, EventArgs e)
    {
        // The building's state-reporting code decides which import runs. Only code 5 has one, so
        // any other code produces a summary holding just the heading rows and an empty detail
        // table.
        short idCode = Lic_Specs.CurrentBuildingSpecs().lic_StateRpting;

        // Both tables take the layout from createRalvoBexErrorLogDT. This page relies on it having
        // an ERROR column and the ERROR_STU column used for sorting and printing.
        DataTable dt_summary = Reporting.createRalvoBexErrorLogDT();
        DataTable dt_detail = Reporting.createRalvoBexErrorLogDT();


        DataRow dr = dt_summary.NewRow();
        dr["ERROR"] = "Update Migrant Education History via RalvoBex API";  
        dt_summary.Rows.Add(dr);
        // A blank second row acts as a spacer line under the title, both in the repeater and in
        // the PDF.
        dr = dt_summary.NewRow();
        dr["ERROR"] = "";
        dt_summary.Rows.Add(dr);

        if (idCode == 5)
        {
            DoTheWork_WI(dt_summary, dt_detail);
        }

        // Detail is added first and summary second. PrintPDF reads Tables[0] as detail and
        // Tables[1] as summary, so this order must not change.
        ds_pdfData = new DataSet();
        ds_pdfData.Tables.Add(dt_detail);
        ds_pdfData.Tables.Add(dt_summary);

        rpt_summary.DataSource = dt_summary;
        rpt_summary.DataBind();

        // ToTable returns a new sorted table that only the repeater uses. ds_pdfData still holds
        // the unsorted table, so the PDF lists details in the order the import produced them.
        DataView dv_dt = dt_detail.AsDataView();
        dv_dt.Sort = "ERROR_STU Asc";
        dt_detail = dv_dt.ToTable();
        rpt_details.DataSource = dt_detail;
        rpt_details.DataBind();

        pnl_controls.Visible = false;
        pnl_summary.Visible = true;
    }
    /// <summary>
    /// Returns to the control panel and drops the stored tables, so a print after cancel gets the
    /// no-data alert.
    /// </summary>
    protected void btn_cancel_summary_Click(object sender, EventArgs e)
    {
        pnl_controls.Visible = true;
        pnl_summary.Visible = false;
        ds_pdfData = null;
    }
    protected void btn_summary_print_Click(object sender, EventArgs e)
    {
        // Guards against printing before any update has run or after cancel has cleared the stored
        // tables.
        if (ds_pdfData == null || (ds_pdfData.Tables.Count == 0))
        {
            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "NoDataToPrint",
                "<script language='javascript'>alert('No data found to print'); </script>", false);
            return;
        }

        PrintPDF();
    }
    /// <summary>
    /// Builds the PDF in a temporary file and sends it to the browser as an attachment. Positions
    /// are tracked as currdrop, the distance in points from the top edge, and converted to iText's
    /// bottom-up coordinates with pageSize.GetTop.
    /// </summary>
    public void PrintPDF()
    {
        DataTable detail_dt = ds_pdfData.Tables[0];
        DataTable summary_dt = ds_pdfData.Tables[1];

        //Set the page size and get a writer.
        Document document = new Document(PageSize.LETTER.Rotate());

        //get the path to a temp file.
        string strFilePath = Path.GetTempFileName();
        //create a file stream for the output.
        FileStream fs = new FileStream(strFilePath, FileMode.Create);
        //set up the page writer.
        PdfWriter pdfw = PdfWriter.GetInstance(document, fs);
        //open the document for writing.
        document.Open();

        //get the size of the page for use when formatting. You should set up at least enough margin so you have room for headers and footers.
        Rectangle pageSize = document.PageSize;
        //set up the Canvas to use for adding lines of text.
        PdfContentByte canvas = pdfw.DirectContent;
        //I can't remember why, but I didn't make the lines exactly Font.GetHeight() high, I made it a bit higher. If you don't like this, change it to 1.0F
        float fLinesSpaced = 1.2F;
        // fTop and fBtm are the two vertical limits of the current line's text box:
        // GetTop(currdrop + size + 3) and GetTop(currdrop), both shifted by the font descent. With
        // size 8 each box is 11 points tall.
        float fTop, fBtm;
        Font hdr_font = FontFactory.GetFont("Arial");
        Font hdr_font_bold = FontFactory.GetFont("Arial");
        // Both fonts are size 8, and only the bold one is used, for the two section headings.
        hdr_font.Size = hdr_font_bold.Size = 8;
        hdr_font_bold.SetStyle(Font.BOLD);
        float descent = hdr_font.GetCalculatedBaseFont(false).GetDescentPoint("abcdefghijklmnopqrstuvwxyz", 8);
        //i made some "constants" so that I can change the margins on the page easily. I use these instead of the rectangle so 
        //that I start at the top of the page an place the heading etc and move down instead of trying to put everything on from
        //the bottom up.
        float rgtmarg = 50;
        // This is the bottom limit, measured from the top: a rotated letter page is 612 points
        // high, so the limit is 562. NextPDFLine starts a new page once currdrop reaches it, and
        // rgtmarg (50) is where currdrop restarts on every page.
        float tpmarg = pageSize.Height - 50;

        //set up the "current" heigh on the page.
        float currdrop = rgtmarg;
        //figure out the line height based on the font size
        float linehgt;
        int rowheadsize = 8;
        // Lines advance by 8 × 1.3 = 10.4 points.
        linehgt = rowheadsize * 1.3F;

        // These are the wrapping limits in characters. Summary lines break after passing 190, and
        // detail cells after passing 28. Inside a detail cell, a single word longer than 35 is cut
        // into hyphenated pieces.
        float maxcolval = 190;
        int dt_col_wid = 28;
        int totalColwidth = 35;

        // The first line sits one line below the top margin, at 50 + 10.4 = 60.4 points from the
        // top. This is the same place NewPDFPage puts the first line of every later page.
        currdrop += linehgt;

        fTop = pageSize.GetTop(currdrop + (rowheadsize + 3)) - descent;
        fBtm = pageSize.GetTop(currdrop) - descent;
        
        string strHeading = "Update Migrant Education History via RalvoBex Summary\r\n";

        // Headings and summary lines use the full width from x 50 to 725.
        AddToCanvas(canvas, strHeading, hdr_font_bold, 50, fTop, 725, fBtm, fLinesSpaced * Convert.ToSingle(rowheadsize), "Default");
        NextPDFLine(ref currdrop, linehgt, ref fTop, ref fBtm, descent, rowheadsize, tpmarg, rgtmarg, pageSize, document);
        
        string strPrintVal, strTemp;
        for (int i = 0; i < summary_dt.Rows.Count; i++)
        {
            strHeading = summary_dt.Rows[i]["ERROR"].ToString();
            strPrintVal = "";
            // Long summary text is wrapped on spaces. Words are appended until the line passes 190
            // characters, and then that line is printed, including the word that pushed it over.
            // For example, 250 characters come out as one line just over 190 and a remainder
            // printed after the loop.
            if (strHeading.Length > maxcolval)
            {
                string[] strHeadingArray = strHeading.Split(' ');
                for (int j = 0; j < strHeadingArray.Length; j++)
                {
                    strPrintVal = strPrintVal + strHeadingArray[j] + " ";
                    if (strPrintVal.Length > maxcolval)
                    {
                        AddToCanvas(canvas, strPrintVal.Trim(), hdr_font, 50, fTop, 725, fBtm, fLinesSpaced * Convert.ToSingle(rowheadsize), "Default");
                        NextPDFLine(ref currdrop, linehgt, ref fTop, ref fBtm, descent, rowheadsize, tpmarg, rgtmarg, pageSize, document);
                        strPrintVal = "";
                    }
                }
            }
            else
                strPrintVal = strHeading;
            // Prints the short text or the leftover of a wrapped one. An empty row still advances
            // a line, which is how the blank summary row becomes a spacer.
            AddToCanvas(canvas, strPrintVal.Trim(), hdr_font, 50, fTop, 725, fBtm, fLinesSpaced * Convert.ToSingle(rowheadsize), "Default");
            NextPDFLine(ref currdrop, linehgt, ref fTop, ref fBtm, descent, rowheadsize, tpmarg, rgtmarg, pageSize, document);

        }

        canvas.SetColorFill(new Color(Convert.ToInt32("0xFF000000", 16)));
        strHeading = "Update Migrant Education History via RalvoBex Details";
        AddToCanvas(canvas, strHeading, hdr_font_bold, 50, fTop, 725, fBtm, fLinesSpaced * Convert.ToSingle(rowheadsize), "Default");
        NextPDFLine(ref currdrop, linehgt, ref fTop, ref fBtm, descent, rowheadsize, tpmarg, rgtmarg, pageSize, document);

        for (int j = 0; j < detail_dt.Rows.Count; j++)
        {
            // Each detail row writes two columns side by side. The saved copies let each column
            // wrap downward from the same starting line without moving the main cursor.
            float currsave = currdrop;
            float fTopsave = fTop;
            float fBtmsave = fBtm;

            // The left column spans x 50–385 for ERROR_STU, and the right column spans 390–725 for
            // ERROR.
            int[] col = new int[] { 50, 385, 390, 725};

            int[] nextline = new int[2];
            // Estimates the line count per cell as length / 23 with integer division, so a
            // 70-character message gives 3. If the taller cell would reach the bottom limit, the
            // row moves to a new page first. For example, with currdrop at 540, 540 + 10.4 × 3 =
            // 571.2 ≥ 562.
            nextline[0] = detail_dt.Rows[j]["ERROR_STU"].ToString().Length / (dt_col_wid - 5);
            nextline[1] = detail_dt.Rows[j]["ERROR"].ToString().Length / (dt_col_wid - 5);
            if (currdrop + (linehgt * nextline.Max()) >= tpmarg)
            {
                NewPDFPage(ref currdrop, linehgt, ref fTop, ref fBtm, descent, rowheadsize, rgtmarg, pageSize, document);
                // The saved positions are reset to the new page's first line so both columns start
                // there.
                currsave = currdrop;
                fTopsave = fTop;
                fBtmsave = fBtm;
            }



            strPrintVal = detail_dt.Rows[j]["ERROR_STU"].ToString();
            strHeading = "";
            strTemp = "";
            // Wraps on spaces. strTemp measures the line being built; when a word takes it past 28
            // characters, the words collected so far are printed and a new line starts with that
            // word.
            if (strPrintVal.Length > dt_col_wid)
            {
                string[] strPrintValArray = strPrintVal.Split(' ');
                for (int k = 0; k < strPrintValArray.Length; k++)
                {
                    strTemp = strTemp + strPrintValArray[k] + " ";
                    if (strTemp.Length > dt_col_wid)
                    {
                        AddToCanvas(canvas, strHeading.Trim(), hdr_font, col[0], fTopsave, col[1], fBtmsave, fLinesSpaced * Convert.ToSingle(rowheadsize), "Default");
                        NextPDFLine(ref currsave, linehgt, ref fTopsave, ref fBtmsave, descent, rowheadsize, tpmarg, rgtmarg, pageSize, document);
                        strHeading = strTemp = strPrintValArray[k] + " ";
                        // A word longer than 35 characters (counting its trailing space) is cut
                        // into 34-character pieces ending in a hyphen. For example, a 50-character
                        // word plus its space prints one 34-character piece with a hyphen and
                        // leaves a 17-character remainder in strHeading.
                        while (strHeading.Length > totalColwidth )
                        {
                            string strPrintData = strHeading.Substring(0, totalColwidth - 1) + "-";
                            strHeading = strHeading.Substring(totalColwidth - 1);
                            AddToCanvas(canvas, strPrintData.Trim(), hdr_font, col[0], fTopsave, col[1], fBtmsave, fLinesSpaced * Convert.ToSingle(rowheadsize), "Default");
                            NextPDFLine(ref currsave, linehgt, ref fTopsave, ref fBtmsave, descent, rowheadsize, tpmarg, rgtmarg, pageSize, document);
                        }
                    }
                    else
                        strHeading = strHeading + strPrintValArray[k] + " ";
                }
            }
            else
                strHeading = strPrintVal;
            // Prints the final or only line of the student cell; its wrapping moved only the saved
            // cursor.
            AddToCanvas(canvas, strHeading.Trim(), hdr_font, col[0], fTopsave, col[1], fBtmsave, fLinesSpaced * Convert.ToSingle(rowheadsize), "Default");

            // Rewinds the saved cursor to the row's first line so the error column starts level
            // with the student column.
            currsave = currdrop;
            fTopsave = fTop;
            fBtmsave = fBtm;
            strPrintVal = detail_dt.Rows[j]["ERROR"].ToString();
            strHeading = "";
            strTemp = "";
            if (strPrintVal.Length > dt_col_wid)
            {
                string[] strPrintValArray = strPrintVal.Split(' ');
                for (int k = 0; k < strPrintValArray.Length; k++)
                {
                    strTemp = strTemp + strPrintValArray[k] + " ";
                    if (strTemp.Length > dt_col_wid)
                    {
                        AddToCanvas(canvas, strHeading.Trim(), hdr_font, col[2], fTopsave, col[3], fBtmsave, fLinesSpaced * Convert.ToSingle(rowheadsize), "Default");
                        NextPDFLine(ref currsave, linehgt, ref fTopsave, ref fBtmsave, descent, rowheadsize, tpmarg, rgtmarg, pageSize, document);
                        strHeading = strTemp = strPrintValArray[k] + " ";
                        while (strHeading.Length > totalColwidth)
                        {
                            string strPrintData = strHeading.Substring(0, totalColwidth - 1) + "-";
                            strHeading = strHeading.Substring(totalColwidth - 1);
                            AddToCanvas(canvas, strPrintData.Trim(), hdr_font, col[2], fTopsave, col[3], fBtmsave, fLinesSpaced * Convert.ToSingle(rowheadsize), "Default");
                            NextPDFLine(ref currsave, linehgt, ref fTopsave, ref fBtmsave, descent, rowheadsize, tpmarg, rgtmarg, pageSize, document);
                        }
                    }
                    else
                        strHeading = strHeading + strPrintValArray[k] + " ";
                }
            }
            else
                strHeading = strPrintVal;
            AddToCanvas(canvas, strHeading.Trim(), hdr_font, col[2], fTopsave, col[3], fBtmsave, fLinesSpaced * Convert.ToSingle(rowheadsize), "Default");

            // Moves the main cursor past the row by the estimated line count plus two, so an
            // estimate of 3 moves it down 5 lines.
            for (int k = 0; k < (nextline.Max() + 2); k++)
                NextPDFLine(ref currdrop, linehgt, ref fTop, ref fBtm, descent, rowheadsize, tpmarg, rgtmarg, pageSize, document);

        }

        //close the document. This writes all the PDF code to the disk file.
        document.Close();

        //now that we're done, read all the bytes from the file.
        byte[] pdfoutputbytes = System.IO.File.ReadAllBytes(strFilePath);

        // The response is cleared and replaced with the PDF bytes as an attachment named
        // ErrorReport.pdf. Response.End stops further page processing, so no page markup is
        // appended.
        Response.Clear();
        Response.Buffer = true;
        Response.AppendHeader("content-disposition", "attachment;filename=ErrorReport.pdf");
        Response.ContentType = "application/pdf";
        Response.BinaryWrite(pdfoutputbytes);
        Response.Flush();
        Response.End();
    }
    /// <summary>
    /// Draws one phrase into the box from lft to rgt between top and btm, using the given leading.
    /// Each call creates its own ColumnText, so calls share no layout state.
    /// </summary>
    protected void AddToCanvas(PdfContentByte canvas, string theText, Font font, float lft, float top, float rgt, float btm, float leading, string strAlign)
    {
        ColumnText colTwoText = new ColumnText(canvas);
        colTwoText.SetSimpleColumn(new Phrase(theText, font), lft, top, rgt, btm, leading, GetElementAlignment(strAlign));
        colTwoText.Go();
    }
    /// <summary>
    /// Maps "Right" and "Center" to iText alignments. Any other string, including the "Default"
    /// that every caller here passes, gives left alignment.
    /// </summary>
    protected static int GetElementAlignment(string fontAlignment)
    {
        switch (fontAlignment)
        {
            case "Right":
                return Element.ALIGN_RIGHT;
            case "Center":
                return Element.ALIGN_CENTER;
            default:
                return Element.ALIGN_LEFT;
        }
    }
    /// <summary>
    /// Moves the cursor down one line and recomputes the box edges, starting a new page once
    /// currdrop reaches the bottom limit. Callers pass tpmarg as bottom and rgtmarg as top, so
    /// lines continue on a page until 562 points from the top.
    /// </summary>
    protected void NextPDFLine(ref float currdrop, float linespc, ref float fTop, ref float fBtm, float descent, int fontsize, float bottom, float top, Rectangle pageSize, Document document)
    {
        currdrop += linespc;
        fTop = pageSize.GetTop(currdrop + (fontsize + 3)) - descent;
        fBtm = pageSize.GetTop(currdrop) - descent;
        if (currdrop >= bottom)
            NewPDFPage(ref currdrop, linespc, ref fTop, ref fBtm, descent, fontsize, top, pageSize, document);

    }
    /// <summary>
    /// Starts a new page and places the cursor one line below the top margin. With the values
    /// PrintPDF passes, that is 50 + 10.4 = 60.4.
    /// </summary>
    protected void NewPDFPage(ref float currdrop, float linespc, ref float fTop, ref float fBtm, float descent, int fontsize, float top, Rectangle pageSize, Document document)
    {
        currdrop = top;
        document.NewPage();
        currdrop += linespc;
        fTop = pageSize.GetTop(currdrop + (fontsize + 3)) - descent;
        fBtm = pageSize.GetTop(currdrop) - descent;

    }
    #endregion
}
