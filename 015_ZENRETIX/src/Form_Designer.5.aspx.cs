/*
 * Adds one new item to the report card form kept in the session and returns its rendered markup.
 * AddNewFormItem takes an item type and a position and fills a SnB_ReportCardFormFormItem with a
 * default font, frame and alignment. It then walks a chain of exact string matches on the type.
 * Each match picks a default size and a Form_Designer builder for that type. The built control
 * gets an ID prefix and is rendered to an HTML string, and the item is appended to the session
 * form's FormItems array. InsertUndo is then called with the updated form, and the caller gets
 * back a one-element list pairing the new ID with that HTML.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using Telerik.Web.UI;

using MelveTor;

public partial class Form_Designer : System.Web.UI.Page
{
    public partial class AddFormItem
    {
        /// <summary>
        /// Builds, renders and stores one new form item. ItemType picks the branch. TopPos and
        /// LeftPos are kept as given; Width and Height survive only in branches that assign no size
        /// of their own. The method reads and writes the session entry "CurrentForm", so it must
        /// run inside a request whose session already holds a form. If HttpContext.Current or that
        /// entry is null, the first dereference throws before anything is added. Every call that
        /// gets past setup appends one item and calls InsertUndo once, whether or not the type
        /// matched a branch.
        /// </summary>
        public List<AddFormItem> AddNewFormItem(string ItemType, short TopPos, short LeftPos, short Width, short Height)
        {
            // Result list. It only ever receives the single entry added at the end, so callers can
            // read element zero.
            List<AddFormItem> r = new List<AddFormItem>();

            // The session object is the live form being edited. The cast throws
            // InvalidCastException if the entry holds some other type. A missing entry casts to
            // null and fails at the next line.
            SnB_ReportCardForm CurrentForm = ((SnB_ReportCardForm)HttpContext.Current.Session["CurrentForm"]);
            // The new item starts blank; the lines below give it the defaults that every branch
            // then adjusts.
            SnB_ReportCardFormFormItem NewFormItem = new SnB_ReportCardFormFormItem();
            // Working copy of the form's items as a list, so one element can be appended;
            // Enumerable.Cast throws ArgumentNullException if FormItems is null. Its count is
            // taken before the append at the end, and it is the index passed to every builder. For
            // example, a form with 5 items passes 5, which is the zero-based position the new item
            // will hold once it is added.
            List<SnB_ReportCardFormFormItem> ReportItems = CurrentForm.FormItems.Cast<SnB_ReportCardFormFormItem>().ToList();
            // Shared defaults are Arial at 9 points, frame "N" and left alignment. Branches change
            // only what differs. For example, the Line branch drops the point size to 1, and the
            // attendance value branches switch to centred, framed output.
            NewFormItem.fontFamily = "Arial";
            NewFormItem.fontPtSize = 9;
            NewFormItem.frame = "N";
            NewFormItem.fontAlignment = "left";
            // type starts out equal to ItemType, which is why the chain below can test either one
            // and get the same answer. Several branches later overwrite type with the stored kind,
            // such as "Text" or "<<Attendance>>", so the saved item does not keep the alias the
            // caller sent.
            NewFormItem.type = ItemType;
            // Position comes from the caller and no branch changes top or left, so every kind of
            // item lands exactly where the caller asked.
            NewFormItem.top = TopPos;
            NewFormItem.left = LeftPos;
            // The caller's size is only a fallback, because most branches assign a fixed size. It
            // survives for types that set no width, such as "<<Benchmark>>", "<<Standard>>",
            // "<<Course Name>>" and the attendance caption and value aliases. For those, a call
            // with Width 120 keeps 120.
            NewFormItem.width = Width;
            NewFormItem.height = Height;
            // The builder and render helpers are instance members of the page class, so a fresh
            // Form_Designer object is created to call them. It is a separate instance from
            // whatever page object is serving the current request.
            Form_Designer UF = new Form_Designer();
            // Both strings stay empty when no branch matches. An unknown type therefore yields a
            // result entry with an empty ID and empty markup, while the item itself is still
            // stored below.
            string ControlHTML = "";
            string NewItemID = "";

            // Type dispatch: each test uses String.Equals, an ordinal, case-sensitive comparison,
            // so "text" or a value with extra spaces matches nothing. The first match wins, but
            // each literal is tested only once, so reordering the branches would not change which
            // one runs. A null ItemType throws NullReferenceException here.
            if (ItemType.Equals("Text"))
            {
                // A plain text box is fixed at 84 by 15, whatever size the caller passed.
                NewFormItem.width = 84;
                NewFormItem.height = 15;
                // Text is an array of lines, and a new text item starts with the single
                // placeholder line "Text".
                NewFormItem.Text = new string[] { "Text" };
                Label NewLabel = new Label();
                // The index argument is the pre-append item count, so the builder receives the
                // slot this item will occupy in FormItems once it is added.
                NewLabel = UF.BuildTextItem(NewFormItem, ReportItems.Count());
                // The builder's ID gets the prefix ctl00_ContentPlaceHolder_main_. Every branch
                // applies this same prefix before the ID is copied or the control is rendered.
                NewLabel.ID = "ctl00_ContentPlaceHolder_main_" + NewLabel.ID;
                // The ID is copied only after the prefix is added, so the returned itemID carries
                // the same prefixed value the control has when it is rendered.
                NewItemID = NewLabel.ID; ;
                // RenderControl turns the finished control into the HTML string returned to the
                // caller. It runs last in each branch, after every property and attribute has been
                // set.
                ControlHTML = UF.RenderControl(NewLabel);
            }
            else if (NewFormItem.type.Equals("Line"))
            {
                // A line is stored as a 224 by 1 box, and its point size drops from the default 9
                // to 1 along with the one-unit height.
                NewFormItem.width = 224;
                NewFormItem.height = 1;
                NewFormItem.fontPtSize = 1;
                HtmlGenericControl NewHZ = new HtmlGenericControl();
                // BuildLineItem returns an HtmlGenericControl. The Line, Rectangle and image
                // branches hold their control in that type, while every other branch works with a
                // Label.
                NewHZ = UF.BuildLineItem(NewFormItem, ReportItems.Count());
                NewHZ.ID = "ctl00_ContentPlaceHolder_main_" + NewHZ.ID;
                NewItemID = NewHZ.ID; ;
                ControlHTML = UF.RenderControl(NewHZ);
            }
            else if (NewFormItem.type.Equals("Rectangle"))
            {
                // Rectangles reuse the 84 by 15 text-box size but are built by BuildRectangleItem.
                // Unlike text items, they get no Text lines.
                NewFormItem.width = 84;
                NewFormItem.height = 15;
                HtmlGenericControl NewHZ = new HtmlGenericControl();
                NewHZ = UF.BuildRectangleItem(NewFormItem, ReportItems.Count());
                NewHZ.ID = "ctl00_ContentPlaceHolder_main_" + NewHZ.ID;
                NewItemID = NewHZ.ID; ;
                ControlHTML = UF.RenderControl(NewHZ);
            }
            else if (ItemType.Equals("<<Image>>"))
            {
                // Generic image placeholder: an 80 by 80 square holding one empty text line. It
                // uses the same BuildImageItem as the student photo below, and the two differ only
                // in that text line.
                NewFormItem.width = 80;
                NewFormItem.height = 80;
                NewFormItem.Text = new string[] { "" };
                HtmlGenericControl NewImage = new HtmlGenericControl();
                NewImage = UF.BuildImageItem(NewFormItem, ReportItems.Count());
                NewImage.ID = "ctl00_ContentPlaceHolder_main_" + NewImage.ID;
                NewItemID = NewImage.ID; ;
                ControlHTML = UF.RenderControl(NewImage);
            }
            else if (NewFormItem.type.Equals("<<School Year>>"))
            {
                // Data fields such as school year are built by LabelItemFormSettings with no Text
                // set. The stored type string is what tells them apart, and each of these branches
                // differs only in its default size, here 84 by 15.
                NewFormItem.width = 84;
                NewFormItem.height = 15;
                Label NewLabel = new Label();
                // LabelItemFormSettings gets the pre-append count as its index, just like the
                // dedicated builders, so the index rule is the same for every kind of item.
                NewLabel = UF.LabelItemFormSettings(NewFormItem, ReportItems.Count());

                NewLabel.ID = "ctl00_ContentPlaceHolder_main_" + NewLabel.ID;
                NewItemID = NewLabel.ID; ;
                ControlHTML = UF.RenderControl(NewLabel);
            }
            else if (ItemType.Equals("<<Student Photo>>"))
            {
                // The student photo matches the generic image's 80 by 80 box. Its single text line
                // "Student Photo" is what sets it apart when both go through BuildImageItem.
                NewFormItem.width = 80;
                NewFormItem.height = 80;
                NewFormItem.Text = new string[] { "Student Photo" };
                HtmlGenericControl NewImage = new HtmlGenericControl();
                NewImage = UF.BuildImageItem(NewFormItem, ReportItems.Count());
                NewImage.ID = "ctl00_ContentPlaceHolder_main_" + NewImage.ID;
                NewItemID = NewImage.ID; ;
                ControlHTML = UF.RenderControl(NewImage);
            }
            else if (NewFormItem.type.Equals("<<Student ID>>"))
            {
                // Student ID uses the common 84 by 15 field size, the same size used for school
                // year, social security number and ID number.
                NewFormItem.width = 84;
                NewFormItem.height = 15;
                Label NewLabel = new Label();
                NewLabel = UF.LabelItemFormSettings(NewFormItem, ReportItems.Count());

                NewLabel.ID = "ctl00_ContentPlaceHolder_main_" + NewLabel.ID;
                NewItemID = NewLabel.ID; ;
                ControlHTML = UF.RenderControl(NewLabel);
            }
            else if (NewFormItem.type.Equals("<<Name (L,F)>>"))
            {
                // Name fields are sized by format. Last-first is 245 wide, while last-first-middle
                // and legal name get 294, the widest default among the label fields.
                NewFormItem.width = 245;
                NewFormItem.height = 15;
                Label NewLabel = new Label();
                NewLabel = UF.LabelItemFormSettings(NewFormItem, ReportItems.Count());

                NewLabel.ID = "ctl00_ContentPlaceHolder_main_" + NewLabel.ID;
                NewItemID = NewLabel.ID; ;
                ControlHTML = UF.RenderControl(NewLabel);
            }
            else if (NewFormItem.type.Equals("<<Name (L,FM)>>"))
            {
                // This is the same 294 width as the legal name field below, and 49 more than the
                // last-first variant above.
                NewFormItem.width = 294;
                NewFormItem.height = 15;
                Label NewLabel = new Label();
                NewLabel = UF.LabelItemFormSettings(NewFormItem, ReportItems.Count());

                NewLabel.ID = "ctl00_ContentPlaceHolder_main_" + NewLabel.ID;
                NewItemID = NewLabel.ID; ;
                ControlHTML = UF.RenderControl(NewLabel);
            }
            else if (NewFormItem.type.Equals("<<Legal Name>>"))
            {
                NewFormItem.width = 294;
                NewFormItem.height = 15;
                Label NewLabel = new Label();
                NewLabel = UF.LabelItemFormSettings(NewFormItem, ReportItems.Count());

                NewLabel.ID = "ctl00_ContentPlaceHolder_main_" + NewLabel.ID;
                NewItemID = NewLabel.ID; ;
                ControlHTML = UF.RenderControl(NewLabel);
            }
            else if (NewFormItem.type.Equals("<<Grade>>"))
            {
                // Grade and sex are the narrowest fields at 28 wide. That is the same width used
                // for the benchmark, standard, attendance and course grade results.
                NewFormItem.width = 28;
                NewFormItem.height = 15;
                Label NewLabel = new Label();
                NewLabel = UF.LabelItemFormSettings(NewFormItem, ReportItems.Count());

                NewLabel.ID = "ctl00_ContentPlaceHolder_main_" + NewLabel.ID;
                NewItemID = NewLabel.ID; ;
                ControlHTML = UF.RenderControl(NewLabel);
            }
            else if (NewFormItem.type.Equals("<<Sex>>"))
            {
                NewFormItem.width = 28;
                NewFormItem.height = 15;
                Label NewLabel = new Label();
                NewLabel = UF.LabelItemFormSettings(NewFormItem, ReportItems.Count());

                NewLabel.ID = "ctl00_ContentPlaceHolder_main_" + NewLabel.ID;
                NewItemID = NewLabel.ID; ;
                ControlHTML = UF.RenderControl(NewLabel);
            }
            else if (NewFormItem.type.Equals("<<Locker>>"))
            {
                // Locker is 56 wide, twice the 28-wide grade field; bus number, at 35, falls
                // between them.
                NewFormItem.width = 56;
                NewFormItem.height = 15;
                Label NewLabel = new Label();
                NewLabel = UF.LabelItemFormSettings(NewFormItem, ReportItems.Count());

                NewLabel.ID = "ctl00_ContentPlaceHolder_main_" + NewLabel.ID;
                NewItemID = NewLabel.ID; ;
                ControlHTML = UF.RenderControl(NewLabel);
            }
            else if (NewFormItem.type.Equals("<<Bus #>>"))
            {
                NewFormItem.width = 35;
                NewFormItem.height = 15;
                Label NewLabel = new Label();
                NewLabel = UF.LabelItemFormSettings(NewFormItem, ReportItems.Count());

                NewLabel.ID = "ctl00_ContentPlaceHolder_main_" + NewLabel.ID;
                NewItemID = NewLabel.ID; ;
                ControlHTML = UF.RenderControl(NewLabel);
            }
            else if (NewFormItem.type.Equals("<<Birth Date>>"))
            {
                // Birth date gets 98 wide, 14 more than the 84-wide identifier fields around it.
                NewFormItem.width = 98;
                NewFormItem.height = 15;
                Label NewLabel = new Label();
                NewLabel = UF.LabelItemFormSettings(NewFormItem, ReportItems.Count());

                NewLabel.ID = "ctl00_ContentPlaceHolder_main_" + NewLabel.ID;
                NewItemID = NewLabel.ID; ;
                ControlHTML = UF.RenderControl(NewLabel);
            }
            else if (NewFormItem.type.Equals("<<Soc Sec #>>"))
            {
                NewFormItem.width = 84;
                NewFormItem.height = 15;
                Label NewLabel = new Label();
                NewLabel = UF.LabelItemFormSettings(NewFormItem, ReportItems.Count());

                NewLabel.ID = "ctl00_ContentPlaceHolder_main_" + NewLabel.ID;
                NewItemID = NewLabel.ID; ;
                ControlHTML = UF.RenderControl(NewLabel);
            }
            else if (NewFormItem.type.Equals("<<ID #>>"))
            {
                NewFormItem.width = 84;
                NewFormItem.height = 15;
                Label NewLabel = new Label();
                NewLabel = UF.LabelItemFormSettings(NewFormItem, ReportItems.Count());

                NewLabel.ID = "ctl00_ContentPlaceHolder_main_" + NewLabel.ID;
                NewItemID = NewLabel.ID; ;
                ControlHTML = UF.RenderControl(NewLabel);
            }
            else if (NewFormItem.type.Equals("<<State ID>>"))
            {
                // State ID is 119 wide, wider than the 84 used for the student, social security
                // and ID number fields.
                NewFormItem.width = 119;
                NewFormItem.height = 15;
                Label NewLabel = new Label();
                NewLabel = UF.LabelItemFormSettings(NewFormItem, ReportItems.Count());

                NewLabel.ID = "ctl00_ContentPlaceHolder_main_" + NewLabel.ID;
                NewItemID = NewLabel.ID; ;
                ControlHTML = UF.RenderControl(NewLabel);
            }
            else if (NewFormItem.type.Equals("<<Siblings>>"))
            {
                // Siblings is the only label field here given more than the usual height of 15: it
                // gets 145 by 55.
                NewFormItem.width = 145;
                NewFormItem.height = 55;
                Label NewLabel = new Label();
                NewLabel = UF.LabelItemFormSettings(NewFormItem, ReportItems.Count());

                NewLabel.ID = "ctl00_ContentPlaceHolder_main_" + NewLabel.ID;
                NewItemID = NewLabel.ID; ;
                ControlHTML = UF.RenderControl(NewLabel);
            }
            else if (NewFormItem.type.Equals("<<Building #>>"))
            {
                // Building number, at 49, and resident district, at 77, are mid-width fields. Like
                // the other data fields, they keep the caller's position and only get their size
                // here.
                NewFormItem.width = 49;
                NewFormItem.height = 15;
                Label NewLabel = new Label();
                NewLabel = UF.LabelItemFormSettings(NewFormItem, ReportItems.Count());

                NewLabel.ID = "ctl00_ContentPlaceHolder_main_" + NewLabel.ID;
                NewItemID = NewLabel.ID; ;
                ControlHTML = UF.RenderControl(NewLabel);
            }
            else if (NewFormItem.type.Equals("<<Resident Dist>>"))
            {
                NewFormItem.width = 77;
                NewFormItem.height = 15;
                Label NewLabel = new Label();
                NewLabel = UF.LabelItemFormSettings(NewFormItem, ReportItems.Count());

                NewLabel.ID = "ctl00_ContentPlaceHolder_main_" + NewLabel.ID;
                NewItemID = NewLabel.ID; ;
                ControlHTML = UF.RenderControl(NewLabel);
            }
            else if (NewFormItem.type.Equals("<<Advisor>>"))
            {
                // Advisor is 133 wide and advisor email 154. Both go through LabelItemFormSettings
                // like the other data fields.
                NewFormItem.width = 133;
                NewFormItem.height = 15;
                Label NewLabel = new Label();
                NewLabel = UF.LabelItemFormSettings(NewFormItem, ReportItems.Count());

                NewLabel.ID = "ctl00_ContentPlaceHolder_main_" + NewLabel.ID;
                NewItemID = NewLabel.ID; ;
                ControlHTML = UF.RenderControl(NewLabel);
            }
            else if (NewFormItem.type.Equals("<<Advisor Email>>"))
            {
                NewFormItem.width = 154;
                NewFormItem.height = 15;
                Label NewLabel = new Label();
                NewLabel = UF.LabelItemFormSettings(NewFormItem, ReportItems.Count());

                NewLabel.ID = "ctl00_ContentPlaceHolder_main_" + NewLabel.ID;
                NewItemID = NewLabel.ID; ;
                ControlHTML = UF.RenderControl(NewLabel);
            }
            else if (NewFormItem.type.Equals("<<Height>>"))
            {
                // Height and weight share a 75 by 15 size; their branches differ only in the type
                // string that gets stored.
                NewFormItem.width = 75;
                NewFormItem.height = 15;
                Label NewLabel = new Label();
                NewLabel = UF.LabelItemFormSettings(NewFormItem, ReportItems.Count());

                NewLabel.ID = "ctl00_ContentPlaceHolder_main_" + NewLabel.ID;
                NewItemID = NewLabel.ID; ;
                ControlHTML = UF.RenderControl(NewLabel);
            }
            else if (NewFormItem.type.Equals("<<Weight>>"))
            {
                NewFormItem.width = 75;
                NewFormItem.height = 15;
                Label NewLabel = new Label();
                NewLabel = UF.LabelItemFormSettings(NewFormItem, ReportItems.Count());

                NewLabel.ID = "ctl00_ContentPlaceHolder_main_" + NewLabel.ID;
                NewItemID = NewLabel.ID; ;
                ControlHTML = UF.RenderControl(NewLabel);
            }
            else if (NewFormItem.type.Equals("<<Benchmark>>"))
            {
                // Benchmark items fix only the height at 15, so the width is whatever the caller
                // passed. For example, a call with Width 300 yields a 300 by 15 item.
                NewFormItem.height = 15;
                Label BenchLabel = new Label();
                BenchLabel = UF.BuildBenchmarkItem(NewFormItem, ReportItems.Count());
                BenchLabel.ID = "ctl00_ContentPlaceHolder_main_" + BenchLabel.ID;
                NewItemID = BenchLabel.ID; ;
                ControlHTML = UF.RenderControl(BenchLabel);
            }
            else if (NewFormItem.type.Equals("<<Benchmark Result>>"))
            {
                // Benchmark result is fixed at 28 by 15 and built by its own
                // BuildBenchmarkResultItem rather than the label helper.
                NewFormItem.width = 28;
                NewFormItem.height = 15;
                Label BenchRLabel = new Label();
                BenchRLabel = UF.BuildBenchmarkResultItem(NewFormItem, ReportItems.Count());
                BenchRLabel.ID = "ctl00_ContentPlaceHolder_main_" + BenchRLabel.ID;
                NewItemID = BenchRLabel.ID;
                ControlHTML = UF.RenderControl(BenchRLabel);
            }
            else if (NewFormItem.type.Equals("<<Benchmark Comment>>"))
            {
                // Benchmark comment, like the benchmark name, keeps the caller's width and only
                // sets the height to 15.
                NewFormItem.height = 15;
                Label BenchCLabel = new Label();
                BenchCLabel = UF.BuildBenchmarkCommentItem(NewFormItem, ReportItems.Count());
                BenchCLabel.ID = "ctl00_ContentPlaceHolder_main_" + BenchCLabel.ID;
                NewItemID = BenchCLabel.ID;
                ControlHTML = UF.RenderControl(BenchCLabel);
            }
            else if (NewFormItem.type.Equals("Benchmark Grid Qtrs") || NewFormItem.type.Equals("Benchmark Grid Tris"))
            {
                // Both grid variants use the same BuildBenchmarkItem as "<<Benchmark>>". Their
                // type keeps the exact string passed in, "Benchmark Grid Qtrs" or "Benchmark Grid
                // Tris", and that string is what gets stored.
                NewFormItem.height = 15;
                Label BenchLabel = new Label();
                BenchLabel = UF.BuildBenchmarkItem(NewFormItem, ReportItems.Count());
                BenchLabel.ID = "ctl00_ContentPlaceHolder_main_" + BenchLabel.ID;
                NewItemID = BenchLabel.ID;
                ControlHTML = UF.RenderControl(BenchLabel);
            }
            else if (NewFormItem.type.Equals("<<Standard>>"))
            {
                // Standards mirror the benchmark trio. The name and comment keep the caller's
                // width with height 15, while the result below is fixed at 28 by 15.
                NewFormItem.height = 15;
                Label StandardLabel = new Label();
                StandardLabel = UF.BuildStandardItem(NewFormItem, ReportItems.Count());
                StandardLabel.ID = "ctl00_ContentPlaceHolder_main_" + StandardLabel.ID;
                NewItemID = StandardLabel.ID;
                ControlHTML = UF.RenderControl(StandardLabel);
            }
            else if (NewFormItem.type.Equals("<<Standard Result>>"))
            {
                NewFormItem.width = 28;
                NewFormItem.height = 15;
                Label StandardRLabel = new Label();
                StandardRLabel = UF.BuildStandardResultItem(NewFormItem, ReportItems.Count());
                StandardRLabel.ID = "ctl00_ContentPlaceHolder_main_" + StandardRLabel.ID;
                NewItemID = StandardRLabel.ID;
                ControlHTML = UF.RenderControl(StandardRLabel);
            }
            else if (NewFormItem.type.Equals("<<Standard Comment>>"))
            {
                NewFormItem.height = 15;
                Label StandardCLabel = new Label();
                StandardCLabel = UF.BuildStandardCommentItem(NewFormItem, ReportItems.Count());
                StandardCLabel.ID = "ctl00_ContentPlaceHolder_main_" + StandardCLabel.ID;
                NewItemID = StandardCLabel.ID;
                ControlHTML = UF.RenderControl(StandardCLabel);
            }
            else if (NewFormItem.type.Equals("<<Attendance>>"))
            {
                // A generic attendance item only gets a 28 by 15 size. Term, AbsenceChoice and
                // ExcusedChoice are left unset here, unlike the attendance value aliases further
                // down, which fill all three.
                NewFormItem.width = 28;
                NewFormItem.height = 15;
                Label AttendanceLabel = new Label();
                AttendanceLabel = UF.BuildAttendanceItem(NewFormItem, ReportItems.Count());
                AttendanceLabel.ID = "ctl00_ContentPlaceHolder_main_" + AttendanceLabel.ID;
                NewItemID = AttendanceLabel.ID;
                ControlHTML = UF.RenderControl(AttendanceLabel);
            }
            else if (NewFormItem.type.Equals("AttendancelblText"))
            {
                // Attendance caption aliases become ordinary text items. type is overwritten with
                // "Text" before the build, so the stored item is a plain text box holding the
                // caption, not the alias. Width and height stay as the caller passed them, because
                // these branches set no size.
                NewFormItem.type = "Text";
                // Column captions are centred, while the present, absent and tardy row captions
                // further down stay left-aligned.
                NewFormItem.fontAlignment = "center";
                NewFormItem.Text = new string[] { "Attendance" };
                Label NewLabel = new Label();
                NewLabel = UF.BuildTextItem(NewFormItem, ReportItems.Count());
                NewLabel.ID = "ctl00_ContentPlaceHolder_main_" + NewLabel.ID;
                NewItemID = NewLabel.ID; ;
                ControlHTML = UF.RenderControl(NewLabel);
            }
            else if (NewFormItem.type.Equals("AttendT1lblText"))
            {
                NewFormItem.type = "Text";
                NewFormItem.fontAlignment = "center";
                // The T1, T2 and T3 captions differ only in their single text line. The same holds
                // for the Q1 to Q4 captions and the year caption after them.
                NewFormItem.Text = new string[] { "T1" };
                Label NewLabel = new Label();
                NewLabel = UF.BuildTextItem(NewFormItem, ReportItems.Count());
                NewLabel.ID = "ctl00_ContentPlaceHolder_main_" + NewLabel.ID;
                NewItemID = NewLabel.ID; ;
                ControlHTML = UF.RenderControl(NewLabel);
            }
            else if (NewFormItem.type.Equals("AttendT2lblText"))
            {
                NewFormItem.type = "Text";
                NewFormItem.fontAlignment = "center";
                NewFormItem.Text = new string[] { "T2" };
                Label NewLabel = new Label();
                NewLabel = UF.BuildTextItem(NewFormItem, ReportItems.Count());
                NewLabel.ID = "ctl00_ContentPlaceHolder_main_" + NewLabel.ID;
                NewItemID = NewLabel.ID; ;
                ControlHTML = UF.RenderControl(NewLabel);
            }
            else if (NewFormItem.type.Equals("AttendT3lblText"))
            {
                NewFormItem.type = "Text";
                NewFormItem.fontAlignment = "center";
                NewFormItem.Text = new string[] { "T3" };
                Label NewLabel = new Label();
                NewLabel = UF.BuildTextItem(NewFormItem, ReportItems.Count());
                NewLabel.ID = "ctl00_ContentPlaceHolder_main_" + NewLabel.ID;
                NewItemID = NewLabel.ID; ;
                ControlHTML = UF.RenderControl(NewLabel);
            }
            else if (NewFormItem.type.Equals("AttendQ1lblText"))
            {
                NewFormItem.type = "Text";
                NewFormItem.fontAlignment = "center";
                NewFormItem.Text = new string[] { "Q1" };
                Label NewLabel = new Label();
                NewLabel = UF.BuildTextItem(NewFormItem, ReportItems.Count());
                NewLabel.ID = "ctl00_ContentPlaceHolder_main_" + NewLabel.ID;
                NewItemID = NewLabel.ID; ;
                ControlHTML = UF.RenderControl(NewLabel);
            }
            else if (NewFormItem.type.Equals("AttendQ2lblText"))
            {
                NewFormItem.type = "Text";
                NewFormItem.fontAlignment = "center";
                NewFormItem.Text = new string[] { "Q2" };
                Label NewLabel = new Label();
                NewLabel = UF.BuildTextItem(NewFormItem, ReportItems.Count());
                NewLabel.ID = "ctl00_ContentPlaceHolder_main_" + NewLabel.ID;
                NewItemID = NewLabel.ID; ;
                ControlHTML = UF.RenderControl(NewLabel);
            }
            else if (NewFormItem.type.Equals("AttendQ3lblText"))
            {
                NewFormItem.type = "Text";
                NewFormItem.fontAlignment = "center";
                NewFormItem.Text = new string[] { "Q3" };
                Label NewLabel = new Label();
                NewLabel = UF.BuildTextItem(NewFormItem, ReportItems.Count());
                NewLabel.ID = "ctl00_ContentPlaceHolder_main_" + NewLabel.ID;
                NewItemID = NewLabel.ID; ;
                ControlHTML = UF.RenderControl(NewLabel);
            }
            else if (NewFormItem.type.Equals("AttendQ4lblText"))
            {
                NewFormItem.type = "Text";
                NewFormItem.fontAlignment = "center";
                NewFormItem.Text = new string[] { "Q4" };
                Label NewLabel = new Label();
                NewLabel = UF.BuildTextItem(NewFormItem, ReportItems.Count());
                NewLabel.ID = "ctl00_ContentPlaceHolder_main_" + NewLabel.ID;
                NewItemID = NewLabel.ID; ;
                ControlHTML = UF.RenderControl(NewLabel);
            }
            else if (NewFormItem.type.Equals("AttendYrlblText"))
            {
                NewFormItem.type = "Text";
                NewFormItem.fontAlignment = "center";
                // The alias names the year, Yr, but the stored caption line is "Total".
                NewFormItem.Text = new string[] { "Total" };
                Label NewLabel = new Label();
                NewLabel = UF.BuildTextItem(NewFormItem, ReportItems.Count());
                NewLabel.ID = "ctl00_ContentPlaceHolder_main_" + NewLabel.ID;
                NewItemID = NewLabel.ID; ;
                ControlHTML = UF.RenderControl(NewLabel);
            }

            else if (NewFormItem.type.Equals("AttendPreslblText"))
            {
                NewFormItem.type = "Text";
                // Row captions reassign the same left alignment already set as the default at the
                // top, so the three row branches differ only in their caption text.
                NewFormItem.fontAlignment = "left";
                NewFormItem.Text = new string[] { "Days Present" };
                Label NewLabel = new Label();
                NewLabel = UF.BuildTextItem(NewFormItem, ReportItems.Count());
                NewLabel.ID = "ctl00_ContentPlaceHolder_main_" + NewLabel.ID;
                NewItemID = NewLabel.ID; ;
                ControlHTML = UF.RenderControl(NewLabel);
            }
            else if (NewFormItem.type.Equals("AttendAbslblText"))
            {
                NewFormItem.type = "Text";
                NewFormItem.fontAlignment = "left";
                NewFormItem.Text = new string[] { "Days Absent" };
                Label NewLabel = new Label();
                NewLabel = UF.BuildTextItem(NewFormItem, ReportItems.Count());
                NewLabel.ID = "ctl00_ContentPlaceHolder_main_" + NewLabel.ID;
                NewItemID = NewLabel.ID; ;
                ControlHTML = UF.RenderControl(NewLabel);
            }
            else if (NewFormItem.type.Equals("AttendTdylblText"))
            {
                NewFormItem.type = "Text";
                NewFormItem.fontAlignment = "left";
                NewFormItem.Text = new string[] { "Times Tardy" };
                Label NewLabel = new Label();
                NewLabel = UF.BuildTextItem(NewFormItem, ReportItems.Count());
                NewLabel.ID = "ctl00_ContentPlaceHolder_main_" + NewLabel.ID;
                NewItemID = NewLabel.ID; ;
                ControlHTML = UF.RenderControl(NewLabel);
            }
            else if (NewFormItem.type.Equals("AttendT1PresItem"))
            {
                // Attendance value aliases encode a term and a count kind in their name. For
                // example, "AttendT1PresItem" becomes term "T1" with choice "Present". Each branch
                // rewrites type to "<<Attendance>>" and fills Term, AbsenceChoice and
                // ExcusedChoice, so only those fields are stored, not the alias. The size comes
                // from the caller, because none is set here.
                NewFormItem.type = "<<Attendance>>";
                NewFormItem.Term = "T1";
                NewFormItem.fontAlignment = "center";
                // Values are framed and centred, in contrast to the unframed, left-aligned
                // defaults set at the top.
                NewFormItem.frame = "Y";
                // Across these branches, AbsenceChoice is "Present", "Absent" or "Tardy", matching
                // the Pres, Abs and Tdy part of the alias.
                NewFormItem.AbsenceChoice = "Present";
                // Every alias branch uses "Both" for ExcusedChoice, so this method offers no way
                // to create a value with any other excused setting.
                NewFormItem.ExcusedChoice = "Both";
                Label AttendanceLabel = new Label();
                // BuildAttendanceItem receives the item after all of its fields are set, so it
                // sees the rewritten type, the term and both choices.
                AttendanceLabel = UF.BuildAttendanceItem(NewFormItem, ReportItems.Count());
                AttendanceLabel.ID = "ctl00_ContentPlaceHolder_main_" + AttendanceLabel.ID;
                NewItemID = AttendanceLabel.ID;
                ControlHTML = UF.RenderControl(AttendanceLabel);
            }
            else if (NewFormItem.type.Equals("AttendT1AbsItem"))
            {
                NewFormItem.type = "<<Attendance>>";
                NewFormItem.Term = "T1";
                NewFormItem.fontAlignment = "center";
                NewFormItem.frame = "Y";
                NewFormItem.AbsenceChoice = "Absent";
                NewFormItem.ExcusedChoice = "Both";
                Label AttendanceLabel = new Label();
                AttendanceLabel = UF.BuildAttendanceItem(NewFormItem, ReportItems.Count());
                AttendanceLabel.ID = "ctl00_ContentPlaceHolder_main_" + AttendanceLabel.ID;
                NewItemID = AttendanceLabel.ID;
                ControlHTML = UF.RenderControl(AttendanceLabel);
            }
            else if (NewFormItem.type.Equals("AttendT1TdyItem"))
            {
                NewFormItem.type = "<<Attendance>>";
                NewFormItem.Term = "T1";
                NewFormItem.fontAlignment = "center";
                NewFormItem.frame = "Y";
                NewFormItem.AbsenceChoice = "Tardy";
                NewFormItem.ExcusedChoice = "Both";
                Label AttendanceLabel = new Label();
                AttendanceLabel = UF.BuildAttendanceItem(NewFormItem, ReportItems.Count());
                AttendanceLabel.ID = "ctl00_ContentPlaceHolder_main_" + AttendanceLabel.ID;
                NewItemID = AttendanceLabel.ID;
                ControlHTML = UF.RenderControl(AttendanceLabel);
            }
            else if (NewFormItem.type.Equals("AttendT2PresItem"))
            {
                // T2 and T3 repeat the T1 trio with only Term changed. The same three-branch
                // pattern is repeated for every later term code.
                NewFormItem.type = "<<Attendance>>";
                NewFormItem.Term = "T2";
                NewFormItem.fontAlignment = "center";
                NewFormItem.frame = "Y";
                NewFormItem.AbsenceChoice = "Present";
                NewFormItem.ExcusedChoice = "Both";
                Label AttendanceLabel = new Label();
                AttendanceLabel = UF.BuildAttendanceItem(NewFormItem, ReportItems.Count());
                AttendanceLabel.ID = "ctl00_ContentPlaceHolder_main_" + AttendanceLabel.ID;
                NewItemID = AttendanceLabel.ID;
                ControlHTML = UF.RenderControl(AttendanceLabel);
            }
            else if (NewFormItem.type.Equals("AttendT2AbsItem"))
            {
                NewFormItem.type = "<<Attendance>>";
                NewFormItem.Term = "T2";
                NewFormItem.fontAlignment = "center";
                NewFormItem.frame = "Y";
                NewFormItem.AbsenceChoice = "Absent";
                NewFormItem.ExcusedChoice = "Both";
                Label AttendanceLabel = new Label();
                AttendanceLabel = UF.BuildAttendanceItem(NewFormItem, ReportItems.Count());
                AttendanceLabel.ID = "ctl00_ContentPlaceHolder_main_" + AttendanceLabel.ID;
                NewItemID = AttendanceLabel.ID;
                ControlHTML = UF.RenderControl(AttendanceLabel);
            }
            else if (NewFormItem.type.Equals("AttendT2TdyItem"))
            {
                NewFormItem.type = "<<Attendance>>";
                NewFormItem.Term = "T2";
                NewFormItem.fontAlignment = "center";
                NewFormItem.frame = "Y";
                NewFormItem.AbsenceChoice = "Tardy";
                NewFormItem.ExcusedChoice = "Both";
                Label AttendanceLabel = new Label();
                AttendanceLabel = UF.BuildAttendanceItem(NewFormItem, ReportItems.Count());
                AttendanceLabel.ID = "ctl00_ContentPlaceHolder_main_" + AttendanceLabel.ID;
                NewItemID = AttendanceLabel.ID;
                ControlHTML = UF.RenderControl(AttendanceLabel);
            }
            else if (NewFormItem.type.Equals("AttendT3PresItem"))
            {
                NewFormItem.type = "<<Attendance>>";
                NewFormItem.Term = "T3";
                NewFormItem.fontAlignment = "center";
                NewFormItem.frame = "Y";
                NewFormItem.AbsenceChoice = "Present";
                NewFormItem.ExcusedChoice = "Both";
                Label AttendanceLabel = new Label();
                AttendanceLabel = UF.BuildAttendanceItem(NewFormItem, ReportItems.Count());
                AttendanceLabel.ID = "ctl00_ContentPlaceHolder_main_" + AttendanceLabel.ID;
                NewItemID = AttendanceLabel.ID;
                ControlHTML = UF.RenderControl(AttendanceLabel);
            }
            else if (NewFormItem.type.Equals("AttendT3AbsItem"))
            {
                NewFormItem.type = "<<Attendance>>";
                NewFormItem.Term = "T3";
                NewFormItem.fontAlignment = "center";
                NewFormItem.frame = "Y";
                NewFormItem.AbsenceChoice = "Absent";
                NewFormItem.ExcusedChoice = "Both";
                Label AttendanceLabel = new Label();
                AttendanceLabel = UF.BuildAttendanceItem(NewFormItem, ReportItems.Count());
                AttendanceLabel.ID = "ctl00_ContentPlaceHolder_main_" + AttendanceLabel.ID;
                NewItemID = AttendanceLabel.ID;
                ControlHTML = UF.RenderControl(AttendanceLabel);
            }
            else if (NewFormItem.type.Equals("AttendT3TdyItem"))
            {
                NewFormItem.type = "<<Attendance>>";
                NewFormItem.Term = "T3";
                NewFormItem.fontAlignment = "center";
                NewFormItem.frame = "Y";
                NewFormItem.AbsenceChoice = "Tardy";
                NewFormItem.ExcusedChoice = "Both";
                Label AttendanceLabel = new Label();
                AttendanceLabel = UF.BuildAttendanceItem(NewFormItem, ReportItems.Count());
                AttendanceLabel.ID = "ctl00_ContentPlaceHolder_main_" + AttendanceLabel.ID;
                NewItemID = AttendanceLabel.ID;
                ControlHTML = UF.RenderControl(AttendanceLabel);
            }
            else if (NewFormItem.type.Equals("AttendQ1PresItem"))
            {
                // Quarter codes Q1 to Q4 each get Present, Absent and Tardy branches. For example,
                // "AttendQ3AbsItem" sets Term to "Q3" and AbsenceChoice to "Absent".
                NewFormItem.type = "<<Attendance>>";
                NewFormItem.Term = "Q1";
                NewFormItem.fontAlignment = "center";
                NewFormItem.frame = "Y";
                NewFormItem.AbsenceChoice = "Present";
                NewFormItem.ExcusedChoice = "Both";
                Label AttendanceLabel = new Label();
                AttendanceLabel = UF.BuildAttendanceItem(NewFormItem, ReportItems.Count());
                AttendanceLabel.ID = "ctl00_ContentPlaceHolder_main_" + AttendanceLabel.ID;
                NewItemID = AttendanceLabel.ID;
                ControlHTML = UF.RenderControl(AttendanceLabel);
            }
            else if (NewFormItem.type.Equals("AttendQ1AbsItem"))
            {
                NewFormItem.type = "<<Attendance>>";
                NewFormItem.Term = "Q1";
                NewFormItem.fontAlignment = "center";
                NewFormItem.frame = "Y";
                NewFormItem.AbsenceChoice = "Absent";
                NewFormItem.ExcusedChoice = "Both";
                Label AttendanceLabel = new Label();
                AttendanceLabel = UF.BuildAttendanceItem(NewFormItem, ReportItems.Count());
                AttendanceLabel.ID = "ctl00_ContentPlaceHolder_main_" + AttendanceLabel.ID;
                NewItemID = AttendanceLabel.ID;
                ControlHTML = UF.RenderControl(AttendanceLabel);
            }
            else if (NewFormItem.type.Equals("AttendQ1TdyItem"))
            {
                NewFormItem.type = "<<Attendance>>";
                NewFormItem.Term = "Q1";
                NewFormItem.fontAlignment = "center";
                NewFormItem.frame = "Y";
                NewFormItem.AbsenceChoice = "Tardy";
                NewFormItem.ExcusedChoice = "Both";
                Label AttendanceLabel = new Label();
                AttendanceLabel = UF.BuildAttendanceItem(NewFormItem, ReportItems.Count());
                AttendanceLabel.ID = "ctl00_ContentPlaceHolder_main_" + AttendanceLabel.ID;
                NewItemID = AttendanceLabel.ID;
                ControlHTML = UF.RenderControl(AttendanceLabel);
            }
            else if (NewFormItem.type.Equals("AttendQ2PresItem"))
            {
                NewFormItem.type = "<<Attendance>>";
                NewFormItem.Term = "Q2";
                NewFormItem.fontAlignment = "center";
                NewFormItem.frame = "Y";
                NewFormItem.AbsenceChoice = "Present";
                NewFormItem.ExcusedChoice = "Both";
                Label AttendanceLabel = new Label();
                AttendanceLabel = UF.BuildAttendanceItem(NewFormItem, ReportItems.Count());
                AttendanceLabel.ID = "ctl00_ContentPlaceHolder_main_" + AttendanceLabel.ID;
                NewItemID = AttendanceLabel.ID;
                ControlHTML = UF.RenderControl(AttendanceLabel);
            }
            else if (NewFormItem.type.Equals("AttendQ2AbsItem"))
            {
                NewFormItem.type = "<<Attendance>>";
                NewFormItem.Term = "Q2";
                NewFormItem.fontAlignment = "center";
                NewFormItem.frame = "Y";
                NewFormItem.AbsenceChoice = "Absent";
                NewFormItem.ExcusedChoice = "Both";
                Label AttendanceLabel = new Label();
                AttendanceLabel = UF.BuildAttendanceItem(NewFormItem, ReportItems.Count());
                AttendanceLabel.ID = "ctl00_ContentPlaceHolder_main_" + AttendanceLabel.ID;
                NewItemID = AttendanceLabel.ID;
                ControlHTML = UF.RenderControl(AttendanceLabel);
            }
            else if (NewFormItem.type.Equals("AttendQ2TdyItem"))
            {
                NewFormItem.type = "<<Attendance>>";
                NewFormItem.Term = "Q2";
                NewFormItem.fontAlignment = "center";
                NewFormItem.frame = "Y";
                NewFormItem.AbsenceChoice = "Tardy";
                NewFormItem.ExcusedChoice = "Both";
                Label AttendanceLabel = new Label();
                AttendanceLabel = UF.BuildAttendanceItem(NewFormItem, ReportItems.Count());
                AttendanceLabel.ID = "ctl00_ContentPlaceHolder_main_" + AttendanceLabel.ID;
                NewItemID = AttendanceLabel.ID;
                ControlHTML = UF.RenderControl(AttendanceLabel);
            }
            else if (NewFormItem.type.Equals("AttendQ3PresItem"))
            {
                NewFormItem.type = "<<Attendance>>";
                NewFormItem.Term = "Q3";
                NewFormItem.fontAlignment = "center";
                NewFormItem.frame = "Y";
                NewFormItem.AbsenceChoice = "Present";
                NewFormItem.ExcusedChoice = "Both";
                Label AttendanceLabel = new Label();
                AttendanceLabel = UF.BuildAttendanceItem(NewFormItem, ReportItems.Count());
                AttendanceLabel.ID = "ctl00_ContentPlaceHolder_main_" + AttendanceLabel.ID;
                NewItemID = AttendanceLabel.ID;
                ControlHTML = UF.RenderControl(AttendanceLabel);
            }
            else if (NewFormItem.type.Equals("AttendQ3AbsItem"))
            {
                NewFormItem.type = "<<Attendance>>";
                NewFormItem.Term = "Q3";
                NewFormItem.fontAlignment = "center";
                NewFormItem.frame = "Y";
                NewFormItem.AbsenceChoice = "Absent";
                NewFormItem.ExcusedChoice = "Both";
                Label AttendanceLabel = new Label();
                AttendanceLabel = UF.BuildAttendanceItem(NewFormItem, ReportItems.Count());
                AttendanceLabel.ID = "ctl00_ContentPlaceHolder_main_" + AttendanceLabel.ID;
                NewItemID = AttendanceLabel.ID;
                ControlHTML = UF.RenderControl(AttendanceLabel);
            }
            else if (NewFormItem.type.Equals("AttendQ3TdyItem"))
            {
                NewFormItem.type = "<<Attendance>>";
                NewFormItem.Term = "Q3";
                NewFormItem.fontAlignment = "center";
                NewFormItem.frame = "Y";
                NewFormItem.AbsenceChoice = "Tardy";
                NewFormItem.ExcusedChoice = "Both";
                Label AttendanceLabel = new Label();
                AttendanceLabel = UF.BuildAttendanceItem(NewFormItem, ReportItems.Count());
                AttendanceLabel.ID = "ctl00_ContentPlaceHolder_main_" + AttendanceLabel.ID;
                NewItemID = AttendanceLabel.ID;
                ControlHTML = UF.RenderControl(AttendanceLabel);
            }
            else if (NewFormItem.type.Equals("AttendQ4PresItem"))
            {
                NewFormItem.type = "<<Attendance>>";
                NewFormItem.Term = "Q4";
                NewFormItem.fontAlignment = "center";
                NewFormItem.frame = "Y";
                NewFormItem.AbsenceChoice = "Present";
                NewFormItem.ExcusedChoice = "Both";
                Label AttendanceLabel = new Label();
                AttendanceLabel = UF.BuildAttendanceItem(NewFormItem, ReportItems.Count());
                AttendanceLabel.ID = "ctl00_ContentPlaceHolder_main_" + AttendanceLabel.ID;
                NewItemID = AttendanceLabel.ID;
                ControlHTML = UF.RenderControl(AttendanceLabel);
            }
            else if (NewFormItem.type.Equals("AttendQ4AbsItem"))
            {
                NewFormItem.type = "<<Attendance>>";
                NewFormItem.Term = "Q4";
                NewFormItem.fontAlignment = "center";
                NewFormItem.frame = "Y";
                NewFormItem.AbsenceChoice = "Absent";
                NewFormItem.ExcusedChoice = "Both";
                Label AttendanceLabel = new Label();
                AttendanceLabel = UF.BuildAttendanceItem(NewFormItem, ReportItems.Count());
                AttendanceLabel.ID = "ctl00_ContentPlaceHolder_main_" + AttendanceLabel.ID;
                NewItemID = AttendanceLabel.ID;
                ControlHTML = UF.RenderControl(AttendanceLabel);
            }
            else if (NewFormItem.type.Equals("AttendQ4TdyItem"))
            {
                NewFormItem.type = "<<Attendance>>";
                NewFormItem.Term = "Q4";
                NewFormItem.fontAlignment = "center";
                NewFormItem.frame = "Y";
                NewFormItem.AbsenceChoice = "Tardy";
                NewFormItem.ExcusedChoice = "Both";
                Label AttendanceLabel = new Label();
                AttendanceLabel = UF.BuildAttendanceItem(NewFormItem, ReportItems.Count());
                AttendanceLabel.ID = "ctl00_ContentPlaceHolder_main_" + AttendanceLabel.ID;
                NewItemID = AttendanceLabel.ID;
                ControlHTML = UF.RenderControl(AttendanceLabel);
            }
            else if (NewFormItem.type.Equals("AttendYrPresItem"))
            {
                // Year totals store the term code "Yr", the same code whose caption alias is
                // labelled "Total".
                NewFormItem.type = "<<Attendance>>";
                NewFormItem.Term = "Yr";
                NewFormItem.fontAlignment = "center";
                NewFormItem.frame = "Y";
                NewFormItem.AbsenceChoice = "Present";
                NewFormItem.ExcusedChoice = "Both";
                Label AttendanceLabel = new Label();
                AttendanceLabel = UF.BuildAttendanceItem(NewFormItem, ReportItems.Count());
                AttendanceLabel.ID = "ctl00_ContentPlaceHolder_main_" + AttendanceLabel.ID;
                NewItemID = AttendanceLabel.ID;
                ControlHTML = UF.RenderControl(AttendanceLabel);
            }
            else if (NewFormItem.type.Equals("AttendYrAbsItem"))
            {
                NewFormItem.type = "<<Attendance>>";
                NewFormItem.Term = "Yr";
                NewFormItem.fontAlignment = "center";
                NewFormItem.frame = "Y";
                NewFormItem.AbsenceChoice = "Absent";
                NewFormItem.ExcusedChoice = "Both";
                Label AttendanceLabel = new Label();
                AttendanceLabel = UF.BuildAttendanceItem(NewFormItem, ReportItems.Count());
                AttendanceLabel.ID = "ctl00_ContentPlaceHolder_main_" + AttendanceLabel.ID;
                NewItemID = AttendanceLabel.ID;
                ControlHTML = UF.RenderControl(AttendanceLabel);
            }
            else if (NewFormItem.type.Equals("AttendYrTdyItem"))
            {
                NewFormItem.type = "<<Attendance>>";
                NewFormItem.Term = "Yr";
                NewFormItem.fontAlignment = "center";
                NewFormItem.frame = "Y";
                NewFormItem.AbsenceChoice = "Tardy";
                NewFormItem.ExcusedChoice = "Both";
                Label AttendanceLabel = new Label();
                AttendanceLabel = UF.BuildAttendanceItem(NewFormItem, ReportItems.Count());
                AttendanceLabel.ID = "ctl00_ContentPlaceHolder_main_" + AttendanceLabel.ID;
                NewItemID = AttendanceLabel.ID;
                ControlHTML = UF.RenderControl(AttendanceLabel);
            }
            else if (NewFormItem.type.Equals("AttendS1PresItem"))
            {
                // Semester codes S1 and S2 follow the same three-branch pattern, with only Term
                // and AbsenceChoice varying.
                NewFormItem.type = "<<Attendance>>";
                NewFormItem.Term = "S1";
                NewFormItem.fontAlignment = "center";
                NewFormItem.frame = "Y";
                NewFormItem.AbsenceChoice = "Present";
                NewFormItem.ExcusedChoice = "Both";
                Label AttendanceLabel = new Label();
                AttendanceLabel = UF.BuildAttendanceItem(NewFormItem, ReportItems.Count());
                AttendanceLabel.ID = "ctl00_ContentPlaceHolder_main_" + AttendanceLabel.ID;
                NewItemID = AttendanceLabel.ID;
                ControlHTML = UF.RenderControl(AttendanceLabel);
            }
            else if (NewFormItem.type.Equals("AttendS1AbsItem"))
            {
                NewFormItem.type = "<<Attendance>>";
                NewFormItem.Term = "S1";
                NewFormItem.fontAlignment = "center";
                NewFormItem.frame = "Y";
                NewFormItem.AbsenceChoice = "Absent";
                NewFormItem.ExcusedChoice = "Both";
                Label AttendanceLabel = new Label();
                AttendanceLabel = UF.BuildAttendanceItem(NewFormItem, ReportItems.Count());
                AttendanceLabel.ID = "ctl00_ContentPlaceHolder_main_" + AttendanceLabel.ID;
                NewItemID = AttendanceLabel.ID;
                ControlHTML = UF.RenderControl(AttendanceLabel);
            }
            else if (NewFormItem.type.Equals("AttendS1TdyItem"))
            {
                NewFormItem.type = "<<Attendance>>";
                NewFormItem.Term = "S1";
                NewFormItem.fontAlignment = "center";
                NewFormItem.frame = "Y";
                NewFormItem.AbsenceChoice = "Tardy";
                NewFormItem.ExcusedChoice = "Both";
                Label AttendanceLabel = new Label();
                AttendanceLabel = UF.BuildAttendanceItem(NewFormItem, ReportItems.Count());
                AttendanceLabel.ID = "ctl00_ContentPlaceHolder_main_" + AttendanceLabel.ID;
                NewItemID = AttendanceLabel.ID;
                ControlHTML = UF.RenderControl(AttendanceLabel);
            }
            else if (NewFormItem.type.Equals("AttendS2PresItem"))
            {
                NewFormItem.type = "<<Attendance>>";
                NewFormItem.Term = "S2";
                NewFormItem.fontAlignment = "center";
                NewFormItem.frame = "Y";
                NewFormItem.AbsenceChoice = "Present";
                NewFormItem.ExcusedChoice = "Both";
                Label AttendanceLabel = new Label();
                AttendanceLabel = UF.BuildAttendanceItem(NewFormItem, ReportItems.Count());
                AttendanceLabel.ID = "ctl00_ContentPlaceHolder_main_" + AttendanceLabel.ID;
                NewItemID = AttendanceLabel.ID;
                ControlHTML = UF.RenderControl(AttendanceLabel);
            }
            else if (NewFormItem.type.Equals("AttendS2AbsItem"))
            {
                NewFormItem.type = "<<Attendance>>";
                NewFormItem.Term = "S2";
                NewFormItem.fontAlignment = "center";
                NewFormItem.frame = "Y";
                NewFormItem.AbsenceChoice = "Absent";
                NewFormItem.ExcusedChoice = "Both";
                Label AttendanceLabel = new Label();
                AttendanceLabel = UF.BuildAttendanceItem(NewFormItem, ReportItems.Count());
                AttendanceLabel.ID = "ctl00_ContentPlaceHolder_main_" + AttendanceLabel.ID;
                NewItemID = AttendanceLabel.ID;
                ControlHTML = UF.RenderControl(AttendanceLabel);
            }
            else if (NewFormItem.type.Equals("AttendS2TdyItem"))
            {
                NewFormItem.type = "<<Attendance>>";
                NewFormItem.Term = "S2";
                NewFormItem.fontAlignment = "center";
                NewFormItem.frame = "Y";
                NewFormItem.AbsenceChoice = "Tardy";
                NewFormItem.ExcusedChoice = "Both";
                Label AttendanceLabel = new Label();
                AttendanceLabel = UF.BuildAttendanceItem(NewFormItem, ReportItems.Count());
                AttendanceLabel.ID = "ctl00_ContentPlaceHolder_main_" + AttendanceLabel.ID;
                NewItemID = AttendanceLabel.ID;
                ControlHTML = UF.RenderControl(AttendanceLabel);
            }
            else if (NewFormItem.type.Equals("AttendH1PresItem"))
            {
                // H1 through H6 add six more term codes. The full alias set covers T1–T3, Q1–Q4,
                // Yr, S1–S2, H1–H6 and Smr: 17 term codes times 3 kinds, or 51 value branches.
                NewFormItem.type = "<<Attendance>>";
                NewFormItem.Term = "H1";
                NewFormItem.fontAlignment = "center";
                NewFormItem.frame = "Y";
                NewFormItem.AbsenceChoice = "Present";
                NewFormItem.ExcusedChoice = "Both";
                Label AttendanceLabel = new Label();
                AttendanceLabel = UF.BuildAttendanceItem(NewFormItem, ReportItems.Count());
                AttendanceLabel.ID = "ctl00_ContentPlaceHolder_main_" + AttendanceLabel.ID;
                NewItemID = AttendanceLabel.ID;
                ControlHTML = UF.RenderControl(AttendanceLabel);
            }
            else if (NewFormItem.type.Equals("AttendH1AbsItem"))
            {
                NewFormItem.type = "<<Attendance>>";
                NewFormItem.Term = "H1";
                NewFormItem.fontAlignment = "center";
                NewFormItem.frame = "Y";
                NewFormItem.AbsenceChoice = "Absent";
                NewFormItem.ExcusedChoice = "Both";
                Label AttendanceLabel = new Label();
                AttendanceLabel = UF.BuildAttendanceItem(NewFormItem, ReportItems.Count());
                AttendanceLabel.ID = "ctl00_ContentPlaceHolder_main_" + AttendanceLabel.ID;
                NewItemID = AttendanceLabel.ID;
                ControlHTML = UF.RenderControl(AttendanceLabel);
            }
            else if (NewFormItem.type.Equals("AttendH1TdyItem"))
            {
                NewFormItem.type = "<<Attendance>>";
                NewFormItem.Term = "H1";
                NewFormItem.fontAlignment = "center";
                NewFormItem.frame = "Y";
                NewFormItem.AbsenceChoice = "Tardy";
                NewFormItem.ExcusedChoice = "Both";
                Label AttendanceLabel = new Label();
                AttendanceLabel = UF.BuildAttendanceItem(NewFormItem, ReportItems.Count());
                AttendanceLabel.ID = "ctl00_ContentPlaceHolder_main_" + AttendanceLabel.ID;
                NewItemID = AttendanceLabel.ID;
                ControlHTML = UF.RenderControl(AttendanceLabel);
            }
            else if (NewFormItem.type.Equals("AttendH2PresItem"))
            {
                NewFormItem.type = "<<Attendance>>";
                NewFormItem.Term = "H2";
                NewFormItem.fontAlignment = "center";
                NewFormItem.frame = "Y";
                NewFormItem.AbsenceChoice = "Present";
                NewFormItem.ExcusedChoice = "Both";
                Label AttendanceLabel = new Label();
                AttendanceLabel = UF.BuildAttendanceItem(NewFormItem, ReportItems.Count());
                AttendanceLabel.ID = "ctl00_ContentPlaceHolder_main_" + AttendanceLabel.ID;
                NewItemID = AttendanceLabel.ID;
                ControlHTML = UF.RenderControl(AttendanceLabel);
            }
            else if (NewFormItem.type.Equals("AttendH2AbsItem"))
            {
                NewFormItem.type = "<<Attendance>>";
                NewFormItem.Term = "H2";
                NewFormItem.fontAlignment = "center";
                NewFormItem.frame = "Y";
                NewFormItem.AbsenceChoice = "Absent";
                NewFormItem.ExcusedChoice = "Both";
                Label AttendanceLabel = new Label();
                AttendanceLabel = UF.BuildAttendanceItem(NewFormItem, ReportItems.Count());
                AttendanceLabel.ID = "ctl00_ContentPlaceHolder_main_" + AttendanceLabel.ID;
                NewItemID = AttendanceLabel.ID;
                ControlHTML = UF.RenderControl(AttendanceLabel);
            }
            else if (NewFormItem.type.Equals("AttendH2TdyItem"))
            {
                NewFormItem.type = "<<Attendance>>";
                NewFormItem.Term = "H2";
                NewFormItem.fontAlignment = "center";
                NewFormItem.frame = "Y";
                NewFormItem.AbsenceChoice = "Tardy";
                NewFormItem.ExcusedChoice = "Both";
                Label AttendanceLabel = new Label();
                AttendanceLabel = UF.BuildAttendanceItem(NewFormItem, ReportItems.Count());
                AttendanceLabel.ID = "ctl00_ContentPlaceHolder_main_" + AttendanceLabel.ID;
                NewItemID = AttendanceLabel.ID;
                ControlHTML = UF.RenderControl(AttendanceLabel);
            }
            else if (NewFormItem.type.Equals("AttendH3PresItem"))
            {
                NewFormItem.type = "<<Attendance>>";
                NewFormItem.Term = "H3";
                NewFormItem.fontAlignment = "center";
                NewFormItem.frame = "Y";
                NewFormItem.AbsenceChoice = "Present";
                NewFormItem.ExcusedChoice = "Both";
                Label AttendanceLabel = new Label();
                AttendanceLabel = UF.BuildAttendanceItem(NewFormItem, ReportItems.Count());
                AttendanceLabel.ID = "ctl00_ContentPlaceHolder_main_" + AttendanceLabel.ID;
                NewItemID = AttendanceLabel.ID;
                ControlHTML = UF.RenderControl(AttendanceLabel);
            }
            else if (NewFormItem.type.Equals("AttendH3AbsItem"))
            {
                NewFormItem.type = "<<Attendance>>";
                NewFormItem.Term = "H3";
                NewFormItem.fontAlignment = "center";
                NewFormItem.frame = "Y";
                NewFormItem.AbsenceChoice = "Absent";
                NewFormItem.ExcusedChoice = "Both";
                Label AttendanceLabel = new Label();
                AttendanceLabel = UF.BuildAttendanceItem(NewFormItem, ReportItems.Count());
                AttendanceLabel.ID = "ctl00_ContentPlaceHolder_main_" + AttendanceLabel.ID;
                NewItemID = AttendanceLabel.ID;
                ControlHTML = UF.RenderControl(AttendanceLabel);
            }
            else if (NewFormItem.type.Equals("AttendH3TdyItem"))
            {
                NewFormItem.type = "<<Attendance>>";
                NewFormItem.Term = "H3";
                NewFormItem.fontAlignment = "center";
                NewFormItem.frame = "Y";
                NewFormItem.AbsenceChoice = "Tardy";
                NewFormItem.ExcusedChoice = "Both";
                Label AttendanceLabel = new Label();
                AttendanceLabel = UF.BuildAttendanceItem(NewFormItem, ReportItems.Count());
                AttendanceLabel.ID = "ctl00_ContentPlaceHolder_main_" + AttendanceLabel.ID;
                NewItemID = AttendanceLabel.ID;
                ControlHTML = UF.RenderControl(AttendanceLabel);
            }
            else if (NewFormItem.type.Equals("AttendH4PresItem"))
            {
                NewFormItem.type = "<<Attendance>>";
                NewFormItem.Term = "H4";
                NewFormItem.fontAlignment = "center";
                NewFormItem.frame = "Y";
                NewFormItem.AbsenceChoice = "Present";
                NewFormItem.ExcusedChoice = "Both";
                Label AttendanceLabel = new Label();
                AttendanceLabel = UF.BuildAttendanceItem(NewFormItem, ReportItems.Count());
                AttendanceLabel.ID = "ctl00_ContentPlaceHolder_main_" + AttendanceLabel.ID;
                NewItemID = AttendanceLabel.ID;
                ControlHTML = UF.RenderControl(AttendanceLabel);
            }
            else if (NewFormItem.type.Equals("AttendH4AbsItem"))
            {
                NewFormItem.type = "<<Attendance>>";
                NewFormItem.Term = "H4";
                NewFormItem.fontAlignment = "center";
                NewFormItem.frame = "Y";
                NewFormItem.AbsenceChoice = "Absent";
                NewFormItem.ExcusedChoice = "Both";
                Label AttendanceLabel = new Label();
                AttendanceLabel = UF.BuildAttendanceItem(NewFormItem, ReportItems.Count());
                AttendanceLabel.ID = "ctl00_ContentPlaceHolder_main_" + AttendanceLabel.ID;
                NewItemID = AttendanceLabel.ID;
                ControlHTML = UF.RenderControl(AttendanceLabel);
            }
            else if (NewFormItem.type.Equals("AttendH4TdyItem"))
            {
                NewFormItem.type = "<<Attendance>>";
                NewFormItem.Term = "H4";
                NewFormItem.fontAlignment = "center";
                NewFormItem.frame = "Y";
                NewFormItem.AbsenceChoice = "Tardy";
                NewFormItem.ExcusedChoice = "Both";
                Label AttendanceLabel = new Label();
                AttendanceLabel = UF.BuildAttendanceItem(NewFormItem, ReportItems.Count());
                AttendanceLabel.ID = "ctl00_ContentPlaceHolder_main_" + AttendanceLabel.ID;
                NewItemID = AttendanceLabel.ID;
                ControlHTML = UF.RenderControl(AttendanceLabel);
            }
            else if (NewFormItem.type.Equals("AttendH5PresItem"))
            {
                NewFormItem.type = "<<Attendance>>";
                NewFormItem.Term = "H5";
                NewFormItem.fontAlignment = "center";
                NewFormItem.frame = "Y";
                NewFormItem.AbsenceChoice = "Present";
                NewFormItem.ExcusedChoice = "Both";
                Label AttendanceLabel = new Label();
                AttendanceLabel = UF.BuildAttendanceItem(NewFormItem, ReportItems.Count());
                AttendanceLabel.ID = "ctl00_ContentPlaceHolder_main_" + AttendanceLabel.ID;
                NewItemID = AttendanceLabel.ID;
                ControlHTML = UF.RenderControl(AttendanceLabel);
            }
            else if (NewFormItem.type.Equals("AttendH5AbsItem"))
            {
                NewFormItem.type = "<<Attendance>>";
                NewFormItem.Term = "H5";
                NewFormItem.fontAlignment = "center";
                NewFormItem.frame = "Y";
                NewFormItem.AbsenceChoice = "Absent";
                NewFormItem.ExcusedChoice = "Both";
                Label AttendanceLabel = new Label();
                AttendanceLabel = UF.BuildAttendanceItem(NewFormItem, ReportItems.Count());
                AttendanceLabel.ID = "ctl00_ContentPlaceHolder_main_" + AttendanceLabel.ID;
                NewItemID = AttendanceLabel.ID;
                ControlHTML = UF.RenderControl(AttendanceLabel);
            }
            else if (NewFormItem.type.Equals("AttendH5TdyItem"))
            {
                NewFormItem.type = "<<Attendance>>";
                NewFormItem.Term = "H5";
                NewFormItem.fontAlignment = "center";
                NewFormItem.frame = "Y";
                NewFormItem.AbsenceChoice = "Tardy";
                NewFormItem.ExcusedChoice = "Both";
                Label AttendanceLabel = new Label();
                AttendanceLabel = UF.BuildAttendanceItem(NewFormItem, ReportItems.Count());
                AttendanceLabel.ID = "ctl00_ContentPlaceHolder_main_" + AttendanceLabel.ID;
                NewItemID = AttendanceLabel.ID;
                ControlHTML = UF.RenderControl(AttendanceLabel);
            }
            else if (NewFormItem.type.Equals("AttendH6PresItem"))
            {
                NewFormItem.type = "<<Attendance>>";
                NewFormItem.Term = "H6";
                NewFormItem.fontAlignment = "center";
                NewFormItem.frame = "Y";
                NewFormItem.AbsenceChoice = "Present";
                NewFormItem.ExcusedChoice = "Both";
                Label AttendanceLabel = new Label();
                AttendanceLabel = UF.BuildAttendanceItem(NewFormItem, ReportItems.Count());
                AttendanceLabel.ID = "ctl00_ContentPlaceHolder_main_" + AttendanceLabel.ID;
                NewItemID = AttendanceLabel.ID;
                ControlHTML = UF.RenderControl(AttendanceLabel);
            }
            else if (NewFormItem.type.Equals("AttendH6AbsItem"))
            {
                NewFormItem.type = "<<Attendance>>";
                NewFormItem.Term = "H6";
                NewFormItem.fontAlignment = "center";
                NewFormItem.frame = "Y";
                NewFormItem.AbsenceChoice = "Absent";
                NewFormItem.ExcusedChoice = "Both";
                Label AttendanceLabel = new Label();
                AttendanceLabel = UF.BuildAttendanceItem(NewFormItem, ReportItems.Count());
                AttendanceLabel.ID = "ctl00_ContentPlaceHolder_main_" + AttendanceLabel.ID;
                NewItemID = AttendanceLabel.ID;
                ControlHTML = UF.RenderControl(AttendanceLabel);
            }
            else if (NewFormItem.type.Equals("AttendH6TdyItem"))
            {
                NewFormItem.type = "<<Attendance>>";
                NewFormItem.Term = "H6";
                NewFormItem.fontAlignment = "center";
                NewFormItem.frame = "Y";
                NewFormItem.AbsenceChoice = "Tardy";
                NewFormItem.ExcusedChoice = "Both";
                Label AttendanceLabel = new Label();
                AttendanceLabel = UF.BuildAttendanceItem(NewFormItem, ReportItems.Count());
                AttendanceLabel.ID = "ctl00_ContentPlaceHolder_main_" + AttendanceLabel.ID;
                NewItemID = AttendanceLabel.ID;
                ControlHTML = UF.RenderControl(AttendanceLabel);
            }
            else if (NewFormItem.type.Equals("AttendSmrPresItem"))
            {
                // Smr is the last term code, and its Tdy branch is the final attendance alias
                // before the course items.
                NewFormItem.type = "<<Attendance>>";
                NewFormItem.Term = "Smr";
                NewFormItem.fontAlignment = "center";
                NewFormItem.frame = "Y";
                NewFormItem.AbsenceChoice = "Present";
                NewFormItem.ExcusedChoice = "Both";
                Label AttendanceLabel = new Label();
                AttendanceLabel = UF.BuildAttendanceItem(NewFormItem, ReportItems.Count());
                AttendanceLabel.ID = "ctl00_ContentPlaceHolder_main_" + AttendanceLabel.ID;
                NewItemID = AttendanceLabel.ID;
                ControlHTML = UF.RenderControl(AttendanceLabel);
            }
            else if (NewFormItem.type.Equals("AttendSmrAbsItem"))
            {
                NewFormItem.type = "<<Attendance>>";
                NewFormItem.Term = "Smr";
                NewFormItem.fontAlignment = "center";
                NewFormItem.frame = "Y";
                NewFormItem.AbsenceChoice = "Absent";
                NewFormItem.ExcusedChoice = "Both";
                Label AttendanceLabel = new Label();
                AttendanceLabel = UF.BuildAttendanceItem(NewFormItem, ReportItems.Count());
                AttendanceLabel.ID = "ctl00_ContentPlaceHolder_main_" + AttendanceLabel.ID;
                NewItemID = AttendanceLabel.ID;
                ControlHTML = UF.RenderControl(AttendanceLabel);
            }
            else if (NewFormItem.type.Equals("AttendSmrTdyItem"))
            {
                NewFormItem.type = "<<Attendance>>";
                NewFormItem.Term = "Smr";
                NewFormItem.fontAlignment = "center";
                NewFormItem.frame = "Y";
                NewFormItem.AbsenceChoice = "Tardy";
                NewFormItem.ExcusedChoice = "Both";
                Label AttendanceLabel = new Label();
                AttendanceLabel = UF.BuildAttendanceItem(NewFormItem, ReportItems.Count());
                AttendanceLabel.ID = "ctl00_ContentPlaceHolder_main_" + AttendanceLabel.ID;
                NewItemID = AttendanceLabel.ID;
                ControlHTML = UF.RenderControl(AttendanceLabel);
            }
            else if (NewFormItem.type.Equals("<<Course Name>>"))
            {
                // Course name sets no size, so both width and height come from the caller. It is
                // built by BuildCourseNameItem and gets no extra attributes, unlike the course
                // grade, teacher and comment items below.
                Label CourseNameLabel = new Label();
                CourseNameLabel = UF.BuildCourseNameItem(NewFormItem, ReportItems.Count());
                CourseNameLabel.ID = "ctl00_ContentPlaceHolder_main_" + CourseNameLabel.ID;
                NewItemID = CourseNameLabel.ID;
                ControlHTML = UF.RenderControl(CourseNameLabel);
            }
            else if (NewFormItem.type.Equals("<<Course Grade>>"))
            {
                // Course grade is a centred, framed 28 by 15 box, built through
                // LabelItemFormSettings like a data field.
                NewFormItem.width = 28;
                NewFormItem.height = 15;
                NewFormItem.fontAlignment = "center";
                NewFormItem.frame = "Y";
                Label GradeLabel = new Label();
                GradeLabel = UF.LabelItemFormSettings(NewFormItem, ReportItems.Count());
                GradeLabel.ID = "ctl00_ContentPlaceHolder_main_" + GradeLabel.ID;
                NewItemID = GradeLabel.ID;
                // Empty ItemTerm and CourseNum attributes are added after the ID is set and before
                // BuildCourseColors and rendering, so they are present when the control is
                // rendered. Only the grade gets ItemTerm; the teacher and comment items get just
                // CourseNum.
                GradeLabel.Attributes.Add("ItemTerm", "");
                GradeLabel.Attributes.Add("CourseNum", "");
                // BuildCourseColors takes both the label and the item, and its result replaces
                // GradeLabel. Rendering therefore uses whatever control it returns.
                GradeLabel = UF.BuildCourseColors(GradeLabel, NewFormItem);
                ControlHTML = UF.RenderControl(GradeLabel);
            }
            else if (NewFormItem.type.Equals("<<Course Teacher>>"))
            {
                // Course teacher keeps the caller's full size and the default alignment and frame.
                // It differs from the comment branch below only in the type string.
                Label TeacherLabel = new Label();
                TeacherLabel = UF.LabelItemFormSettings(NewFormItem, ReportItems.Count());
                TeacherLabel.ID = "ctl00_ContentPlaceHolder_main_" + TeacherLabel.ID;
                NewItemID = TeacherLabel.ID;
                TeacherLabel.Attributes.Add("CourseNum", "");
                TeacherLabel = UF.BuildCourseColors(TeacherLabel, NewFormItem);
                ControlHTML = UF.RenderControl(TeacherLabel);
            }
            else if (NewFormItem.type.Equals("<<Course Comment>>"))
            {
                Label CommentLabel = new Label();
                CommentLabel = UF.LabelItemFormSettings(NewFormItem, ReportItems.Count());
                CommentLabel.ID = "ctl00_ContentPlaceHolder_main_" + CommentLabel.ID;
                NewItemID = CommentLabel.ID;
                CommentLabel.Attributes.Add("CourseNum", "");
                CommentLabel = UF.BuildCourseColors(CommentLabel, NewFormItem);
                ControlHTML = UF.RenderControl(CommentLabel);
            }
            else if (NewFormItem.type.Equals("<<Test Name>>"))
            {
                // Test name fixes the height at 15 and keeps the caller's width.
                NewFormItem.height = 15;
                Label TestNameLabel = new Label();
                TestNameLabel = UF.BuildTestNameItem(NewFormItem, ReportItems.Count());
                TestNameLabel.ID = "ctl00_ContentPlaceHolder_main_" + TestNameLabel.ID;
                NewItemID = TestNameLabel.ID;
                ControlHTML = UF.RenderControl(TestNameLabel);
            }
            else if (NewFormItem.type.Equals("<<Test Score>>"))
            {
                // Test score is fixed at 70 by 15.
                NewFormItem.width = 70;
                NewFormItem.height = 15;
                Label TestScoreLabel = new Label();
                TestScoreLabel = UF.BuildTestNameItem(NewFormItem, ReportItems.Count());
                TestScoreLabel.ID = "ctl00_ContentPlaceHolder_main_" + TestScoreLabel.ID;
                NewItemID = TestScoreLabel.ID;
                ControlHTML = UF.RenderControl(TestScoreLabel);
            }
            // The append happens after the branch, so no builder sees the new item in FormItems.
            // It also runs when no branch matched, storing an item that has only the defaults, the
            // caller's type and the caller's size.
            ReportItems.Add(NewFormItem);
            // The list goes back into the form as a new array. The Cast passes the list through
            // unchanged, because it already holds that element type.
            CurrentForm.FormItems = ReportItems.Cast<SnB_ReportCardFormFormItem>().ToArray();
            // Writing the form back under the same key leaves the session entry holding the
            // updated form for the next designer call.
            HttpContext.Current.Session["CurrentForm"] = CurrentForm;
            // InsertUndo runs after the form has been updated and stored, so it receives the form
            // that already contains the new item.
            InsertUndo(CurrentForm, false);

            // The single result entry pairs the prefixed ID with the rendered HTML. Both are empty
            // strings when the type matched no branch.
            r.Add(new AddFormItem() { itemID = NewItemID, itemhtml = ControlHTML });
            return r;
        }


    }

}
