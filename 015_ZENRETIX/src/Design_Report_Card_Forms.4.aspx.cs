/*
 * Adds one new element to the report card form held in session, and returns the new element's
 * control id and rendered HTML. AddNewFormItem copies the session form's items into a list and
 * builds a new item with shared font and frame defaults. It then picks one branch by exact match
 * on the requested type string; that branch sets the type's default size and text, builds a
 * control through one of the page's builder methods and renders it to markup. The count of
 * existing items becomes the new item's index, so the control must be built before the item is
 * appended. After the branch runs, the item is appended, the form is written back to session and
 * passed to InsertUndo, and a one-element list carries the id and HTML back.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using BririVio;

public partial class Design_Report_Card_Forms : System.Web.UI.Page
{
    public partial class AddFormItem
    {
        /// <summary>
        /// Builds, stores and renders one new form item. ItemType picks the branch by exact,
        /// case-sensitive match, or by a prefix for the two custom field families. TopPos and
        /// LeftPos are kept as given, because no branch changes top or left. Width and Height
        /// survive only where a branch leaves them alone: Test Name keeps the width, and the S1, S2
        /// and H1 to H6 attendance items, the attendance caption texts, both custom field families
        /// and any unmatched type keep both. The session must already hold a form under
        /// "CurrentForm".
        /// </summary>
        public List<AddFormItem> AddNewFormItem(string ItemType, short TopPos, short LeftPos,
            short Width, short Height)
        {

            // The result list gets exactly one entry, added at the end. The caller receives a list
            // even though only one item is ever added per call.
            List<AddFormItem> OutputList = new List<AddFormItem>();

            // The form is read from session and cast. If the key is missing, the cast yields null
            // and the FormItems access below throws before anything is built or stored. If the key
            // holds some other type, the cast throws InvalidCastException. The same object is
            // written back to session at the end, so changes made to it here are what get saved.
            MelveTor.ReportCardForm CurrentForm = (MelveTor.ReportCardForm)HttpContext.Current.Session["CurrentForm"];
            MelveTor.ReportCardForm cf = new MelveTor.ReportCardForm();
            List<MelveTor.ReportCardFormFormItem> ItemList = new List<MelveTor.ReportCardFormFormItem>();
            // The existing items are copied into a list so the new item can be appended; the array
            // itself cannot grow. Cast throws if any stored element is not a
            // ReportCardFormFormItem. Every branch reads ItemList.Count() from this list before
            // the append, and that count is the index handed to the builders.
            ItemList = CurrentForm.FormItems.Cast<MelveTor.ReportCardFormFormItem>().ToList();

            // These defaults apply to every branch unless a branch overrides them: Arial at 9
            // points, frame "N" and left alignment. Line lowers the font size to 1. The attendance
            // captions and attendance items switch alignment to center, and the attendance items
            // also switch frame to "Y".
            MelveTor.ReportCardFormFormItem NewItem = new MelveTor.ReportCardFormFormItem();
            NewItem.fontFamily = "Arial";
            NewItem.fontPtSize = 9;
            NewItem.frame = "N";
            NewItem.fontAlignment = "left";
            // The type is stored exactly as requested, but several branches rewrite it. The
            // attendance captions become "Text" and the Attend...Item keys become
            // "<<Attendance>>". For those branches the saved item records the rewritten type, not
            // the request key.
            NewItem.type = ItemType;
            // Position comes straight from the caller, and no branch below changes top or left.
            NewItem.top = TopPos;
            NewItem.left = LeftPos;
            // Width and height are provisional. Most branches replace them with a fixed default
            // for their type, so the caller's values count only in the branches listed on the
            // method.
            NewItem.width = Width;
            NewItem.height = Height;
            // A separate page instance is created only to reach its builder methods, RenderControl
            // and the custom field name lookups. Controls built through it are rendered to a
            // string here and are not added to any live control tree.
            Design_Report_Card_Forms df = new Design_Report_Card_Forms();

            // Both strings stay empty when no branch matches. The item is still appended and saved
            // with the caller's size and the default font, and the returned entry carries an empty
            // id and empty HTML.
            string HtmlOut = "";
            string NewId = "";

            // The first test uses ItemType and later tests use NewItem.type. The two hold the same
            // string until a branch runs, and only the branch that matched rewrites type, so both
            // spellings behave alike. Equals is ordinal and case-sensitive, so "text" matches
            // nothing here. A null ItemType throws at this line.
            if (ItemType.Equals("Text"))
            {
                // A free text item defaults to 84 by 15 with the content "Text". BuildTextItem
                // receives the current count as the index; with 3 existing items it gets 3, which
                // is the position the item takes when it is appended.
                NewItem.width = 84;
                NewItem.height = 15;
                NewItem.Text = new string[1] { "Text" }; //DEFAULT
                System.Web.UI.WebControls.Label lblOut1 = new System.Web.UI.WebControls.Label();
                lblOut1 = df.BuildTextItem(NewItem, ItemList.Count());
                // The builder returns a control with its own ID, and the prefix is added
                // afterwards. NewId is then read from the prefixed ID, and rendering happens last,
                // so the id attribute in HtmlOut equals the id returned to the caller. Every
                // branch below repeats this order. Rendering before renaming would make the
                // returned id and the markup disagree.
                lblOut1.ID = "ctl00_ContentPlaceHolder_main_" + lblOut1.ID.ToString();
                NewId = lblOut1.ID.ToString();

                // RenderControl turns the finished control into the HTML string returned to the
                // caller. This is the last step of the branch.
                HtmlOut = df.RenderControl(lblOut1);
            }
            else if (NewItem.type.Equals("Line"))
            {
                // A line is 224 wide and 1 high. It is the only branch that also changes the font
                // size, from the default 9 down to 1. It is built as a generic HTML element rather
                // than a Label.
                NewItem.width = 224;
                NewItem.height = 1; //DEFAULT
                NewItem.fontPtSize = 1;
                System.Web.UI.HtmlControls.HtmlGenericControl hgOut2 = df.BuildLineItem(NewItem, ItemList.Count());
                hgOut2.ID = "ctl00_ContentPlaceHolder_main_" + hgOut2.ID.ToString();
                NewId = hgOut2.ID.ToString();

                HtmlOut = df.RenderControl(hgOut2);
            }
            else if (NewItem.type.Equals("Rectangle"))
            {
                // A rectangle gets the same 84 by 15 default as free text, but no Text content is
                // set, so Text is whatever the new item starts with.
                NewItem.width = 84;
                NewItem.height = 15;
                System.Web.UI.HtmlControls.HtmlGenericControl hgOut3 = df.BuildRectangleItem(NewItem, ItemList.Count());
                hgOut3.ID = "ctl00_ContentPlaceHolder_main_" + hgOut3.ID.ToString();
                NewId = hgOut3.ID.ToString();

                HtmlOut = df.RenderControl(hgOut3);
            }
            else if (ItemType.Equals("<<Image>>"))
            {
                // A generic image is an 80 by 80 square. Its text is a one-element array holding
                // an empty string, so the builder sees an array rather than an unset value.
                NewItem.width = 80;
                NewItem.height = 80;
                NewItem.Text = new string[1] { "" }; //DEFAULT
                System.Web.UI.HtmlControls.HtmlGenericControl hgOut4 = df.BuildImageItem(NewItem, ItemList.Count());
                hgOut4.ID = "ctl00_ContentPlaceHolder_main_" + hgOut4.ID.ToString();
                NewId = hgOut4.ID.ToString();

                HtmlOut = df.RenderControl(hgOut4);
            }

            else if (NewItem.type.Equals("<<School Year>>"))
            {
                // School Year is the first of the angle-bracketed types built through
                // LabelItemFormSettings. Most of these branches differ only in their default
                // width, with 15 as the height. School Year uses 84.
                NewItem.width = 84;
                NewItem.height = 15;

                System.Web.UI.WebControls.Label lblOut5 = new System.Web.UI.WebControls.Label();
                lblOut5 = df.LabelItemFormSettings(NewItem, ItemList.Count());
                lblOut5.ID = "ctl00_ContentPlaceHolder_main_" + lblOut5.ID.ToString();
                NewId = lblOut5.ID.ToString();

                HtmlOut = df.RenderControl(lblOut5);
            }

            else if (ItemType.Equals("<<Student Photo>>"))
            {
                // The student photo uses the same image builder and 80 by 80 size as the generic
                // image. It differs only in its text, "Student Photo", where the generic image
                // uses an empty string.
                NewItem.width = 80;
                NewItem.height = 80;
                NewItem.Text = new string[1] { "Student Photo" }; //DEFAULT
                System.Web.UI.HtmlControls.HtmlGenericControl hgOut = df.BuildImageItem(NewItem, ItemList.Count());
                hgOut.ID = "ctl00_ContentPlaceHolder_main_" + hgOut.ID.ToString();
                NewId = hgOut.ID.ToString();

                HtmlOut = df.RenderControl(hgOut);
            }
            else if (NewItem.type.Equals("<<Student ID>>"))
            {
                // Student ID shares the 84 by 15 default of School Year and free text.
                NewItem.width = 84;
                NewItem.height = 15;

                System.Web.UI.WebControls.Label lblOut6 = new System.Web.UI.WebControls.Label();
                lblOut6 = df.LabelItemFormSettings(NewItem, ItemList.Count());
                lblOut6.ID = "ctl00_ContentPlaceHolder_main_" + lblOut6.ID.ToString();
                NewId = lblOut6.ID.ToString();

                HtmlOut = df.RenderControl(lblOut6);
            }
            else if (NewItem.type.Equals("<<Name (L,F)>>"))
            {
                // The last-first name field is 245 wide, one of the wider defaults.
                NewItem.width = 245; //DEFAULT
                NewItem.height = 15;

                System.Web.UI.WebControls.Label lblOut7 = new System.Web.UI.WebControls.Label();
                lblOut7 = df.LabelItemFormSettings(NewItem, ItemList.Count());
                lblOut7.ID = "ctl00_ContentPlaceHolder_main_" + lblOut7.ID.ToString();
                NewId = lblOut7.ID.ToString();

                HtmlOut = df.RenderControl(lblOut7);
            }
            else if (NewItem.type.Equals("<<Name (L,FM)>>"))
            {
                // The width is 245 + 49 = 294. The sum is a compile-time constant that fits in the
                // item's width field without a cast.
                NewItem.width = 245 + 49; //DEFAULT
                NewItem.height = 15;

                System.Web.UI.WebControls.Label lblOut8 = new System.Web.UI.WebControls.Label();
                lblOut8 = df.LabelItemFormSettings(NewItem, ItemList.Count());
                lblOut8.ID = "ctl00_ContentPlaceHolder_main_" + lblOut8.ID.ToString();
                NewId = lblOut8.ID.ToString();

                HtmlOut = df.RenderControl(lblOut8);
            }
            else if (NewItem.type.Equals("<<Legal Name>>"))
            {
                // Legal Name uses the same 245 + 49 = 294 width as the name with middle initial.
                NewItem.width = 245 + 49; //DEFAULT
                NewItem.height = 15;

                System.Web.UI.WebControls.Label lblOut9 = new System.Web.UI.WebControls.Label();
                lblOut9 = df.LabelItemFormSettings(NewItem, ItemList.Count());
                lblOut9.ID = "ctl00_ContentPlaceHolder_main_" + lblOut9.ID.ToString();
                NewId = lblOut9.ID.ToString();

                HtmlOut = df.RenderControl(lblOut9);
            }
            else if (NewItem.type.Equals("<<Grade>>"))
            {
                // Grade gets the narrow 28 default, which is also used for Sex, Grade Level and
                // the fixed-size attendance cells.
                NewItem.width = 28;
                NewItem.height = 15;

                System.Web.UI.WebControls.Label lblOut10 = new System.Web.UI.WebControls.Label();
                lblOut10 = df.LabelItemFormSettings(NewItem, ItemList.Count());
                lblOut10.ID = "ctl00_ContentPlaceHolder_main_" + lblOut10.ID.ToString();
                NewId = lblOut10.ID.ToString();

                HtmlOut = df.RenderControl(lblOut10);
            }
            else if (NewItem.type.Equals("<<Sex>>"))
            {
                // Sex is 28 by 15, the same as Grade.
                NewItem.width = 28;
                NewItem.height = 15;

                System.Web.UI.WebControls.Label lblOut11 = new System.Web.UI.WebControls.Label();
                lblOut11 = df.LabelItemFormSettings(NewItem, ItemList.Count());
                lblOut11.ID = "ctl00_ContentPlaceHolder_main_" + lblOut11.ID.ToString();
                NewId = lblOut11.ID.ToString();

                HtmlOut = df.RenderControl(lblOut11);
            }
            else if (NewItem.type.Equals("<<Locker>>"))
            {
                // Locker is 49 + 7 = 56 wide, the same as Lunch Status.
                NewItem.width = 49 + 7;
                NewItem.height = 15;

                System.Web.UI.WebControls.Label lblOut12 = new System.Web.UI.WebControls.Label();
                lblOut12 = df.LabelItemFormSettings(NewItem, ItemList.Count());
                lblOut12.ID = "ctl00_ContentPlaceHolder_main_" + lblOut12.ID.ToString();
                NewId = lblOut12.ID.ToString();

                HtmlOut = df.RenderControl(lblOut12);
            }
            else if (NewItem.type.Equals("<<Bus #>>"))
            {
                // Bus # is 35 wide.
                NewItem.width = 35;
                NewItem.height = 15;

                System.Web.UI.WebControls.Label lblOut13 = new System.Web.UI.WebControls.Label();
                lblOut13 = df.LabelItemFormSettings(NewItem, ItemList.Count());
                lblOut13.ID = "ctl00_ContentPlaceHolder_main_" + lblOut13.ID.ToString();
                NewId = lblOut13.ID.ToString();

                HtmlOut = df.RenderControl(lblOut13);
            }
            else if (NewItem.type.Equals("<<Birth Date>>"))
            {
                // Birth Date is 70 + 28 = 98 wide, which equals the literal 98 used for Graduation
                // Date.
                NewItem.width = 70 + 28;
                NewItem.height = 15;

                System.Web.UI.WebControls.Label lblOut14 = new System.Web.UI.WebControls.Label();
                lblOut14 = df.LabelItemFormSettings(NewItem, ItemList.Count());
                lblOut14.ID = "ctl00_ContentPlaceHolder_main_" + lblOut14.ID.ToString();
                NewId = lblOut14.ID.ToString();

                HtmlOut = df.RenderControl(lblOut14);
            }
            else if (NewItem.type.Equals("<<Soc Sec #>>"))
            {
                // Soc Sec # is 84 wide.
                NewItem.width = 84;
                NewItem.height = 15;

                System.Web.UI.WebControls.Label lblOut15 = new System.Web.UI.WebControls.Label();
                lblOut15 = df.LabelItemFormSettings(NewItem, ItemList.Count());
                lblOut15.ID = "ctl00_ContentPlaceHolder_main_" + lblOut15.ID.ToString();
                NewId = lblOut15.ID.ToString();

                HtmlOut = df.RenderControl(lblOut15);
            }
            else if (NewItem.type.Equals("<<ID #>>"))
            {
                // ID # is 84 wide, the same as Student ID.
                NewItem.width = 84;
                NewItem.height = 15;

                System.Web.UI.WebControls.Label lblOut16 = new System.Web.UI.WebControls.Label();
                lblOut16 = df.LabelItemFormSettings(NewItem, ItemList.Count());
                lblOut16.ID = "ctl00_ContentPlaceHolder_main_" + lblOut16.ID.ToString();
                NewId = lblOut16.ID.ToString();

                HtmlOut = df.RenderControl(lblOut16);
            }
            else if (NewItem.type.Equals("<<State ID>>"))
            {
                // State ID is 119 wide.
                NewItem.width = 119;
                NewItem.height = 15;

                System.Web.UI.WebControls.Label lblOut17 = new System.Web.UI.WebControls.Label();
                lblOut17 = df.LabelItemFormSettings(NewItem, ItemList.Count());
                lblOut17.ID = "ctl00_ContentPlaceHolder_main_" + lblOut17.ID.ToString();
                NewId = lblOut17.ID.ToString();

                HtmlOut = df.RenderControl(lblOut17);
            }
            else if (NewItem.type.Equals("<<Siblings>>"))
            {
                // Siblings is 145 by 55. It is the only label-type field here whose height is not
                // 15.
                NewItem.width = 145;
                NewItem.height = 55;

                System.Web.UI.WebControls.Label lblOut19 = new System.Web.UI.WebControls.Label();
                lblOut19 = df.LabelItemFormSettings(NewItem, ItemList.Count());
                lblOut19.ID = "ctl00_ContentPlaceHolder_main_" + lblOut19.ID.ToString();
                NewId = lblOut19.ID.ToString();

                HtmlOut = df.RenderControl(lblOut19);
            }
            else if (NewItem.type.Equals("<<Building #>>"))
            {
                // Building # is 49 wide.
                NewItem.width = 49;
                NewItem.height = 15;

                System.Web.UI.WebControls.Label lblOut20 = new System.Web.UI.WebControls.Label();
                lblOut20 = df.LabelItemFormSettings(NewItem, ItemList.Count());
                lblOut20.ID = "ctl00_ContentPlaceHolder_main_" + lblOut20.ID.ToString();
                NewId = lblOut20.ID.ToString();

                HtmlOut = df.RenderControl(lblOut20);
            }
            else if (NewItem.type.Equals("<<Resident Dist>>"))
            {
                // Resident Dist is 49 + 28 = 77 wide.
                NewItem.width = 49 + 28;
                NewItem.height = 15;

                System.Web.UI.WebControls.Label lblOut21 = new System.Web.UI.WebControls.Label();
                lblOut21 = df.LabelItemFormSettings(NewItem, ItemList.Count());
                lblOut21.ID = "ctl00_ContentPlaceHolder_main_" + lblOut21.ID.ToString();
                NewId = lblOut21.ID.ToString();

                HtmlOut = df.RenderControl(lblOut21);
            }
            else if (NewItem.type.Equals("<<Advisor>>"))
            {
                // Advisor is 133 wide.
                NewItem.width = 133;
                NewItem.height = 15;

                System.Web.UI.WebControls.Label lblOut22 = new System.Web.UI.WebControls.Label();
                lblOut22 = df.LabelItemFormSettings(NewItem, ItemList.Count());
                lblOut22.ID = "ctl00_ContentPlaceHolder_main_" + lblOut22.ID.ToString();
                NewId = lblOut22.ID.ToString();

                HtmlOut = df.RenderControl(lblOut22);
            }
            else if (NewItem.type.Equals("<<Advisor Email>>"))
            {
                // Advisor Email is 133 + 21 = 154 wide, which matches Home Lang (Num) and Student
                // Comment.
                NewItem.width = 133 + 21;
                NewItem.height = 15;

                System.Web.UI.WebControls.Label lblOut23 = new System.Web.UI.WebControls.Label();
                lblOut23 = df.LabelItemFormSettings(NewItem, ItemList.Count());
                lblOut23.ID = "ctl00_ContentPlaceHolder_main_" + lblOut23.ID.ToString();
                NewId = lblOut23.ID.ToString();

                HtmlOut = df.RenderControl(lblOut23);
            }
            else if (NewItem.type.Equals("<<Height>>"))
            {
                // Height is 49 + 26 = 75 wide.
                NewItem.width = 49 + 26;
                NewItem.height = 15;

                System.Web.UI.WebControls.Label lblOut24 = new System.Web.UI.WebControls.Label();
                lblOut24 = df.LabelItemFormSettings(NewItem, ItemList.Count());
                lblOut24.ID = "ctl00_ContentPlaceHolder_main_" + lblOut24.ID.ToString();
                NewId = lblOut24.ID.ToString();

                HtmlOut = df.RenderControl(lblOut24);
            }
            else if (NewItem.type.Equals("<<Weight>>"))
            {
                // Weight uses the same 49 + 26 = 75 width as Height.
                NewItem.width = 49 + 26;
                NewItem.height = 15;

                System.Web.UI.WebControls.Label lblOut25 = new System.Web.UI.WebControls.Label();
                lblOut25 = df.LabelItemFormSettings(NewItem, ItemList.Count());
                lblOut25.ID = "ctl00_ContentPlaceHolder_main_" + lblOut25.ID.ToString();
                NewId = lblOut25.ID.ToString();

                HtmlOut = df.RenderControl(lblOut25);
            }
            else if (NewItem.type.Equals("<<Attendance>>"))
            {
                // The plain attendance item is 28 by 15 and goes through BuildAttendanceItem. This
                // branch sets no Term, AbsenceChoice or ExcusedChoice, so the builder sees
                // whatever values a fresh item starts with. The Attend...Item branches below fill
                // all three.
                NewItem.width = 28;
                NewItem.height = 15;

                System.Web.UI.WebControls.Label lblOut26 = new System.Web.UI.WebControls.Label();
                lblOut26 = df.BuildAttendanceItem(NewItem, ItemList.Count());
                lblOut26.ID = "ctl00_ContentPlaceHolder_main_" + lblOut26.ID.ToString();
                NewId = lblOut26.ID.ToString();

                HtmlOut = df.RenderControl(lblOut26);
            }
            else if (NewItem.type.Equals("AttendancelblText"))
            {
                // The attendance caption keys become ordinary text items: type is rewritten to
                // "Text", so reloading the form treats them like any free text. No width or height
                // is set here, so the caller's Width and Height are kept. The caption is centered.
                NewItem.type = "Text";
                NewItem.fontAlignment = "center";
                NewItem.Text = new string[1] { "Attendance" }; //DEFAULT

                // BuildTextItem is used because the type is now "Text". The index is the count
                // taken before the append, as in the other branches.
                System.Web.UI.WebControls.Label lblOut27 = new System.Web.UI.WebControls.Label();
                lblOut27 = df.BuildTextItem(NewItem, ItemList.Count());
                lblOut27.ID = "ctl00_ContentPlaceHolder_main_" + lblOut27.ID.ToString();
                NewId = lblOut27.ID.ToString();

                HtmlOut = df.RenderControl(lblOut27);
            }
            else if (NewItem.type.Equals("AttendT1lblText"))
            {
                // Term caption "T1", built the same way as the Attendance caption: rewritten to
                // "Text", centered, and sized by the caller.
                NewItem.type = "Text";
                NewItem.fontAlignment = "center";
                NewItem.Text = new string[1] { "T1" }; //DEFAULT

                System.Web.UI.WebControls.Label lblOut28 = new System.Web.UI.WebControls.Label();
                lblOut28 = df.BuildTextItem(NewItem, ItemList.Count());
                lblOut28.ID = "ctl00_ContentPlaceHolder_main_" + lblOut28.ID.ToString();
                NewId = lblOut28.ID.ToString();

                HtmlOut = df.RenderControl(lblOut28);
            }
            else if (NewItem.type.Equals("AttendT2lblText"))
            {
                // Term caption "T2". It differs from the T1 branch only in the text.
                NewItem.type = "Text";
                NewItem.fontAlignment = "center";
                NewItem.Text = new string[1] { "T2" }; //DEFAULT

                System.Web.UI.WebControls.Label lblOut28 = new System.Web.UI.WebControls.Label();
                lblOut28 = df.BuildTextItem(NewItem, ItemList.Count());
                lblOut28.ID = "ctl00_ContentPlaceHolder_main_" + lblOut28.ID.ToString();
                NewId = lblOut28.ID.ToString();

                HtmlOut = df.RenderControl(lblOut28);
            }
            else if (NewItem.type.Equals("AttendT3lblText"))
            {
                // Term caption "T3".
                NewItem.type = "Text";
                NewItem.fontAlignment = "center";
                NewItem.Text = new string[1] { "T3" }; //DEFAULT

                System.Web.UI.WebControls.Label lblOut28 = new System.Web.UI.WebControls.Label();
                lblOut28 = df.BuildTextItem(NewItem, ItemList.Count());
                lblOut28.ID = "ctl00_ContentPlaceHolder_main_" + lblOut28.ID.ToString();
                NewId = lblOut28.ID.ToString();

                HtmlOut = df.RenderControl(lblOut28);
            }
            else if (NewItem.type.Equals("AttendQ1lblText"))
            {
                // Quarter caption "Q1", centered, with the caller's size.
                NewItem.type = "Text";
                NewItem.fontAlignment = "center";
                NewItem.Text = new string[1] { "Q1" }; //DEFAULT

                System.Web.UI.WebControls.Label lblOut28 = new System.Web.UI.WebControls.Label();
                lblOut28 = df.BuildTextItem(NewItem, ItemList.Count());
                lblOut28.ID = "ctl00_ContentPlaceHolder_main_" + lblOut28.ID.ToString();
                NewId = lblOut28.ID.ToString();

                HtmlOut = df.RenderControl(lblOut28);
            }
            else if (NewItem.type.Equals("AttendQ2lblText"))
            {
                // Quarter caption "Q2".
                NewItem.type = "Text";
                NewItem.fontAlignment = "center";
                NewItem.Text = new string[1] { "Q2" }; //DEFAULT

                System.Web.UI.WebControls.Label lblOut28 = new System.Web.UI.WebControls.Label();
                lblOut28 = df.BuildTextItem(NewItem, ItemList.Count());
                lblOut28.ID = "ctl00_ContentPlaceHolder_main_" + lblOut28.ID.ToString();
                NewId = lblOut28.ID.ToString();

                HtmlOut = df.RenderControl(lblOut28);
            }
            else if (NewItem.type.Equals("AttendQ3lblText"))
            {
                // Quarter caption "Q3".
                NewItem.type = "Text";
                NewItem.fontAlignment = "center";
                NewItem.Text = new string[1] { "Q3" }; //DEFAULT

                System.Web.UI.WebControls.Label lblOut28 = new System.Web.UI.WebControls.Label();
                lblOut28 = df.BuildTextItem(NewItem, ItemList.Count());
                lblOut28.ID = "ctl00_ContentPlaceHolder_main_" + lblOut28.ID.ToString();
                NewId = lblOut28.ID.ToString();

                HtmlOut = df.RenderControl(lblOut28);
            }
            else if (NewItem.type.Equals("AttendQ4lblText"))
            {
                // Quarter caption "Q4".
                NewItem.type = "Text";
                NewItem.fontAlignment = "center";
                NewItem.Text = new string[1] { "Q4" }; //DEFAULT

                System.Web.UI.WebControls.Label lblOut28 = new System.Web.UI.WebControls.Label();
                lblOut28 = df.BuildTextItem(NewItem, ItemList.Count());
                lblOut28.ID = "ctl00_ContentPlaceHolder_main_" + lblOut28.ID.ToString();
                NewId = lblOut28.ID.ToString();

                HtmlOut = df.RenderControl(lblOut28);
            }
            else if (NewItem.type.Equals("AttendYrlblText"))
            {
                // Year column caption. The key says Yr but the text shown is "Total".
                NewItem.type = "Text";
                NewItem.fontAlignment = "center";
                NewItem.Text = new string[1] { "Total" }; //DEFAULT

                System.Web.UI.WebControls.Label lblOut28 = new System.Web.UI.WebControls.Label();
                lblOut28 = df.BuildTextItem(NewItem, ItemList.Count());
                lblOut28.ID = "ctl00_ContentPlaceHolder_main_" + lblOut28.ID.ToString();
                NewId = lblOut28.ID.ToString();

                HtmlOut = df.RenderControl(lblOut28);
            }

            else if (NewItem.type.Equals("AttendPreslblText"))
            {
                // The row captions for present, absent and tardy set alignment back to left, the
                // same as the default, where the column captions use center.
                NewItem.type = "Text";
                NewItem.fontAlignment = "left";
                NewItem.Text = new string[1] { "Days Present" }; //DEFAULT

                System.Web.UI.WebControls.Label lblOut28 = new System.Web.UI.WebControls.Label();
                lblOut28 = df.BuildTextItem(NewItem, ItemList.Count());
                lblOut28.ID = "ctl00_ContentPlaceHolder_main_" + lblOut28.ID.ToString();
                NewId = lblOut28.ID.ToString();

                HtmlOut = df.RenderControl(lblOut28);
            }
            else if (NewItem.type.Equals("AttendAbslblText"))
            {
                // Row caption "Days Absent", left-aligned and sized by the caller.
                NewItem.type = "Text";
                NewItem.fontAlignment = "left";
                NewItem.Text = new string[1] { "Days Absent" }; //DEFAULT

                System.Web.UI.WebControls.Label lblOut28 = new System.Web.UI.WebControls.Label();
                lblOut28 = df.BuildTextItem(NewItem, ItemList.Count());
                lblOut28.ID = "ctl00_ContentPlaceHolder_main_" + lblOut28.ID.ToString();
                NewId = lblOut28.ID.ToString();

                HtmlOut = df.RenderControl(lblOut28);
            }
            else if (NewItem.type.Equals("AttendTdylblText"))
            {
                // Row caption "Times Tardy", left-aligned and sized by the caller.
                NewItem.type = "Text";
                NewItem.fontAlignment = "left";
                NewItem.Text = new string[1] { "Times Tardy" }; //DEFAULT

                System.Web.UI.WebControls.Label lblOut28 = new System.Web.UI.WebControls.Label();
                lblOut28 = df.BuildTextItem(NewItem, ItemList.Count());
                lblOut28.ID = "ctl00_ContentPlaceHolder_main_" + lblOut28.ID.ToString();
                NewId = lblOut28.ID.ToString();

                HtmlOut = df.RenderControl(lblOut28);
            }

            else if (NewItem.type.Equals("AttendT1PresItem"))
            {
                // Each Attend<term><kind>Item key is turned into a fully set "<<Attendance>>"
                // item. The term comes from the key, and the kind maps Pres to "Present", Abs to
                // "Absent" and Tdy to "Tardy". ExcusedChoice is always "Both", and frame is "Y".
                // After this, only Term and AbsenceChoice record which key was used. The T, Q and
                // Yr terms force a 28 by 15 cell.
                NewItem.type = "<<Attendance>>";
                NewItem.width = 28;
                NewItem.height = 15;
                NewItem.Term = "T1";
                NewItem.fontAlignment = "center";
                NewItem.frame = "Y";
                NewItem.AbsenceChoice = "Present";
                NewItem.ExcusedChoice = "Both";

                System.Web.UI.WebControls.Label lblOut26 = new System.Web.UI.WebControls.Label();
                lblOut26 = df.BuildAttendanceItem(NewItem, ItemList.Count());
                lblOut26.ID = "ctl00_ContentPlaceHolder_main_" + lblOut26.ID.ToString();
                NewId = lblOut26.ID.ToString();

                HtmlOut = df.RenderControl(lblOut26);
            }
            else if (NewItem.type.Equals("AttendT1AbsItem"))
            {
                // T1 absent count: same as the T1 present branch except AbsenceChoice "Absent".
                NewItem.type = "<<Attendance>>";
                NewItem.width = 28;
                NewItem.height = 15;
                NewItem.Term = "T1";
                NewItem.fontAlignment = "center";
                NewItem.frame = "Y";
                NewItem.AbsenceChoice = "Absent";
                NewItem.ExcusedChoice = "Both";

                System.Web.UI.WebControls.Label lblOut26 = new System.Web.UI.WebControls.Label();
                lblOut26 = df.BuildAttendanceItem(NewItem, ItemList.Count());
                lblOut26.ID = "ctl00_ContentPlaceHolder_main_" + lblOut26.ID.ToString();
                NewId = lblOut26.ID.ToString();

                HtmlOut = df.RenderControl(lblOut26);
            }
            else if (NewItem.type.Equals("AttendT1TdyItem"))
            {
                // T1 tardy count: AbsenceChoice "Tardy", otherwise identical to the other T1
                // branches.
                NewItem.type = "<<Attendance>>";
                NewItem.width = 28;
                NewItem.height = 15;
                NewItem.Term = "T1";
                NewItem.fontAlignment = "center";
                NewItem.frame = "Y";
                NewItem.AbsenceChoice = "Tardy";
                NewItem.ExcusedChoice = "Both";

                System.Web.UI.WebControls.Label lblOut26 = new System.Web.UI.WebControls.Label();
                lblOut26 = df.BuildAttendanceItem(NewItem, ItemList.Count());
                lblOut26.ID = "ctl00_ContentPlaceHolder_main_" + lblOut26.ID.ToString();
                NewId = lblOut26.ID.ToString();

                HtmlOut = df.RenderControl(lblOut26);
            }

            else if (NewItem.type.Equals("AttendT2PresItem"))
            {
                // T2 present count, 28 by 15, framed and centered, like T1.
                NewItem.type = "<<Attendance>>";
                NewItem.width = 28;
                NewItem.height = 15;
                NewItem.Term = "T2";
                NewItem.fontAlignment = "center";
                NewItem.frame = "Y";
                NewItem.AbsenceChoice = "Present";
                NewItem.ExcusedChoice = "Both";

                System.Web.UI.WebControls.Label lblOut28 = new System.Web.UI.WebControls.Label();
                lblOut28 = df.BuildAttendanceItem(NewItem, ItemList.Count());
                lblOut28.ID = "ctl00_ContentPlaceHolder_main_" + lblOut28.ID.ToString();
                NewId = lblOut28.ID.ToString();

                HtmlOut = df.RenderControl(lblOut28);
            }
            else if (NewItem.type.Equals("AttendT2AbsItem"))
            {
                // T2 absent count.
                NewItem.type = "<<Attendance>>";
                NewItem.width = 28;
                NewItem.height = 15;
                NewItem.Term = "T2";
                NewItem.fontAlignment = "center";
                NewItem.frame = "Y";
                NewItem.AbsenceChoice = "Absent";
                NewItem.ExcusedChoice = "Both";

                System.Web.UI.WebControls.Label lblOut28 = new System.Web.UI.WebControls.Label();
                lblOut28 = df.BuildAttendanceItem(NewItem, ItemList.Count());
                lblOut28.ID = "ctl00_ContentPlaceHolder_main_" + lblOut28.ID.ToString();
                NewId = lblOut28.ID.ToString();

                HtmlOut = df.RenderControl(lblOut28);
            }
            else if (NewItem.type.Equals("AttendT2TdyItem"))
            {
                // T2 tardy count.
                NewItem.type = "<<Attendance>>";
                NewItem.width = 28;
                NewItem.height = 15;
                NewItem.Term = "T2";
                NewItem.fontAlignment = "center";
                NewItem.frame = "Y";
                NewItem.AbsenceChoice = "Tardy";
                NewItem.ExcusedChoice = "Both";

                System.Web.UI.WebControls.Label lblOut28 = new System.Web.UI.WebControls.Label();
                lblOut28 = df.BuildAttendanceItem(NewItem, ItemList.Count());
                lblOut28.ID = "ctl00_ContentPlaceHolder_main_" + lblOut28.ID.ToString();
                NewId = lblOut28.ID.ToString();

                HtmlOut = df.RenderControl(lblOut28);
            }

            else if (NewItem.type.Equals("AttendT3PresItem"))
            {
                // T3 present count, same settings as the earlier terms with Term "T3".
                NewItem.type = "<<Attendance>>";
                NewItem.width = 28;
                NewItem.height = 15;
                NewItem.Term = "T3";
                NewItem.fontAlignment = "center";
                NewItem.frame = "Y";
                NewItem.AbsenceChoice = "Present";
                NewItem.ExcusedChoice = "Both";

                System.Web.UI.WebControls.Label lblOut28 = new System.Web.UI.WebControls.Label();
                lblOut28 = df.BuildAttendanceItem(NewItem, ItemList.Count());
                lblOut28.ID = "ctl00_ContentPlaceHolder_main_" + lblOut28.ID.ToString();
                NewId = lblOut28.ID.ToString();

                HtmlOut = df.RenderControl(lblOut28);
            }
            else if (NewItem.type.Equals("AttendT3AbsItem"))
            {
                // T3 absent count.
                NewItem.type = "<<Attendance>>";
                NewItem.width = 28;
                NewItem.height = 15;
                NewItem.Term = "T3";
                NewItem.fontAlignment = "center";
                NewItem.frame = "Y";
                NewItem.AbsenceChoice = "Absent";
                NewItem.ExcusedChoice = "Both";

                System.Web.UI.WebControls.Label lblOut28 = new System.Web.UI.WebControls.Label();
                lblOut28 = df.BuildAttendanceItem(NewItem, ItemList.Count());
                lblOut28.ID = "ctl00_ContentPlaceHolder_main_" + lblOut28.ID.ToString();
                NewId = lblOut28.ID.ToString();

                HtmlOut = df.RenderControl(lblOut28);
            }
            else if (NewItem.type.Equals("AttendT3TdyItem"))
            {
                // T3 tardy count.
                NewItem.type = "<<Attendance>>";
                NewItem.width = 28;
                NewItem.height = 15;
                NewItem.Term = "T3";
                NewItem.fontAlignment = "center";
                NewItem.frame = "Y";
                NewItem.AbsenceChoice = "Tardy";
                NewItem.ExcusedChoice = "Both";

                System.Web.UI.WebControls.Label lblOut28 = new System.Web.UI.WebControls.Label();
                lblOut28 = df.BuildAttendanceItem(NewItem, ItemList.Count());
                lblOut28.ID = "ctl00_ContentPlaceHolder_main_" + lblOut28.ID.ToString();
                NewId = lblOut28.ID.ToString();

                HtmlOut = df.RenderControl(lblOut28);
            }

            else if (NewItem.type.Equals("AttendQ1PresItem"))
            {
                // Q1 present count. The quarter branches follow the same pattern with Term set to
                // the quarter name.
                NewItem.type = "<<Attendance>>";
                NewItem.width = 28;
                NewItem.height = 15;
                NewItem.Term = "Q1";
                NewItem.fontAlignment = "center";
                NewItem.frame = "Y";
                NewItem.AbsenceChoice = "Present";
                NewItem.ExcusedChoice = "Both";

                System.Web.UI.WebControls.Label lblOut26 = new System.Web.UI.WebControls.Label();
                lblOut26 = df.BuildAttendanceItem(NewItem, ItemList.Count());
                lblOut26.ID = "ctl00_ContentPlaceHolder_main_" + lblOut26.ID.ToString();
                NewId = lblOut26.ID.ToString();

                HtmlOut = df.RenderControl(lblOut26);
            }
            else if (NewItem.type.Equals("AttendQ1AbsItem"))
            {
                // Q1 absent count.
                NewItem.type = "<<Attendance>>";
                NewItem.width = 28;
                NewItem.height = 15;
                NewItem.Term = "Q1";
                NewItem.fontAlignment = "center";
                NewItem.frame = "Y";
                NewItem.AbsenceChoice = "Absent";
                NewItem.ExcusedChoice = "Both";

                System.Web.UI.WebControls.Label lblOut26 = new System.Web.UI.WebControls.Label();
                lblOut26 = df.BuildAttendanceItem(NewItem, ItemList.Count());
                lblOut26.ID = "ctl00_ContentPlaceHolder_main_" + lblOut26.ID.ToString();
                NewId = lblOut26.ID.ToString();

                HtmlOut = df.RenderControl(lblOut26);
            }
            else if (NewItem.type.Equals("AttendQ1TdyItem"))
            {
                // Q1 tardy count.
                NewItem.type = "<<Attendance>>";
                NewItem.width = 28;
                NewItem.height = 15;
                NewItem.Term = "Q1";
                NewItem.fontAlignment = "center";
                NewItem.frame = "Y";
                NewItem.AbsenceChoice = "Tardy";
                NewItem.ExcusedChoice = "Both";

                System.Web.UI.WebControls.Label lblOut26 = new System.Web.UI.WebControls.Label();
                lblOut26 = df.BuildAttendanceItem(NewItem, ItemList.Count());
                lblOut26.ID = "ctl00_ContentPlaceHolder_main_" + lblOut26.ID.ToString();
                NewId = lblOut26.ID.ToString();

                HtmlOut = df.RenderControl(lblOut26);
            }

            else if (NewItem.type.Equals("AttendQ2PresItem"))
            {
                // Q2 present count.
                NewItem.type = "<<Attendance>>";
                NewItem.width = 28;
                NewItem.height = 15;
                NewItem.Term = "Q2";
                NewItem.fontAlignment = "center";
                NewItem.frame = "Y";
                NewItem.AbsenceChoice = "Present";
                NewItem.ExcusedChoice = "Both";

                System.Web.UI.WebControls.Label lblOut28 = new System.Web.UI.WebControls.Label();
                lblOut28 = df.BuildAttendanceItem(NewItem, ItemList.Count());
                lblOut28.ID = "ctl00_ContentPlaceHolder_main_" + lblOut28.ID.ToString();
                NewId = lblOut28.ID.ToString();

                HtmlOut = df.RenderControl(lblOut28);
            }
            else if (NewItem.type.Equals("AttendQ2AbsItem"))
            {
                // Q2 absent count.
                NewItem.type = "<<Attendance>>";
                NewItem.width = 28;
                NewItem.height = 15;
                NewItem.Term = "Q2";
                NewItem.fontAlignment = "center";
                NewItem.frame = "Y";
                NewItem.AbsenceChoice = "Absent";
                NewItem.ExcusedChoice = "Both";

                System.Web.UI.WebControls.Label lblOut28 = new System.Web.UI.WebControls.Label();
                lblOut28 = df.BuildAttendanceItem(NewItem, ItemList.Count());
                lblOut28.ID = "ctl00_ContentPlaceHolder_main_" + lblOut28.ID.ToString();
                NewId = lblOut28.ID.ToString();

                HtmlOut = df.RenderControl(lblOut28);
            }
            else if (NewItem.type.Equals("AttendQ2TdyItem"))
            {
                // Q2 tardy count.
                NewItem.type = "<<Attendance>>";
                NewItem.width = 28;
                NewItem.height = 15;
                NewItem.Term = "Q2";
                NewItem.fontAlignment = "center";
                NewItem.frame = "Y";
                NewItem.AbsenceChoice = "Tardy";
                NewItem.ExcusedChoice = "Both";

                System.Web.UI.WebControls.Label lblOut28 = new System.Web.UI.WebControls.Label();
                lblOut28 = df.BuildAttendanceItem(NewItem, ItemList.Count());
                lblOut28.ID = "ctl00_ContentPlaceHolder_main_" + lblOut28.ID.ToString();
                NewId = lblOut28.ID.ToString();

                HtmlOut = df.RenderControl(lblOut28);
            }

            else if (NewItem.type.Equals("AttendQ3PresItem"))
            {
                // Q3 present count.
                NewItem.type = "<<Attendance>>";
                NewItem.width = 28;
                NewItem.height = 15;
                NewItem.Term = "Q3";
                NewItem.fontAlignment = "center";
                NewItem.frame = "Y";
                NewItem.AbsenceChoice = "Present";
                NewItem.ExcusedChoice = "Both";

                System.Web.UI.WebControls.Label lblOut28 = new System.Web.UI.WebControls.Label();
                lblOut28 = df.BuildAttendanceItem(NewItem, ItemList.Count());
                lblOut28.ID = "ctl00_ContentPlaceHolder_main_" + lblOut28.ID.ToString();
                NewId = lblOut28.ID.ToString();

                HtmlOut = df.RenderControl(lblOut28);
            }
            else if (NewItem.type.Equals("AttendQ3AbsItem"))
            {
                // Q3 absent count.
                NewItem.type = "<<Attendance>>";
                NewItem.width = 28;
                NewItem.height = 15;
                NewItem.Term = "Q3";
                NewItem.fontAlignment = "center";
                NewItem.frame = "Y";
                NewItem.AbsenceChoice = "Absent";
                NewItem.ExcusedChoice = "Both";

                System.Web.UI.WebControls.Label lblOut28 = new System.Web.UI.WebControls.Label();
                lblOut28 = df.BuildAttendanceItem(NewItem, ItemList.Count());
                lblOut28.ID = "ctl00_ContentPlaceHolder_main_" + lblOut28.ID.ToString();
                NewId = lblOut28.ID.ToString();

                HtmlOut = df.RenderControl(lblOut28);
            }
            else if (NewItem.type.Equals("AttendQ3TdyItem"))
            {
                // Q3 tardy count.
                NewItem.type = "<<Attendance>>";
                NewItem.width = 28;
                NewItem.height = 15;
                NewItem.Term = "Q3";
                NewItem.fontAlignment = "center";
                NewItem.frame = "Y";
                NewItem.AbsenceChoice = "Tardy";
                NewItem.ExcusedChoice = "Both";

                System.Web.UI.WebControls.Label lblOut28 = new System.Web.UI.WebControls.Label();
                lblOut28 = df.BuildAttendanceItem(NewItem, ItemList.Count());
                lblOut28.ID = "ctl00_ContentPlaceHolder_main_" + lblOut28.ID.ToString();
                NewId = lblOut28.ID.ToString();

                HtmlOut = df.RenderControl(lblOut28);
            }

            else if (NewItem.type.Equals("AttendQ4PresItem"))
            {
                // Q4 present count.
                NewItem.type = "<<Attendance>>";
                NewItem.width = 28;
                NewItem.height = 15;
                NewItem.Term = "Q4";
                NewItem.fontAlignment = "center";
                NewItem.frame = "Y";
                NewItem.AbsenceChoice = "Present";
                NewItem.ExcusedChoice = "Both";

                System.Web.UI.WebControls.Label lblOut26 = new System.Web.UI.WebControls.Label();
                lblOut26 = df.BuildAttendanceItem(NewItem, ItemList.Count());
                lblOut26.ID = "ctl00_ContentPlaceHolder_main_" + lblOut26.ID.ToString();
                NewId = lblOut26.ID.ToString();

                HtmlOut = df.RenderControl(lblOut26);
            }
            else if (NewItem.type.Equals("AttendQ4AbsItem"))
            {
                // Q4 absent count.
                NewItem.type = "<<Attendance>>";
                NewItem.width = 28;
                NewItem.height = 15;
                NewItem.Term = "Q4";
                NewItem.fontAlignment = "center";
                NewItem.frame = "Y";
                NewItem.AbsenceChoice = "Absent";
                NewItem.ExcusedChoice = "Both";

                System.Web.UI.WebControls.Label lblOut26 = new System.Web.UI.WebControls.Label();
                lblOut26 = df.BuildAttendanceItem(NewItem, ItemList.Count());
                lblOut26.ID = "ctl00_ContentPlaceHolder_main_" + lblOut26.ID.ToString();
                NewId = lblOut26.ID.ToString();

                HtmlOut = df.RenderControl(lblOut26);
            }
            else if (NewItem.type.Equals("AttendQ4TdyItem"))
            {
                // Q4 tardy count.
                NewItem.type = "<<Attendance>>";
                NewItem.width = 28;
                NewItem.height = 15;
                NewItem.Term = "Q4";
                NewItem.fontAlignment = "center";
                NewItem.frame = "Y";
                NewItem.AbsenceChoice = "Tardy";
                NewItem.ExcusedChoice = "Both";

                System.Web.UI.WebControls.Label lblOut26 = new System.Web.UI.WebControls.Label();
                lblOut26 = df.BuildAttendanceItem(NewItem, ItemList.Count());
                lblOut26.ID = "ctl00_ContentPlaceHolder_main_" + lblOut26.ID.ToString();
                NewId = lblOut26.ID.ToString();

                HtmlOut = df.RenderControl(lblOut26);
            }

            else if (NewItem.type.Equals("AttendYrPresItem"))
            {
                // Year present count with Term "Yr". It is still a fixed 28 by 15 cell.
                NewItem.type = "<<Attendance>>";
                NewItem.width = 28;
                NewItem.height = 15;
                NewItem.Term = "Yr";
                NewItem.fontAlignment = "center";
                NewItem.frame = "Y";
                NewItem.AbsenceChoice = "Present";
                NewItem.ExcusedChoice = "Both";

                System.Web.UI.WebControls.Label lblOut28 = new System.Web.UI.WebControls.Label();
                lblOut28 = df.BuildAttendanceItem(NewItem, ItemList.Count());
                lblOut28.ID = "ctl00_ContentPlaceHolder_main_" + lblOut28.ID.ToString();
                NewId = lblOut28.ID.ToString();

                HtmlOut = df.RenderControl(lblOut28);
            }
            else if (NewItem.type.Equals("AttendYrAbsItem"))
            {
                // Year absent count.
                NewItem.type = "<<Attendance>>";
                NewItem.width = 28;
                NewItem.height = 15;
                NewItem.Term = "Yr";
                NewItem.fontAlignment = "center";
                NewItem.frame = "Y";
                NewItem.AbsenceChoice = "Absent";
                NewItem.ExcusedChoice = "Both";

                System.Web.UI.WebControls.Label lblOut28 = new System.Web.UI.WebControls.Label();
                lblOut28 = df.BuildAttendanceItem(NewItem, ItemList.Count());
                lblOut28.ID = "ctl00_ContentPlaceHolder_main_" + lblOut28.ID.ToString();
                NewId = lblOut28.ID.ToString();

                HtmlOut = df.RenderControl(lblOut28);
            }
            else if (NewItem.type.Equals("AttendYrTdyItem"))
            {
                // Year tardy count.
                NewItem.type = "<<Attendance>>";
                NewItem.width = 28;
                NewItem.height = 15;
                NewItem.Term = "Yr";
                NewItem.fontAlignment = "center";
                NewItem.frame = "Y";
                NewItem.AbsenceChoice = "Tardy";
                NewItem.ExcusedChoice = "Both";

                System.Web.UI.WebControls.Label lblOut28 = new System.Web.UI.WebControls.Label();
                lblOut28 = df.BuildAttendanceItem(NewItem, ItemList.Count());
                lblOut28.ID = "ctl00_ContentPlaceHolder_main_" + lblOut28.ID.ToString();
                NewId = lblOut28.ID.ToString();

                HtmlOut = df.RenderControl(lblOut28);
            }

            else if (NewItem.type.Equals("AttendS1PresItem"))
            {
                // From here on the S1, S2 and H1 to H6 attendance branches set no width or height.
                // Unlike the T, Q and Yr branches, they keep the caller's Width and Height.
                // Everything else matches: type "<<Attendance>>", frame "Y", centered,
                // ExcusedChoice "Both".
                NewItem.type = "<<Attendance>>";
                NewItem.Term = "S1";
                NewItem.fontAlignment = "center";
                NewItem.frame = "Y";
                NewItem.AbsenceChoice = "Present";
                NewItem.ExcusedChoice = "Both";

                System.Web.UI.WebControls.Label lblOut26 = new System.Web.UI.WebControls.Label();
                lblOut26 = df.BuildAttendanceItem(NewItem, ItemList.Count());
                lblOut26.ID = "ctl00_ContentPlaceHolder_main_" + lblOut26.ID.ToString();
                NewId = lblOut26.ID.ToString();

                HtmlOut = df.RenderControl(lblOut26);
            }
            else if (NewItem.type.Equals("AttendS1AbsItem"))
            {
                // S1 absent count, sized by the caller.
                NewItem.type = "<<Attendance>>";
                NewItem.Term = "S1";
                NewItem.fontAlignment = "center";
                NewItem.frame = "Y";
                NewItem.AbsenceChoice = "Absent";
                NewItem.ExcusedChoice = "Both";

                System.Web.UI.WebControls.Label lblOut26 = new System.Web.UI.WebControls.Label();
                lblOut26 = df.BuildAttendanceItem(NewItem, ItemList.Count());
                lblOut26.ID = "ctl00_ContentPlaceHolder_main_" + lblOut26.ID.ToString();
                NewId = lblOut26.ID.ToString();

                HtmlOut = df.RenderControl(lblOut26);
            }
            else if (NewItem.type.Equals("AttendS1TdyItem"))
            {
                // S1 tardy count, sized by the caller.
                NewItem.type = "<<Attendance>>";
                NewItem.Term = "S1";
                NewItem.fontAlignment = "center";
                NewItem.frame = "Y";
                NewItem.AbsenceChoice = "Tardy";
                NewItem.ExcusedChoice = "Both";

                System.Web.UI.WebControls.Label lblOut26 = new System.Web.UI.WebControls.Label();
                lblOut26 = df.BuildAttendanceItem(NewItem, ItemList.Count());
                lblOut26.ID = "ctl00_ContentPlaceHolder_main_" + lblOut26.ID.ToString();
                NewId = lblOut26.ID.ToString();

                HtmlOut = df.RenderControl(lblOut26);
            }

            else if (NewItem.type.Equals("AttendS2PresItem"))
            {
                // S2 present count, sized by the caller.
                NewItem.type = "<<Attendance>>";
                NewItem.Term = "S2";
                NewItem.fontAlignment = "center";
                NewItem.frame = "Y";
                NewItem.AbsenceChoice = "Present";
                NewItem.ExcusedChoice = "Both";

                System.Web.UI.WebControls.Label lblOut26 = new System.Web.UI.WebControls.Label();
                lblOut26 = df.BuildAttendanceItem(NewItem, ItemList.Count());
                lblOut26.ID = "ctl00_ContentPlaceHolder_main_" + lblOut26.ID.ToString();
                NewId = lblOut26.ID.ToString();

                HtmlOut = df.RenderControl(lblOut26);
            }
            else if (NewItem.type.Equals("AttendS2AbsItem"))
            {
                // S2 absent count.
                NewItem.type = "<<Attendance>>";
                NewItem.Term = "S2";
                NewItem.fontAlignment = "center";
                NewItem.frame = "Y";
                NewItem.AbsenceChoice = "Absent";
                NewItem.ExcusedChoice = "Both";

                System.Web.UI.WebControls.Label lblOut26 = new System.Web.UI.WebControls.Label();
                lblOut26 = df.BuildAttendanceItem(NewItem, ItemList.Count());
                lblOut26.ID = "ctl00_ContentPlaceHolder_main_" + lblOut26.ID.ToString();
                NewId = lblOut26.ID.ToString();

                HtmlOut = df.RenderControl(lblOut26);
            }
            else if (NewItem.type.Equals("AttendS2TdyItem"))
            {
                // S2 tardy count.
                NewItem.type = "<<Attendance>>";
                NewItem.Term = "S2";
                NewItem.fontAlignment = "center";
                NewItem.frame = "Y";
                NewItem.AbsenceChoice = "Tardy";
                NewItem.ExcusedChoice = "Both";

                System.Web.UI.WebControls.Label lblOut26 = new System.Web.UI.WebControls.Label();
                lblOut26 = df.BuildAttendanceItem(NewItem, ItemList.Count());
                lblOut26.ID = "ctl00_ContentPlaceHolder_main_" + lblOut26.ID.ToString();
                NewId = lblOut26.ID.ToString();

                HtmlOut = df.RenderControl(lblOut26);
            }

            else if (NewItem.type.Equals("AttendH1PresItem"))
            {
                // H1 present count. The H1 to H6 branches match the S branches apart from Term.
                NewItem.type = "<<Attendance>>";
                NewItem.Term = "H1";
                NewItem.fontAlignment = "center";
                NewItem.frame = "Y";
                NewItem.AbsenceChoice = "Present";
                NewItem.ExcusedChoice = "Both";

                System.Web.UI.WebControls.Label lblOut26 = new System.Web.UI.WebControls.Label();
                lblOut26 = df.BuildAttendanceItem(NewItem, ItemList.Count());
                lblOut26.ID = "ctl00_ContentPlaceHolder_main_" + lblOut26.ID.ToString();
                NewId = lblOut26.ID.ToString();

                HtmlOut = df.RenderControl(lblOut26);
            }
            else if (NewItem.type.Equals("AttendH1AbsItem"))
            {
                // H1 absent count.
                NewItem.type = "<<Attendance>>";
                NewItem.Term = "H1";
                NewItem.fontAlignment = "center";
                NewItem.frame = "Y";
                NewItem.AbsenceChoice = "Absent";
                NewItem.ExcusedChoice = "Both";

                System.Web.UI.WebControls.Label lblOut26 = new System.Web.UI.WebControls.Label();
                lblOut26 = df.BuildAttendanceItem(NewItem, ItemList.Count());
                lblOut26.ID = "ctl00_ContentPlaceHolder_main_" + lblOut26.ID.ToString();
                NewId = lblOut26.ID.ToString();

                HtmlOut = df.RenderControl(lblOut26);
            }
            else if (NewItem.type.Equals("AttendH1TdyItem"))
            {
                // H1 tardy count.
                NewItem.type = "<<Attendance>>";
                NewItem.Term = "H1";
                NewItem.fontAlignment = "center";
                NewItem.frame = "Y";
                NewItem.AbsenceChoice = "Tardy";
                NewItem.ExcusedChoice = "Both";

                System.Web.UI.WebControls.Label lblOut26 = new System.Web.UI.WebControls.Label();
                lblOut26 = df.BuildAttendanceItem(NewItem, ItemList.Count());
                lblOut26.ID = "ctl00_ContentPlaceHolder_main_" + lblOut26.ID.ToString();
                NewId = lblOut26.ID.ToString();

                HtmlOut = df.RenderControl(lblOut26);
            }

            else if (NewItem.type.Equals("AttendH2PresItem"))
            {
                // H2 present count.
                NewItem.type = "<<Attendance>>";
                NewItem.Term = "H2";
                NewItem.fontAlignment = "center";
                NewItem.frame = "Y";
                NewItem.AbsenceChoice = "Present";
                NewItem.ExcusedChoice = "Both";

                System.Web.UI.WebControls.Label lblOut26 = new System.Web.UI.WebControls.Label();
                lblOut26 = df.BuildAttendanceItem(NewItem, ItemList.Count());
                lblOut26.ID = "ctl00_ContentPlaceHolder_main_" + lblOut26.ID.ToString();
                NewId = lblOut26.ID.ToString();

                HtmlOut = df.RenderControl(lblOut26);
            }
            else if (NewItem.type.Equals("AttendH2AbsItem"))
            {
                // H2 absent count.
                NewItem.type = "<<Attendance>>";
                NewItem.Term = "H2";
                NewItem.fontAlignment = "center";
                NewItem.frame = "Y";
                NewItem.AbsenceChoice = "Absent";
                NewItem.ExcusedChoice = "Both";

                System.Web.UI.WebControls.Label lblOut26 = new System.Web.UI.WebControls.Label();
                lblOut26 = df.BuildAttendanceItem(NewItem, ItemList.Count());
                lblOut26.ID = "ctl00_ContentPlaceHolder_main_" + lblOut26.ID.ToString();
                NewId = lblOut26.ID.ToString();

                HtmlOut = df.RenderControl(lblOut26);
            }
            else if (NewItem.type.Equals("AttendH2TdyItem"))
            {
                // H2 tardy count.
                NewItem.type = "<<Attendance>>";
                NewItem.Term = "H2";
                NewItem.fontAlignment = "center";
                NewItem.frame = "Y";
                NewItem.AbsenceChoice = "Tardy";
                NewItem.ExcusedChoice = "Both";

                System.Web.UI.WebControls.Label lblOut26 = new System.Web.UI.WebControls.Label();
                lblOut26 = df.BuildAttendanceItem(NewItem, ItemList.Count());
                lblOut26.ID = "ctl00_ContentPlaceHolder_main_" + lblOut26.ID.ToString();
                NewId = lblOut26.ID.ToString();

                HtmlOut = df.RenderControl(lblOut26);
            }

            else if (NewItem.type.Equals("AttendH3PresItem"))
            {
                // H3 present count.
                NewItem.type = "<<Attendance>>";
                NewItem.Term = "H3";
                NewItem.fontAlignment = "center";
                NewItem.frame = "Y";
                NewItem.AbsenceChoice = "Present";
                NewItem.ExcusedChoice = "Both";

                System.Web.UI.WebControls.Label lblOut26 = new System.Web.UI.WebControls.Label();
                lblOut26 = df.BuildAttendanceItem(NewItem, ItemList.Count());
                lblOut26.ID = "ctl00_ContentPlaceHolder_main_" + lblOut26.ID.ToString();
                NewId = lblOut26.ID.ToString();

                HtmlOut = df.RenderControl(lblOut26);
            }
            else if (NewItem.type.Equals("AttendH3AbsItem"))
            {
                // H3 absent count.
                NewItem.type = "<<Attendance>>";
                NewItem.Term = "H3";
                NewItem.fontAlignment = "center";
                NewItem.frame = "Y";
                NewItem.AbsenceChoice = "Absent";
                NewItem.ExcusedChoice = "Both";

                System.Web.UI.WebControls.Label lblOut26 = new System.Web.UI.WebControls.Label();
                lblOut26 = df.BuildAttendanceItem(NewItem, ItemList.Count());
                lblOut26.ID = "ctl00_ContentPlaceHolder_main_" + lblOut26.ID.ToString();
                NewId = lblOut26.ID.ToString();

                HtmlOut = df.RenderControl(lblOut26);
            }
            else if (NewItem.type.Equals("AttendH3TdyItem"))
            {
                // H3 tardy count.
                NewItem.type = "<<Attendance>>";
                NewItem.Term = "H3";
                NewItem.fontAlignment = "center";
                NewItem.frame = "Y";
                NewItem.AbsenceChoice = "Tardy";
                NewItem.ExcusedChoice = "Both";

                System.Web.UI.WebControls.Label lblOut26 = new System.Web.UI.WebControls.Label();
                lblOut26 = df.BuildAttendanceItem(NewItem, ItemList.Count());
                lblOut26.ID = "ctl00_ContentPlaceHolder_main_" + lblOut26.ID.ToString();
                NewId = lblOut26.ID.ToString();

                HtmlOut = df.RenderControl(lblOut26);
            }

            else if (NewItem.type.Equals("AttendH4PresItem"))
            {
                // H4 present count.
                NewItem.type = "<<Attendance>>";
                NewItem.Term = "H4";
                NewItem.fontAlignment = "center";
                NewItem.frame = "Y";
                NewItem.AbsenceChoice = "Present";
                NewItem.ExcusedChoice = "Both";

                System.Web.UI.WebControls.Label lblOut26 = new System.Web.UI.WebControls.Label();
                lblOut26 = df.BuildAttendanceItem(NewItem, ItemList.Count());
                lblOut26.ID = "ctl00_ContentPlaceHolder_main_" + lblOut26.ID.ToString();
                NewId = lblOut26.ID.ToString();

                HtmlOut = df.RenderControl(lblOut26);
            }
            else if (NewItem.type.Equals("AttendH4AbsItem"))
            {
                // H4 absent count.
                NewItem.type = "<<Attendance>>";
                NewItem.Term = "H4";
                NewItem.fontAlignment = "center";
                NewItem.frame = "Y";
                NewItem.AbsenceChoice = "Absent";
                NewItem.ExcusedChoice = "Both";

                System.Web.UI.WebControls.Label lblOut26 = new System.Web.UI.WebControls.Label();
                lblOut26 = df.BuildAttendanceItem(NewItem, ItemList.Count());
                lblOut26.ID = "ctl00_ContentPlaceHolder_main_" + lblOut26.ID.ToString();
                NewId = lblOut26.ID.ToString();

                HtmlOut = df.RenderControl(lblOut26);
            }
            else if (NewItem.type.Equals("AttendH4TdyItem"))
            {
                // H4 tardy count.
                NewItem.type = "<<Attendance>>";
                NewItem.Term = "H4";
                NewItem.fontAlignment = "center";
                NewItem.frame = "Y";
                NewItem.AbsenceChoice = "Tardy";
                NewItem.ExcusedChoice = "Both";

                System.Web.UI.WebControls.Label lblOut26 = new System.Web.UI.WebControls.Label();
                lblOut26 = df.BuildAttendanceItem(NewItem, ItemList.Count());
                lblOut26.ID = "ctl00_ContentPlaceHolder_main_" + lblOut26.ID.ToString();
                NewId = lblOut26.ID.ToString();

                HtmlOut = df.RenderControl(lblOut26);
            }

            else if (NewItem.type.Equals("AttendH5PresItem"))
            {
                // H5 present count.
                NewItem.type = "<<Attendance>>";
                NewItem.Term = "H5";
                NewItem.fontAlignment = "center";
                NewItem.frame = "Y";
                NewItem.AbsenceChoice = "Present";
                NewItem.ExcusedChoice = "Both";

                System.Web.UI.WebControls.Label lblOut26 = new System.Web.UI.WebControls.Label();
                lblOut26 = df.BuildAttendanceItem(NewItem, ItemList.Count());
                lblOut26.ID = "ctl00_ContentPlaceHolder_main_" + lblOut26.ID.ToString();
                NewId = lblOut26.ID.ToString();

                HtmlOut = df.RenderControl(lblOut26);
            }
            else if (NewItem.type.Equals("AttendH5AbsItem"))
            {
                // H5 absent count.
                NewItem.type = "<<Attendance>>";
                NewItem.Term = "H5";
                NewItem.fontAlignment = "center";
                NewItem.frame = "Y";
                NewItem.AbsenceChoice = "Absent";
                NewItem.ExcusedChoice = "Both";

                System.Web.UI.WebControls.Label lblOut26 = new System.Web.UI.WebControls.Label();
                lblOut26 = df.BuildAttendanceItem(NewItem, ItemList.Count());
                lblOut26.ID = "ctl00_ContentPlaceHolder_main_" + lblOut26.ID.ToString();
                NewId = lblOut26.ID.ToString();

                HtmlOut = df.RenderControl(lblOut26);
            }
            else if (NewItem.type.Equals("AttendH5TdyItem"))
            {
                // H5 tardy count.
                NewItem.type = "<<Attendance>>";
                NewItem.Term = "H5";
                NewItem.fontAlignment = "center";
                NewItem.frame = "Y";
                NewItem.AbsenceChoice = "Tardy";
                NewItem.ExcusedChoice = "Both";

                System.Web.UI.WebControls.Label lblOut26 = new System.Web.UI.WebControls.Label();
                lblOut26 = df.BuildAttendanceItem(NewItem, ItemList.Count());
                lblOut26.ID = "ctl00_ContentPlaceHolder_main_" + lblOut26.ID.ToString();
                NewId = lblOut26.ID.ToString();

                HtmlOut = df.RenderControl(lblOut26);
            }

            else if (NewItem.type.Equals("AttendH6PresItem"))
            {
                // H6 present count.
                NewItem.type = "<<Attendance>>";
                NewItem.Term = "H6";
                NewItem.fontAlignment = "center";
                NewItem.frame = "Y";
                NewItem.AbsenceChoice = "Present";
                NewItem.ExcusedChoice = "Both";

                System.Web.UI.WebControls.Label lblOut26 = new System.Web.UI.WebControls.Label();
                lblOut26 = df.BuildAttendanceItem(NewItem, ItemList.Count());
                lblOut26.ID = "ctl00_ContentPlaceHolder_main_" + lblOut26.ID.ToString();
                NewId = lblOut26.ID.ToString();

                HtmlOut = df.RenderControl(lblOut26);
            }
            else if (NewItem.type.Equals("AttendH6AbsItem"))
            {
                // H6 absent count.
                NewItem.type = "<<Attendance>>";
                NewItem.Term = "H6";
                NewItem.fontAlignment = "center";
                NewItem.frame = "Y";
                NewItem.AbsenceChoice = "Absent";
                NewItem.ExcusedChoice = "Both";

                System.Web.UI.WebControls.Label lblOut26 = new System.Web.UI.WebControls.Label();
                lblOut26 = df.BuildAttendanceItem(NewItem, ItemList.Count());
                lblOut26.ID = "ctl00_ContentPlaceHolder_main_" + lblOut26.ID.ToString();
                NewId = lblOut26.ID.ToString();

                HtmlOut = df.RenderControl(lblOut26);
            }
            else if (NewItem.type.Equals("AttendH6TdyItem"))
            {
                // H6 tardy count.
                NewItem.type = "<<Attendance>>";
                NewItem.Term = "H6";
                NewItem.fontAlignment = "center";
                NewItem.frame = "Y";
                NewItem.AbsenceChoice = "Tardy";
                NewItem.ExcusedChoice = "Both";

                System.Web.UI.WebControls.Label lblOut26 = new System.Web.UI.WebControls.Label();
                lblOut26 = df.BuildAttendanceItem(NewItem, ItemList.Count());
                lblOut26.ID = "ctl00_ContentPlaceHolder_main_" + lblOut26.ID.ToString();
                NewId = lblOut26.ID.ToString();

                HtmlOut = df.RenderControl(lblOut26);
            }

            else if (NewItem.type.Equals("<<Birthplace>>"))
            {
                // Birthplace is 189 wide, the same as Birth Country.
                NewItem.width = 189; //DEFAULT
                NewItem.height = 15;

                System.Web.UI.WebControls.Label lblOut29 = new System.Web.UI.WebControls.Label();
                lblOut29 = df.LabelItemFormSettings(NewItem, ItemList.Count());
                lblOut29.ID = "ctl00_ContentPlaceHolder_main_" + lblOut29.ID.ToString();
                NewId = lblOut29.ID.ToString();

                HtmlOut = df.RenderControl(lblOut29);
            }
            else if (NewItem.type.Equals("<<Birth Country>>"))
            {
                // Birth Country is 189 wide.
                NewItem.width = 189; //DEFAULT
                NewItem.height = 15;

                System.Web.UI.WebControls.Label lblOut30 = new System.Web.UI.WebControls.Label();
                lblOut30 = df.LabelItemFormSettings(NewItem, ItemList.Count());
                lblOut30.ID = "ctl00_ContentPlaceHolder_main_" + lblOut30.ID.ToString();
                NewId = lblOut30.ID.ToString();

                HtmlOut = df.RenderControl(lblOut30);
            }
            else if (NewItem.type.Equals("<<County>>"))
            {
                // County is 63 wide, the same as the cumulative GPA and credit fields.
                NewItem.width = 63; //DEFAULT
                NewItem.height = 15;

                System.Web.UI.WebControls.Label lblOut31 = new System.Web.UI.WebControls.Label();
                lblOut31 = df.LabelItemFormSettings(NewItem, ItemList.Count());
                lblOut31.ID = "ctl00_ContentPlaceHolder_main_" + lblOut31.ID.ToString();
                NewId = lblOut31.ID.ToString();

                HtmlOut = df.RenderControl(lblOut31);
            }
            else if (NewItem.type.Equals("<<Ethnicity>>"))
            {
                // Ethnicity is 42 wide.
                NewItem.width = 42; //DEFAULT
                NewItem.height = 15;

                System.Web.UI.WebControls.Label lblOut32 = new System.Web.UI.WebControls.Label();
                lblOut32 = df.LabelItemFormSettings(NewItem, ItemList.Count());
                lblOut32.ID = "ctl00_ContentPlaceHolder_main_" + lblOut32.ID.ToString();
                NewId = lblOut32.ID.ToString();

                HtmlOut = df.RenderControl(lblOut32);
            }
            else if (NewItem.type.Equals("<<Grade Level>>"))
            {
                // Grade Level is 28 wide, the same as Grade.
                NewItem.width = 28; //DEFAULT
                NewItem.height = 15;

                System.Web.UI.WebControls.Label lblOut33 = new System.Web.UI.WebControls.Label();
                lblOut33 = df.LabelItemFormSettings(NewItem, ItemList.Count());
                lblOut33.ID = "ctl00_ContentPlaceHolder_main_" + lblOut33.ID.ToString();
                NewId = lblOut33.ID.ToString();

                HtmlOut = df.RenderControl(lblOut33);
            }
            else if (NewItem.type.Equals("<<Graduation Date>>"))
            {
                // Graduation Date is 98 wide, matching Birth Date's 70 + 28.
                NewItem.width = 98;
                NewItem.height = 15;

                System.Web.UI.WebControls.Label lblOut34 = new System.Web.UI.WebControls.Label();
                lblOut34 = df.LabelItemFormSettings(NewItem, ItemList.Count());
                lblOut34.ID = "ctl00_ContentPlaceHolder_main_" + lblOut34.ID.ToString();
                NewId = lblOut34.ID.ToString();

                HtmlOut = df.RenderControl(lblOut34);
            }
            else if (NewItem.type.Equals("<<Home Lang (Num)>>"))
            {
                // Home Lang (Num) is 154 wide.
                NewItem.width = 154;
                NewItem.height = 15;

                System.Web.UI.WebControls.Label lblOut35 = new System.Web.UI.WebControls.Label();
                lblOut35 = df.LabelItemFormSettings(NewItem, ItemList.Count());
                lblOut35.ID = "ctl00_ContentPlaceHolder_main_" + lblOut35.ID.ToString();
                NewId = lblOut35.ID.ToString();

                HtmlOut = df.RenderControl(lblOut35);
            }
            else if (NewItem.type.Equals("<<Lunch Status>>"))
            {
                // Lunch Status is 49 + 7 = 56 wide, the same as Locker.
                NewItem.width = 49 + 7;
                NewItem.height = 15;

                System.Web.UI.WebControls.Label lblOut37 = new System.Web.UI.WebControls.Label();
                lblOut37 = df.LabelItemFormSettings(NewItem, ItemList.Count());
                lblOut37.ID = "ctl00_ContentPlaceHolder_main_" + lblOut37.ID.ToString();
                NewId = lblOut37.ID.ToString();

                HtmlOut = df.RenderControl(lblOut37);
            }
            else if (NewItem.type.Equals("<<Resident>>"))
            {
                // Resident is 42 wide.
                NewItem.width = 42;
                NewItem.height = 15;

                System.Web.UI.WebControls.Label lblOut38 = new System.Web.UI.WebControls.Label();
                lblOut38 = df.LabelItemFormSettings(NewItem, ItemList.Count());
                lblOut38.ID = "ctl00_ContentPlaceHolder_main_" + lblOut38.ID.ToString();
                NewId = lblOut38.ID.ToString();

                HtmlOut = df.RenderControl(lblOut38);
            }
            else if (NewItem.type.Equals("<<Student Comment>>"))
            {
                // Student Comment is 154 by 15. Like the other label fields, it has no Text
                // assigned here.
                NewItem.width = 154;
                NewItem.height = 15;

                System.Web.UI.WebControls.Label lblOut43 = new System.Web.UI.WebControls.Label();
                lblOut43 = df.LabelItemFormSettings(NewItem, ItemList.Count());
                lblOut43.ID = "ctl00_ContentPlaceHolder_main_" + lblOut43.ID.ToString();
                NewId = lblOut43.ID.ToString();

                HtmlOut = df.RenderControl(lblOut43);
            }
            else if (NewItem.type.Equals("<<Transported>>"))
            {
                // Transported is 49 wide.
                NewItem.width = 49;
                NewItem.height = 15;

                System.Web.UI.WebControls.Label lblOut44 = new System.Web.UI.WebControls.Label();
                lblOut44 = df.LabelItemFormSettings(NewItem, ItemList.Count());
                lblOut44.ID = "ctl00_ContentPlaceHolder_main_" + lblOut44.ID.ToString();
                NewId = lblOut44.ID.ToString();

                HtmlOut = df.RenderControl(lblOut44);
            }
            else if (NewItem.type.Equals("<<Current Date>>"))
            {
                // Current Date is 126 wide.
                NewItem.width = 126; //DEFAULT 
                NewItem.height = 15;

                System.Web.UI.WebControls.Label lblOut45 = new System.Web.UI.WebControls.Label();
                lblOut45 = df.LabelItemFormSettings(NewItem, ItemList.Count());
                lblOut45.ID = "ctl00_ContentPlaceHolder_main_" + lblOut45.ID.ToString();
                NewId = lblOut45.ID.ToString();

                HtmlOut = df.RenderControl(lblOut45);
            }
            else if (NewItem.type.Equals("<<Current Term (Long)>>"))
            {
                // The long term name is 84 wide. After building, its label text is replaced with a
                // sample string.
                NewItem.width = 84;
                NewItem.height = 15;

                System.Web.UI.WebControls.Label lblOut46 = new System.Web.UI.WebControls.Label();
                lblOut46 = df.LabelItemFormSettings(NewItem, ItemList.Count());
                lblOut46.ID = "ctl00_ContentPlaceHolder_main_" + lblOut46.ID.ToString();
                NewId = lblOut46.ID.ToString();

                // The sample text is set after the builder returns and before rendering, so
                // HtmlOut shows it. HtmlEncode turns the angle brackets into &lt; and &gt;, so the
                // label displays them literally instead of treating them as tags. Only the control
                // changes; NewItem.Text is not touched, so the saved item carries no text from
                // this line.
                lblOut46.Text = HttpUtility.HtmlEncode(@"<<Quarter X>>");

                HtmlOut = df.RenderControl(lblOut46);
            }
            else if (NewItem.type.Equals("<<Current Term (Med)>>"))
            {
                // The medium term name is 49 wide.
                NewItem.width = 49;
                NewItem.height = 15;

                System.Web.UI.WebControls.Label lblOut47 = new System.Web.UI.WebControls.Label();
                lblOut47 = df.LabelItemFormSettings(NewItem, ItemList.Count());
                lblOut47.ID = "ctl00_ContentPlaceHolder_main_" + lblOut47.ID.ToString();
                NewId = lblOut47.ID.ToString();
                // The sample "<<Qtr X>>" is encoded and set on the control only, as in the long
                // form.
                lblOut47.Text = HttpUtility.HtmlEncode(@"<<Qtr X>>");

                HtmlOut = df.RenderControl(lblOut47);
            }
            else if (NewItem.type.Equals("<<Current Term (Short)>>"))
            {
                // The short term name is 28 wide.
                NewItem.width = 28;
                NewItem.height = 15;

                System.Web.UI.WebControls.Label lblOut48 = new System.Web.UI.WebControls.Label();
                lblOut48 = df.LabelItemFormSettings(NewItem, ItemList.Count());
                lblOut48.ID = "ctl00_ContentPlaceHolder_main_" + lblOut48.ID.ToString();
                NewId = lblOut48.ID.ToString();
                // The sample "<<QX>>" is encoded and set on the control only.
                lblOut48.Text = HttpUtility.HtmlEncode(@"<<QX>>");

                HtmlOut = df.RenderControl(lblOut48);
            }
            else if (NewItem.type.Equals("<<Cum Attempted Credit>>"))
            {
                // Cum Attempted Credit is 56 wide.
                NewItem.width = 56; //DEFAULT
                NewItem.height = 15;

                System.Web.UI.WebControls.Label lblOut49 = new System.Web.UI.WebControls.Label();
                lblOut49 = df.LabelItemFormSettings(NewItem, ItemList.Count());
                lblOut49.ID = "ctl00_ContentPlaceHolder_main_" + lblOut49.ID.ToString();
                NewId = lblOut49.ID.ToString();

                HtmlOut = df.RenderControl(lblOut49);
            }
            else if (NewItem.type.Equals("<<Cum GPA Hdr>>"))
            {
                // Cum GPA Hdr is 63 wide. The header and value fields for cumulative GPA, grade
                // points and graduation credit all share this width.
                NewItem.width = 63; //DEFAULT
                NewItem.height = 15;

                System.Web.UI.WebControls.Label lblOut50 = new System.Web.UI.WebControls.Label();
                lblOut50 = df.LabelItemFormSettings(NewItem, ItemList.Count());
                lblOut50.ID = "ctl00_ContentPlaceHolder_main_" + lblOut50.ID.ToString();
                NewId = lblOut50.ID.ToString();

                HtmlOut = df.RenderControl(lblOut50);
            }
            else if (NewItem.type.Equals("<<Cum GPA>>"))
            {
                // Cum GPA is 63 wide.
                NewItem.width = 63; //DEFAULT
                NewItem.height = 15;

                System.Web.UI.WebControls.Label lblOut51 = new System.Web.UI.WebControls.Label();
                lblOut51 = df.LabelItemFormSettings(NewItem, ItemList.Count());
                lblOut51.ID = "ctl00_ContentPlaceHolder_main_" + lblOut51.ID.ToString();
                NewId = lblOut51.ID.ToString();

                HtmlOut = df.RenderControl(lblOut51);
            }
            else if (NewItem.type.Equals("<<Cum Grade Points>>"))
            {
                // Cum Grade Points is 63 wide.
                NewItem.width = 63; //DEFAULT
                NewItem.height = 15;

                System.Web.UI.WebControls.Label lblOut52 = new System.Web.UI.WebControls.Label();
                lblOut52 = df.LabelItemFormSettings(NewItem, ItemList.Count());
                lblOut52.ID = "ctl00_ContentPlaceHolder_main_" + lblOut52.ID.ToString();
                NewId = lblOut52.ID.ToString();

                HtmlOut = df.RenderControl(lblOut52);
            }
            else if (NewItem.type.Equals("<<Grad Cr Hdr>>"))
            {
                // Grad Cr Hdr is 63 wide.
                NewItem.width = 63; //DEFAULT
                NewItem.height = 15;

                System.Web.UI.WebControls.Label lblOut53 = new System.Web.UI.WebControls.Label();
                lblOut53 = df.LabelItemFormSettings(NewItem, ItemList.Count());
                lblOut53.ID = "ctl00_ContentPlaceHolder_main_" + lblOut53.ID.ToString();
                NewId = lblOut53.ID.ToString();

                HtmlOut = df.RenderControl(lblOut53);
            }
            else if (NewItem.type.Equals("<<Grad Cr>>"))
            {
                // Grad Cr is 63 wide.
                NewItem.width = 63; //DEFAULT
                NewItem.height = 15;

                System.Web.UI.WebControls.Label lblOut54 = new System.Web.UI.WebControls.Label();
                lblOut54 = df.LabelItemFormSettings(NewItem, ItemList.Count());
                lblOut54.ID = "ctl00_ContentPlaceHolder_main_" + lblOut54.ID.ToString();
                NewId = lblOut54.ID.ToString();

                HtmlOut = df.RenderControl(lblOut54);
            }
            else if (NewItem.type.Equals("Honor Roll Status"))
            {
                // This type is matched without angle brackets. Its width is 434 - 70 = 364. Text
                // gets a one-element array here so that Text[0] exists when it is written at the
                // end of the branch.
                NewItem.width = 434 - 70; //DEFAULT
                NewItem.height = 15;
                NewItem.Text = new string[1] { "" };

                System.Web.UI.WebControls.Label lblOut55 = new System.Web.UI.WebControls.Label();
                lblOut55 = df.LabelItemFormSettings(NewItem, ItemList.Count());
                lblOut55.ID = "ctl00_ContentPlaceHolder_main_" + lblOut55.ID.ToString();
                NewId = lblOut55.ID.ToString();

                // The fixed message is encoded and set on the control after the builder returns.
                // It overrides whatever text LabelItemFormSettings put there.
                lblOut55.Text = HttpUtility.HtmlEncode(@"Congratulations! You have been named to the <<Honor Roll>> Honor Roll.");

                // The HTML is rendered here, before the string work below. That work affects only
                // the saved item, not the markup returned to the caller.
                HtmlOut = df.RenderControl(lblOut55);

                // Each Replace call reads lblOut55.Text rather than temp2, so temp2 ends up as the
                // label text with only &nbsp; changed to a space. The message contains no &nbsp;,
                // so temp2 equals the encoded message, with &lt;&lt; and &gt;&gt; around Honor
                // Roll.
                string temp2 = lblOut55.Text.Replace("\n", "&#x0D;&#x0A;");
                temp2 = lblOut55.Text.Replace("<br/>", "&#x0D;&#x0A;");
                temp2 = lblOut55.Text.Replace("<br>", "&#x0D;&#x0A;");
                temp2 = lblOut55.Text.Replace("&nbsp;", " ");

                // The encoded message is stored as the item's first text line, replacing the empty
                // string placed at the start of the branch.
                NewItem.Text[0] = temp2;
            }
            else if (NewItem.type.Equals("<<Messages>>"))
            {
                // Messages is 434 wide, the widest default here and 70 more than Honor Roll
                // Status.
                NewItem.width = 434;
                NewItem.height = 15;

                System.Web.UI.WebControls.Label lblOut56 = new System.Web.UI.WebControls.Label();
                lblOut56 = df.LabelItemFormSettings(NewItem, ItemList.Count());
                lblOut56.ID = "ctl00_ContentPlaceHolder_main_" + lblOut56.ID.ToString();
                NewId = lblOut56.ID.ToString();

                HtmlOut = df.RenderControl(lblOut56);
            }
            else if (NewItem.type.Equals("<<Class Rank Hdr>>"))
            {
                // Class Rank Hdr is 42 wide, the same as Class Rank.
                NewItem.width = 42; //DEFAULT
                NewItem.height = 15;

                System.Web.UI.WebControls.Label lblOut57 = new System.Web.UI.WebControls.Label();
                lblOut57 = df.LabelItemFormSettings(NewItem, ItemList.Count());
                lblOut57.ID = "ctl00_ContentPlaceHolder_main_" + lblOut57.ID.ToString();
                NewId = lblOut57.ID.ToString();

                HtmlOut = df.RenderControl(lblOut57);
            }
            else if (NewItem.type.Equals("<<Class Rank>>"))
            {
                // Class Rank is 42 wide.
                NewItem.width = 42; //DEFAULT
                NewItem.height = 15;

                System.Web.UI.WebControls.Label lblOut58 = new System.Web.UI.WebControls.Label();
                lblOut58 = df.LabelItemFormSettings(NewItem, ItemList.Count());
                lblOut58.ID = "ctl00_ContentPlaceHolder_main_" + lblOut58.ID.ToString();
                NewId = lblOut58.ID.ToString();

                HtmlOut = df.RenderControl(lblOut58);
            }
            else if (NewItem.type.Equals("<<Term GPA Hdr>>"))
            {
                // Term GPA Hdr is 56 wide. The term and year GPA header and value fields all use
                // 56.
                NewItem.width = 56; //DEFAULT
                NewItem.height = 15;

                System.Web.UI.WebControls.Label lblOut59 = new System.Web.UI.WebControls.Label();
                lblOut59 = df.LabelItemFormSettings(NewItem, ItemList.Count());
                lblOut59.ID = "ctl00_ContentPlaceHolder_main_" + lblOut59.ID.ToString();
                NewId = lblOut59.ID.ToString();

                HtmlOut = df.RenderControl(lblOut59);
            }
            else if (NewItem.type.Equals("<<Term GPA>>"))
            {
                // Term GPA is 56 wide.
                NewItem.width = 56; //DEFAULT
                NewItem.height = 15;

                System.Web.UI.WebControls.Label lblOut60 = new System.Web.UI.WebControls.Label();
                lblOut60 = df.LabelItemFormSettings(NewItem, ItemList.Count());
                lblOut60.ID = "ctl00_ContentPlaceHolder_main_" + lblOut60.ID.ToString();
                NewId = lblOut60.ID.ToString();

                HtmlOut = df.RenderControl(lblOut60);
            }
            else if (NewItem.type.Equals("<<Year GPA Hdr>>"))
            {
                // Year GPA Hdr is 56 wide.
                NewItem.width = 56;
                NewItem.height = 15;

                System.Web.UI.WebControls.Label lblOut61 = new System.Web.UI.WebControls.Label();
                lblOut61 = df.LabelItemFormSettings(NewItem, ItemList.Count());
                lblOut61.ID = "ctl00_ContentPlaceHolder_main_" + lblOut61.ID.ToString();
                NewId = lblOut61.ID.ToString();

                HtmlOut = df.RenderControl(lblOut61);
            }
            else if (NewItem.type.Equals("<<Year GPA>>"))
            {
                // Year GPA is 56 wide.
                NewItem.width = 56; //DEFAULT
                NewItem.height = 15;

                System.Web.UI.WebControls.Label lblOut62 = new System.Web.UI.WebControls.Label();
                lblOut62 = df.LabelItemFormSettings(NewItem, ItemList.Count());
                lblOut62.ID = "ctl00_ContentPlaceHolder_main_" + lblOut62.ID.ToString();
                NewId = lblOut62.ID.ToString();

                HtmlOut = df.RenderControl(lblOut62);
            }

            else if (NewItem.type.Equals("<<Test Name>>"))
            {
                // Test Name sets only the height, so the caller's Width stays as the item's width.
                // It is built through BuildTestNameItem rather than LabelItemFormSettings.
                NewItem.height = 15;

                System.Web.UI.WebControls.Label lblOut63 = new System.Web.UI.WebControls.Label();
                lblOut63 = df.BuildTestNameItem(NewItem, ItemList.Count());
                lblOut63.ID = "ctl00_ContentPlaceHolder_main_" + lblOut63.ID.ToString();
                NewId = lblOut63.ID.ToString();

                HtmlOut = df.RenderControl(lblOut63);
            }
            else if (NewItem.type.Equals("<<Test Score>>"))
            {
                // Test Score uses the same BuildTestNameItem builder as Test Name, but fixes the
                // width at 70.
                NewItem.width = 70; //DEFAULT
                NewItem.height = 15;

                System.Web.UI.WebControls.Label lblOut64 = new System.Web.UI.WebControls.Label();
                lblOut64 = df.BuildTestNameItem(NewItem, ItemList.Count());
                lblOut64.ID = "ctl00_ContentPlaceHolder_main_" + lblOut64.ID.ToString();
                NewId = lblOut64.ID.ToString();

                HtmlOut = df.RenderControl(lblOut64);
            }
            else if (NewItem.type.Contains("<<Custom Field "))
            {
                // Custom fields are matched by substring, not by exact type. The label text starts
                // as a generic placeholder and is replaced by the looked-up name only when a
                // number can be read from the type. Width and height stay as the caller passed
                // them.
                string cffld = "<<Custom Field>>";
                int tempint = 0;
                string cfstr = NewItem.type;

                // Contains matches the marker anywhere, but a number is read only when the type
                // starts with it. For "x<<Custom Field 2>>" this test fails and the label keeps
                // the generic placeholder.
                if (cfstr.IndexOf("<<Custom Field ") == 0)
                {
                    // Replace removes every occurrence. For "<<Custom Field 12>>" the first call
                    // leaves "12>>", the second leaves "12", and Convert.ToInt32 yields 12.
                    cfstr = cfstr.Replace("<<Custom Field ", "");
                    cfstr = cfstr.Replace(">>", "");

                    // The try covers both the conversion and the lookup, so any failure in either
                    // one falls back to the placeholder. "<<Custom Field A>>" leaves "A", and
                    // "<<Custom Field >>" leaves an empty string. Both throw FormatException in
                    // Convert.ToInt32, and so does a number too large for an int.
                    try
                    {
                        tempint = Convert.ToInt32(cfstr);
                        cffld = df.GetCustomFieldName(tempint);
                    }
                    catch
                    {
                        cffld = "<<Custom Field>>"; //DEFAULT
                    }
                }

                // The builder's result replaces the empty Label created on the line before. The
                // label text is then overwritten with the resolved name before renaming and
                // rendering.
                System.Web.UI.WebControls.Label lblOut65 = new System.Web.UI.WebControls.Label();
                lblOut65 = df.LabelItemFormSettings(NewItem, ItemList.Count());
                // The resolved or placeholder name is HTML-encoded and set on the control only.
                // NewItem keeps its original type string, so the saved item still names the field
                // by number.
                lblOut65.Text = HttpUtility.HtmlEncode(cffld);
                lblOut65.ID = "ctl00_ContentPlaceHolder_main_" + lblOut65.ID.ToString();
                NewId = lblOut65.ID.ToString();

                HtmlOut = df.RenderControl(lblOut65);
            }
            else if (NewItem.type.Contains("<<Health Custom Field "))
            {
                // The health family is checked after the plain family. "<<Health Custom Field 2>>"
                // does not contain "<<Custom Field " because "Health " sits between the brackets
                // and "Custom", so such types reach this branch rather than the one above.
                string cffld = "<<Health Custom Field>>";
                int tempint = 0;
                string cfstr = NewItem.type;

                if (cfstr.IndexOf("<<Health Custom Field ") == 0)
                {
                    // The same two-step strip as the plain family: "<<Health Custom Field 4>>"
                    // becomes "4>>" and then "4", and GetHealthCustomFieldName is asked for 4.
                    cfstr = cfstr.Replace("<<Health Custom Field ", "");
                    cfstr = cfstr.Replace(">>", "");

                    // Any conversion or lookup failure leaves the health placeholder as the label
                    // text.
                    try
                    {
                        tempint = Convert.ToInt32(cfstr);
                        cffld = df.GetHealthCustomFieldName(tempint);
                    }
                    catch
                    {
                        cffld = "<<Health Custom Field>>"; //DEFAULT
                    }
                }

                // The builder's result is used directly here, with no empty Label created first.
                // The text override, renaming and rendering then follow the same order as in the
                // plain family.
                System.Web.UI.WebControls.Label lblOut66 = df.LabelItemFormSettings(NewItem, ItemList.Count());
                lblOut66.Text = HttpUtility.HtmlEncode(cffld);
                lblOut66.ID = "ctl00_ContentPlaceHolder_main_" + lblOut66.ID.ToString();
                NewId = lblOut66.ID.ToString();

                HtmlOut = df.RenderControl(lblOut66);
            }

            // The item is appended only after the builder has run with the pre-append count. With
            // 3 items before the call, the builder got index 3 and the new item now sits at
            // position 3.
            ItemList.Add(NewItem);
            // The list is turned back into an array and replaces the form's items. The Cast does
            // not convert anything, because the list already holds that type.
            CurrentForm.FormItems = ItemList.Cast<MelveTor.ReportCardFormFormItem>().ToArray();
            // Writing the form back keeps the session key pointing at the updated form.
            HttpContext.Current.Session["CurrentForm"] = CurrentForm;
            // InsertUndo is called only after the item is in the form and the session is updated.
            // It receives the full updated form and false.
            Design_Report_Card_Forms.InsertUndo(CurrentForm, false);

            // The entry pairs the prefixed id with the HTML rendered from the control that carries
            // that same id. Both are empty strings when no branch matched.
            OutputList.Add(new AddFormItem
            {
                itemID = NewId,
                itemhtml = HtmlOut
            });

            // The list always holds exactly this one entry.
            return OutputList;
        }
    }
}
