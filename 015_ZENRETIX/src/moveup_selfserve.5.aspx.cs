/*
 * Runs the numbers, modules, requests and confirm steps of the self-serve move-up page. Each
 * handler reads what was posted, checks it against the current license and settings, stores the
 * result under Session keys such as MoveUp_ModulePicks and MoveUp_DistrictRequests, and then
 * redraws a step. ShowConfirmStep rebuilds its summary from those Session entries and from counts
 * kept in ViewState. The district's picks are filtered again there, so the summary shows only what
 * is still allowed. The new-building boxes are redrawn only through BindNewBuildings. That method
 * sets the newBuildingsMissing field before binding, because the repeater's ItemDataBound reads
 * the field to outline blank boxes.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Web.UI;
using System.Web.UI.WebControls;
using TelmeLio;
using VellaRio;
using Material_UI_Controls = ZENRETIX.Material_UI_Controls;

public partial class moveup_selfserve : System.Web.UI.Page
{
    /// <summary>
    /// Saves what was posted without checking it, so the district can go back to the where step
    /// without losing picks. Module picks are put through AllowedModuleRequests and turned back
    /// into a dictionary, so Session holds only modules that are still offered.
    /// </summary>
    protected void btn_numbers_back_Click(object sender, EventArgs e)
    {
        // When StillAllowed fails, the handler returns before anything is saved or redrawn.
        if (!StillAllowed()) { return; }
        Session["MoveUp_ModulePicks"] = ModulePicksOf(AllowedModuleRequests(PostedModulePicks()));
        List<int> _;
        // Blank name positions are thrown away here: going back never needs the new-building names
        // filled in.
        Session["MoveUp_DistrictRequests"] = PostedDistrictRequests(out _);
        ShowWhereStep();
    }

    /// <summary>
    /// Saves the posted picks first, so they are kept even when the checks below stop the step. The
    /// confirm step opens only when the numbers are unchanged, every note is checked, the agree box
    /// is checked and no new-building name is blank.
    /// </summary>
    protected void btn_numbers_next_Click(object sender, EventArgs e)
    {
        if (!StillAllowed()) { return; }
        Session["MoveUp_ModulePicks"] = ModulePicksOf(AllowedModuleRequests(PostedModulePicks()));
        List<int> blank;
        Session["MoveUp_DistrictRequests"] = PostedDistrictRequests(out blank);
        // The signature stored in ViewState when the page was drawn is compared with one computed
        // now. If it is missing or different, the step is redrawn and stops here, and
        // MoveUp_ReviewedSignature is not updated.
        if (ViewState["MoveUp_NumbersSignature"] == null
            || ViewState["MoveUp_NumbersSignature"].ToString() != GridSignature())
        {
            ShowNumbersStep();
            lbl_numbers_error.Text = "Something changed while this page was open. Please check the numbers again.";
            lbl_numbers_error.Visible = true;
            return;
        }
        // Stays true when cbl_warnings has no items, so a grid with no notes needs only the agree
        // box.
        bool allChecked = true;
        foreach (ListItem item in cbl_warnings.Items)
        {
            if (!item.Selected) { allChecked = false; }
        }
        // The mw_missing class is added to the card only when a note is left unchecked, and the
        // agree panel below works the same way.
        pnl_warnings.CssClass = "mw_card mw_question" + ((allChecked) ? "" : " mw_missing");
        pnl_numbers_ok.CssClass = "mw_agree" + ((cb_numbers_ok.Checked) ? "" : " mw_missing");
        // Redraws the boxes with the blank positions so their fields get outlined. blank is filled
        // only when cb_req_buildings is checked, so an unchecked box never raises a name problem.
        BindNewBuildings(PostedNewBuildingNames(), blank);
        string namesProblem = "";
        if (blank.Count > 0)
        {
            // The wording depends on the box count: one box gives "Please type the new building's
            // name", two or more give "Please type a name in each new building's box". The text
            // ends in a space so that another message can follow it.
            namesProblem = ((rpt_new_buildings.Items.Count == 1) ? "Please type the new building's name" : "Please type a name in each new building's box") + ", or uncheck “We're adding a new building next year.” ";
        }
        if (!allChecked || !cb_numbers_ok.Checked || blank.Count > 0)
        {
            // With both checks missing, both asks go in one sentence. When only names are missing,
            // the last branch trims the trailing space from namesProblem.
            if (!allChecked && !cb_numbers_ok.Checked)
            { lbl_numbers_error.Text = namesProblem + "Please check the box next to each note, and the box that says the numbers look right."; }
            else if (!allChecked)
            { lbl_numbers_error.Text = namesProblem + "Please check the box next to each note."; }
            else if (!cb_numbers_ok.Checked)
            { lbl_numbers_error.Text = namesProblem + "Please check the box that says the numbers look right."; }
            else { lbl_numbers_error.Text = namesProblem.Trim(); }
            lbl_numbers_error.Visible = true;
            // Builds a space-separated list for data-mw-missing, always in the order names, notes,
            // agree. For example, blank names plus an unchecked note give "names notes".
            List<string> problems = new List<string>();
            if (blank.Count > 0) { problems.Add("names"); }
            if (!allChecked) { problems.Add("notes"); }
            if (!cb_numbers_ok.Checked) { problems.Add("agree"); }
            lbl_numbers_error.Attributes["data-mw-missing"] = string.Join(" ", problems.ToArray());
            update_panel_controls.Update();
            // Only the first problem gets the outline and focus, in the order name box, then note,
            // then agree box. The index check keeps the repeater lookup inside its item count.
            if (blank.Count > 0 && blank[0] < rpt_new_buildings.Items.Count)
            {
                RepeaterItem firstBlank = rpt_new_buildings.Items[blank[0]];
                ShowMissing(firstBlank.FindControl("pnl_field_new_building"),
                            BoxInputID(firstBlank.FindControl("txt_new_building")));
            }
            else if (!allChecked)
            {
                // a missing check in cbl_warnings renders as an input with index 0, 1, ...
                int firstUnchecked = 0;
                // Stops at the last index even if that item is selected. Since allChecked is false
                // here, one item is unchecked and the loop stops on it. With three notes where 0
                // and 1 are checked, firstUnchecked ends at 2.
                while (firstUnchecked < cbl_warnings.Items.Count - 1
                       && cbl_warnings.Items[firstUnchecked].Selected)
                {
                    firstUnchecked += 1;
                }
                // The client id of the first unchecked note is built from the list's ClientID, an
                // underscore and the index, for example ClientID_2.
                ShowMissing(pnl_warnings, cbl_warnings.ClientID + "_" + firstUnchecked.ToString());
            }
            else if (!cb_numbers_ok.Checked)
            {
                ShowMissing(pnl_numbers_ok, InnerCheckBox(cb_numbers_ok).ClientID);
            }
            return;
        }
        // Records which grid the district reviewed, using the same GridSignature compared above,
        // just before moving on to the confirm step.
        Session["MoveUp_ReviewedSignature"] = GridSignature();
        ShowConfirmStep();
    }

    /// <summary>
    /// Returns the buildings that modules can be asked for, the district first.
    /// </summary>
    protected List<ModuleBuilding> ModuleBuildings()
    {
        // Convert.ToInt16 turns a missing Session value into 0, and then both loops are skipped
        // and the list comes back empty.
        short count = Convert.ToInt16(Session["numOfZENRETIX_Buildings"]);
        Dictionary<string, Lic_Specs_thread_safe.SchoolSpecsData> nextLicense = NextYearLicense();
        HashSet<string> inUse = ModulesInUse();

        // First pass: collects each Scope_Both module licensed at any real building. Entries
        // numbered "000" are skipped. The list is used later to keep the district entry from
        // offering those modules.
        List<string> districtModules = new List<string>();
        for (int i = 0; i < (int)count; i++)
        {
            Lic_Specs_thread_safe.SchoolSpecsData spec = Lic_Specs.GetABuildingSpecsByIndex(i);
            if (spec.lic_Number == "000") { continue; }
            foreach (ModuleChoice choice in ModuleChoices)
            {
                if (choice.Scope == Scope_Both && HasModule(spec, choice.Key) && !districtModules.Contains(choice.Key))
                {
                    districtModules.Add(choice.Key);
                }
            }
        }

        // Second pass: builds one entry for each distinct license number. Later specs with a
        // number already seen are skipped.
        List<ModuleBuilding> result = new List<ModuleBuilding>();
        List<string> seen = new List<string>();
        for (int i = 0; i < (int)count; i++)
        {
            Lic_Specs_thread_safe.SchoolSpecsData spec = Lic_Specs.GetABuildingSpecsByIndex(i);
            string number = spec.lic_Number;
            if (seen.Contains(number)) { continue; }
            seen.Add(number);

            ModuleBuilding building = new ModuleBuilding();
            building.Number = number;
            building.Name = spec.lic_Name;
            building.Available = new List<ModuleChoice>();
            building.NotOffered = new Dictionary<string, string>();
            // scope holds the scope this entry cannot take. The "000" district entry turns down
            // Scope_Building choices, and every other building turns down Scope_District choices,
            // so Scope_Both choices pass this first test for both.
            string scope = (number == "000") ? Scope_Building : Scope_District;
            foreach (ModuleChoice choice in ModuleChoices)
            {
                // The tests run in order and the first one that matches records its reason in
                // NotOffered. A choice is Available only when no test matches.
                if (choice.Scope == scope) { building.NotOffered[choice.Key] = (choice.Scope == Scope_District) ? "district-only module" : "building-only module"; continue; }
                if (HasModule(spec, choice.Key)) { building.NotOffered[choice.Key] = "already licensed"; continue; }
                // Checks the license for next year under the same building number, when there is
                // one.
                if (nextLicense.ContainsKey(number) && HasModule(nextLicense[number], choice.Key)) { building.NotOffered[choice.Key] = "already on in next year's license"; continue; }
                if (inUse.Contains(number + "|" + choice.Key)) { building.NotOffered[choice.Key] = "in use, so the move-up keeps it on"; continue; }
                // Applies only to the district entry. A Scope_Both module already on at any
                // building is not offered again for the district.
                if (number == "000" && districtModules.Contains(choice.Key)) { building.NotOffered[choice.Key] = "a building in the district already has it"; continue; }
                building.Available.Add(choice);
            }
            // The district entry always goes first, whatever its position in the license.
            if (number == "000") { result.Insert(0, building); }
            else { result.Add(building); }
        }
        return result;
    }

    protected void rpt_modules_ItemDataBound(object sender, RepeaterItemEventArgs e)
    {
        // Header, footer and separator rows have no DataItem building, so they are skipped.
        if (e.Item.ItemType != ListItemType.Item && e.Item.ItemType != ListItemType.AlternatingItem) { return; }
        ModuleBuilding building = (ModuleBuilding)e.Item.DataItem;
        CheckBoxList boxes = (CheckBoxList)e.Item.FindControl("cbl_modules");
        // Earlier picks from Session restore the checked state of boxes whose building number and
        // key both match.
        Dictionary<string, List<string>> picks = (Dictionary<string, List<string>>)Session["MoveUp_ModulePicks"];
        foreach (ModuleChoice choice in building.Available)
        {
            ListItem item = new ListItem(H(choice.Name), choice.Key);
            item.Selected = picks != null && picks.ContainsKey(building.Number) && picks[building.Number].Contains(choice.Key);
            boxes.Items.Add(item);
        }
        // A building with nothing available shows no list at all.
        boxes.Visible = building.Available.Count > 0;
    }

    /// <summary>
    /// What the district checked, by building number.
    /// </summary>
    protected Dictionary<string, List<string>> PostedModulePicks()
    {
        // Gives one entry per repeater row that has at least one box checked, keyed by the row's
        // hidden building number. Rows with nothing checked are left out.
        Dictionary<string, List<string>> picks = new Dictionary<string, List<string>>();
        foreach (RepeaterItem item in rpt_modules.Items)
        {
            HiddenField number = (HiddenField)item.FindControl("hdn_module_bldg");
            CheckBoxList boxes = (CheckBoxList)item.FindControl("cbl_modules");
            List<string> keys = new List<string>();
            foreach (ListItem box in boxes.Items)
            {
                if (box.Selected) { keys.Add(box.Value); }
            }
            if (keys.Count > 0) { picks[number.Value] = keys; }
        }
        return picks;
    }

    /// <summary>
    /// Logs each pick that cannot be honored and returns requests built only from each building's
    /// Available choices, so unknown buildings and unavailable keys drop out.
    /// </summary>
    protected List<MoveUpModuleRequest> AllowedModuleRequests(Dictionary<string, List<string>> picks)
    {
        List<MoveUpModuleRequest> requests = new List<MoveUpModuleRequest>();
        // Returns early for null or empty picks, so the license isn't read when there is nothing
        // to check.
        if (picks == null || picks.Count == 0) { return requests; }
        List<ModuleBuilding> buildings = ModuleBuildings();

        foreach (string number in picks.Keys)
        {
            ModuleBuilding building = null;
            foreach (ModuleBuilding candidate in buildings)
            {
                if (candidate.Number == number) { building = candidate; }
            }
            foreach (string key in picks[number])
            {
                // A building number missing from the license gets its own reason. Otherwise WhyNot
                // gives the reason, and a non-empty one is logged.
                string problem = (building == null) ? "no such building in the license" : building.WhyNot(key);
                if (problem.Length > 0)
                {
                    WriteRunLog("MODULE REQUEST LEFT OUT", MoveUpSignature.Clean(number, 10) + " " + MoveUpSignature.Clean(key, 40) + ": " + problem);
                }
            }
        }

        // Requests come out in ModuleBuildings order, district first, not in the order of the
        // picks. A key picked twice is still added once, because each Available choice is checked
        // only once.
        foreach (ModuleBuilding building in buildings)
        {
            if (!picks.ContainsKey(building.Number)) { continue; }
            MoveUpModuleRequest request = new MoveUpModuleRequest();
            request.Number = building.Number;
            request.Name = building.Name;
            foreach (ModuleChoice choice in building.Available)
            {
                if (picks[building.Number].Contains(choice.Key))
                {
                    MoveUpModule module = new MoveUpModule();
                    module.Key = choice.Key;
                    module.Name = choice.Name;
                    request.Modules.Add(module);
                }
            }
            // A building whose picks were all turned down gets no request.
            if (request.Modules.Count > 0) { requests.Add(request); }
        }
        return requests;
    }

    /// <summary>
    /// Turns requests back into the building-to-keys shape used in Session. A round trip through
    /// AllowedModuleRequests therefore removes picks that are no longer valid.
    /// </summary>
    protected static Dictionary<string, List<string>> ModulePicksOf(List<MoveUpModuleRequest> requests)
    {
        Dictionary<string, List<string>> picks = new Dictionary<string, List<string>>();
        foreach (MoveUpModuleRequest request in requests)
        {
            List<string> keys = new List<string>();
            foreach (MoveUpModule module in request.Modules) { keys.Add(module.Key); }
            picks[request.Number] = keys;
        }
        return picks;
    }

    /// <summary>
    /// Joins the module names of one request, in the order they were added, through JoinWithAnd.
    /// </summary>
    protected static string ModuleNamesText(MoveUpModuleRequest request)
    {
        List<string> names = new List<string>();
        foreach (MoveUpModule module in request.Modules) { names.Add(module.Name); }
        return JoinWithAnd(names);
    }

    // --- District requests ---

    /// <summary>
    /// Shows the district's saved requests in the request boxes.
    /// </summary>
    protected void ShowDistrictRequests(MoveUpDistrictRequests requests)
    {
        // Online Payments is offered only when it is not already on. The answer is kept in
        // ViewState, so PostedDistrictRequests uses the same answer on later postbacks.
        bool paymentsOffered = !OnlinePaymentsIsOn();
        ViewState["MoveUp_PaymentsOffered"] = paymentsOffered;
        ph_req_payments.Visible = paymentsOffered;
        // A saved request for payments shows as checked only while payments are still offered.
        cb_req_payments.Checked = paymentsOffered && requests.OnlinePayments;
        cb_req_sandbox.Checked = requests.Sandbox;
        cb_req_buildings.Checked = requests.NewBuildings.Count > 0;
        List<string> names = new List<string>(requests.NewBuildings);
        // There is always at least one box, so checking the new-building box shows a field to type
        // in.
        if (names.Count == 0) { names.Add(""); }
        BindNewBuildings(names, null);
        pnl_req_buildings.Visible = cb_req_buildings.Checked;
        txt_req_note.Text = requests.Note;
    }

    /// <summary>
    /// Fills the new-building boxes. A box with a problem is marked.
    /// </summary>
    protected void BindNewBuildings(List<string> names, List<int> missing)
    {
        // Must be set before DataBind, because rpt_new_buildings_ItemDataBound reads it for each
        // row. A null argument means no box is marked.
        newBuildingsMissing = missing ?? new List<int>();
        rpt_new_buildings.DataSource = names;
        rpt_new_buildings.DataBind();
        // The add button is hidden at five boxes, the same cap used by PostedNewBuildingNames and
        // btn_add_building_Click.
        btn_add_building.Visible = names.Count < 5;
    }

    protected void rpt_new_buildings_ItemDataBound(object sender, RepeaterItemEventArgs e)
    {
        if (e.Item.ItemType != ListItemType.Item && e.Item.ItemType != ListItemType.AlternatingItem) { return; }
        Panel field = (Panel)e.Item.FindControl("pnl_field_new_building");
        Material_UI_Controls.Material_TextBox box = (Material_UI_Controls.Material_TextBox)e.Item.FindControl("txt_new_building");
        Button remove = (Button)e.Item.FindControl("btn_remove_building");
        // Reads back the list just given to DataSource, to know how many boxes are being drawn.
        List<string> names = (List<string>)rpt_new_buildings.DataSource;
        // A single box gets an unnumbered placeholder. Otherwise numbering starts at 1, so
        // ItemIndex 1 shows "Name of new building 2".
        box.Placeholder_Text = (names.Count == 1) ? "Name of the new building" : "Name of new building " + (e.Item.ItemIndex + 1).ToString();
        box.Text = (string)e.Item.DataItem;
        SetBoxAttributes(box, "autocomplete", "off");
        MarkMissing(field, newBuildingsMissing.Contains(e.Item.ItemIndex));
        // The remove button is hidden when there is only one box, so at least one box always
        // stays.
        remove.Visible = names.Count > 1;
        // The row index travels in CommandArgument to rpt_new_buildings_ItemCommand.
        remove.CommandArgument = e.Item.ItemIndex.ToString();
        remove.Attributes["aria-label"] = "Remove new building " + (e.Item.ItemIndex + 1).ToString();
        remove.ToolTip = remove.Attributes["aria-label"];
    }

    protected void rpt_new_buildings_ItemCommand(object source, RepeaterCommandEventArgs e)
    {
        if (!StillAllowed()) { return; }
        List<string> names = PostedNewBuildingNames();
        int remove;
        // Ignores other commands, an index that won't parse or is out of range, and any attempt to
        // remove the last remaining box.
        if (e.CommandName != "remove" || !int.TryParse(e.CommandArgument.ToString(), out remove) || remove < 0 || remove >= names.Count || names.Count < 2)
        { return; }
        names.RemoveAt(remove);
        BindNewBuildings(names, null);
        update_panel_controls.Update();
        // Focus goes to the box that now sits in the removed slot, or to the new last box.
        // Removing index 2 of three leaves two names, and Math.Min(2, 1) picks index 1.
        FocusAfterRedraw(BoxInputID(rpt_new_buildings.Items[Math.Min(remove, names.Count - 1)].FindControl("txt_new_building")));
    }

    /// <summary>
    /// The new-building names as the district typed them, blanks included.
    /// </summary>
    protected List<string> PostedNewBuildingNames()
    {
        List<string> names = new List<string>();
        foreach (RepeaterItem item in rpt_new_buildings.Items)
        {
            // Keeps at most five names, even if more rows were posted.
            if (names.Count < 5)
            {
                Material_UI_Controls.Material_TextBox box = (Material_UI_Controls.Material_TextBox)item.FindControl("txt_new_building");
                names.Add(MoveUpSignature.Clean(box.Text, 60));
            }
        }
        return names;
    }

    protected void cb_req_buildings_CheckedChanged(object sender, EventArgs e)
    {
        if (!StillAllowed()) { return; }
        List<string> names = PostedNewBuildingNames();
        // Makes sure a box exists when the section is first opened.
        if (names.Count == 0) { names.Add(""); }
        BindNewBuildings(names, null);
        pnl_req_buildings.Visible = cb_req_buildings.Checked;
        update_panel_controls.Update();
        // When checked, focus goes to the first name box. When unchecked, focus goes back to the
        // checkbox itself, since the panel is hidden.
        FocusAfterRedraw((cb_req_buildings.Checked) ? BoxInputID(rpt_new_buildings.Items[0].FindControl("txt_new_building")) : InnerCheckBox(cb_req_buildings).ClientID);
    }

    /// <summary>
    /// Adds another box for a new building, up to five.
    /// </summary>
    protected void btn_add_building_Click(object sender, EventArgs e)
    {
        if (!StillAllowed()) { return; }
        List<string> names = PostedNewBuildingNames();
        // At five boxes nothing is added, but the list is still redrawn and focus still goes to
        // the last box.
        if (names.Count < 5) { names.Add(""); }
        BindNewBuildings(names, null);
        update_panel_controls.Update();
        FocusAfterRedraw(BoxInputID(rpt_new_buildings.Items[rpt_new_buildings.Items.Count - 1].FindControl("txt_new_building")));
    }

    // --- Shared client script bits ---

    /// <summary>
    /// The client id of the box's editable text input.
    /// </summary>
    protected static string BoxInputID(System.Web.UI.Control box)
    {
        // Derives the id from a fixed suffix on the control's ClientID, not from a lookup.
        return box.ClientID + "_material_textbox";
    }

    /// <summary>
    /// The client id of the box's helper line.
    /// </summary>
    protected static string BoxHelperID(System.Web.UI.Control box)
    {
        return box.FindControl("material_textbox_helper").ClientID;
    }

    protected static void SetBoxAttributes(Material_UI_Controls.Material_TextBox box, params string[] namesAndValues)
    {
        TextBox input = (TextBox)box.FindControl("material_textbox");
        // Reads the arguments as name and value pairs. An odd trailing name has no value and is
        // ignored, so ("autocomplete", "off") sets one attribute.
        for (int i = 0; i + 1 < namesAndValues.Length; i += 2)
        {
            input.Attributes[namesAndValues[i]] = namesAndValues[i + 1];
        }
    }

    protected static CheckBox InnerCheckBox(Material_UI_Controls.Material_Checkbox box)
    {
        return (CheckBox)box.FindControl("cb_material_checkbox");
    }

    /// <summary>
    /// Puts the cursor in the given field once the update panel is redrawn.
    /// </summary>
    protected void FocusAfterRedraw(string clientID)
    {
        // setTimeout with a delay of 0 runs the focus after the partial-page update has placed the
        // new controls. If no element has that id, nothing happens.
        ScriptManager.RegisterStartupScript(update_panel_controls, typeof(Page), "MoveUpFocusField", "setTimeout(function () { var f = document.getElementById('" + clientID + "'); if (f) f.focus(); }, 0);", true);
    }

    /// <summary>
    /// What the district checked. The positions of blank new-building names come back in blank.
    /// </summary>
    protected MoveUpDistrictRequests PostedDistrictRequests(out List<int> blank)
    {
        MoveUpDistrictRequests requests = new MoveUpDistrictRequests();
        blank = new List<int>();
        // With the new-building box unchecked, typed names are ignored and blank stays empty.
        if (cb_req_buildings.Checked)
        {
            List<string> names = PostedNewBuildingNames();
            for (int i = 0; i < names.Count; i++)
            {
                // Blank positions are indexes in the posted list, which match repeater item
                // indexes, and btn_numbers_next_Click relies on that to find the first blank box.
                if (names[i].Length == 0) { blank.Add(i); }
                else { requests.NewBuildings.Add(names[i]); }
            }
        }
        requests.Sandbox = cb_req_sandbox.Checked;
        // A missing ViewState value counts as not offered, which also turns off the payments
        // request on the next line.
        requests.OnlinePaymentsOffered = ViewState["MoveUp_PaymentsOffered"] != null && (bool)ViewState["MoveUp_PaymentsOffered"];
        requests.OnlinePayments = requests.OnlinePaymentsOffered && cb_req_payments.Checked;
        requests.Note = MoveUpSignature.Clean(txt_req_note.Text, 1000);
        return requests;
    }

    /// <summary>
    /// The district's asks, checked once more against what's still true. Names are cut down to five. Online Payments is dropped when it's already on, or when it wasn't offered. The note is always kept.
    /// </summary>
    protected MoveUpDistrictRequests AllowedDistrictRequests(MoveUpDistrictRequests picked)
    {
        // Starts from a fresh object, so a null argument gives the defaults.
        MoveUpDistrictRequests requests = new MoveUpDistrictRequests();
        if (picked == null) { return requests; }
        // A null name list counts as empty. Names are cleaned again, blank ones are skipped, and
        // only the first five non-blank names are kept.
        foreach (string name in picked.NewBuildings ?? new List<string>())
        {
            string cleaned = MoveUpSignature.Clean(name, 60);
            if (cleaned.Length == 0) { continue; }
            if (requests.NewBuildings.Count < 5) { requests.NewBuildings.Add(cleaned); }
        }
        requests.Sandbox = picked.Sandbox;
        requests.OnlinePaymentsOffered = picked.OnlinePaymentsOffered;
        requests.OnlinePayments = picked.OnlinePayments;
        // Checks payments against the live setting again at this point, and logs when the request
        // is dropped.
        if (requests.OnlinePayments && (!picked.OnlinePaymentsOffered || OnlinePaymentsIsOn()))
        {
            requests.OnlinePayments = false;
            WriteRunLog("ONLINE PAYMENTS REQUEST LEFT OUT", "Online Payments is already turned on, or it wasn't offered");
        }
        requests.Note = MoveUpSignature.Clean(picked.Note, 1000);
        return requests;
    }

    /// <summary>
    /// True when the district already has Online Payments turned on.
    /// </summary>
    protected bool OnlinePaymentsIsOn()
    {
        // A missing table or any failure counts as "not on", so ShowDistrictRequests goes on
        // offering Online Payments, and the warning below is written.
        try
        {
            if (!SqlGenericFunctions.TableExists("OnlinePayment_settings"))
            {
                WarnOnlinePaymentsUnknown();
                return false;
            }
            DataTable rows = DataAccess.RunSqlQuerywithDataTable("SELECT COUNT(*) AS N FROM OnlinePayment_settings WHERE IsEnabled > 0;");
            return Convert.ToInt32(rows.Rows[0]["N"]) > 0;
        }
        catch (Exception)
        {
            WarnOnlinePaymentsUnknown();
            return false;
        }
    }

    protected void WarnOnlinePaymentsUnknown()
    {
        // The Session flag limits the warning to one per session.
        if (Session["MoveUp_PaymentsWarned"] != null) { return; }
        Session["MoveUp_PaymentsWarned"] = true;
        SqlGenericFunctions.WriteToErrorLogFile(SqlGenericFunctions.BuildWarningLogPath(), "Move up (self-serve) could not tell whether Online Payments is turned on, so it offered it.");
    }

    // --- Confirm, then run ---

    protected void ShowConfirmStep()
    {
        // Counts come from ViewState. Convert.ToInt32 turns a missing value into 0, which hides
        // the catch-up, adult and graduating lines.
        string next = YearLongText(NextYearAsOfFall());
        string touse = YearLongText(ThisYearAsOfFall());
        int moving = Convert.ToInt32(ViewState["MoveUp_StudentsMoving"]);
        int catchUp = Convert.ToInt32(ViewState["MoveUp_CatchUp"]);
        int adults = Convert.ToInt32(ViewState["MoveUp_AdultsMoving"]);
        int graduating = Convert.ToInt32(ViewState["MoveUp_Graduating"]);
        StagePlan plan = PlanForToday();
        // For a partial or later run, the text names today's buildings instead of the whole
        // district.
        bool limited = plan.Partial || plan.Later;
        string today = NamesText(NamedBuildings(plan.Buildings));

        lbl_confirm_lead.Text = (limited) ?
            "You're about to move up " + H(today) + " to " + next + "."
            : "You're about to set up " + next + " for " + H(DistrictName()) + ".";

        List<SummaryLine> lines = new List<SummaryLine>();
        // N0 adds group separators for the current culture, for example 1234 becomes "1,234". The
        // noun is singular only for exactly 1.
        lines.Add(new SummaryLine(moving.ToString("N0"), ((moving == 1) ? "student" : "students") + " will move up one grade into " + next + ", " + ((limited) ? "at " + today + "." : "to the buildings you chose.")));
        // Lists the buildings that moved up earlier, and uses "it" or "those buildings" depending
        // on how many there are.
        if (catchUp > 0) { lines.Add(new SummaryLine(catchUp.ToString("N0"), "new " + ((catchUp == 1) ? "student" : "students") + " will be added at " + NamesText(plan.MovedBefore) + ". " + OneOrMany(catchUp, "That student", "They") + " enrolled after " + ((plan.MovedBefore.Count == 1) ? "it" : "those buildings") + " moved up.")); }
        if (adults > 0) { lines.Add(new SummaryLine(adults.ToString("N0"), ((adults == 1) ? "person" : "people") + " in the Adult grade will be copied too.")); }
        if (graduating > 0) { lines.Add(new SummaryLine(graduating.ToString("N0"), ((graduating == 1) ? "senior" : "seniors") + " will graduate and won't be in " + next + ".")); }

        // Only questions for buildings in today's run are summarized. For seniors, only a Stay
        // answer adds a line.
        foreach (WhereQuestion q in GradeQuestions((Dictionary<string, string>)Session["MoveUp_GradeAnswers"]))
        {
            if (!QuestionInRun(plan, q)) { continue; }
            if (q.Seniors)
            {
                if (q.Answer == Grade_Stay) { lines.Add(new SummaryLine(q.BuildingText + ":", "your " + q.GradersText + " (" + q.StudentsText + ") will stay there in " + q.ToGradeText + " for another year.")); }
            }
            else if (q.Answer == Grade_Leave)
            {
                lines.Add(new SummaryLine(q.BuildingText + ":", "your " + q.GradersText + " (" + q.StudentsText + ") will leave the district. " + OneOrMany(q.Students, "That student", "They") + " won't be in " + next + "."));
            }
            else if (q.Answer == Grade_Stay)
            {
                lines.Add(new SummaryLine(q.BuildingText + ":", "your " + q.GradersText + " (" + q.StudentsText + ") will stay there as " + OneOrMany(q.Students, AGraderName(GradeNumberOf(q.ToGrade)), GradersName(GradeNumberOf(q.ToGrade))) + ". " + q.ToGradeText + " is new there in " + next + "."));
            }
        }
        // Group_None means not copied, an answer equal to FromGrade means staying, and any other
        // non-empty answer is a move. An empty answer adds no line.
        foreach (WhereQuestion q in GroupQuestions((Dictionary<string, string>)Session["MoveUp_GroupAnswers"], false))
        {
            if (!QuestionInRun(plan, q)) { continue; }
            string child = "your " + q.GroupText + OneOrMany(q.Students, " child (", " children (") + q.StudentsText + ")";
            if (q.Answer == Group_None)
            { lines.Add(new SummaryLine(q.BuildingText + ":", child + " won't be with us next year. " + OneOrMany(q.Students, "That child", "They") + " won't be copied into " + next + ".")); }
            else if (q.Answer == q.FromGrade)
            { lines.Add(new SummaryLine(q.BuildingText + ":", child + " will stay in " + q.GroupText + " for another year.")); }
            else if (q.Answer.Length > 0)
            { lines.Add(new SummaryLine(q.BuildingText + ":", child + " will be in " + ScreenChoiceWords(q, q.Answer) + GroupMoveText(q) + " in " + next + ".")); }
        }

        if (limited) { lines.Add(new SummaryLine("", "Your " + touse + " records stay the same. The only change there: zenretix locks " + touse + " schedules at " + today + ", so their schedules for next year get built in " + next + ".")); }
        else { lines.Add(new SummaryLine("", "Your " + touse + " records stay the same. The only change there: zenretix locks " + touse + " schedules, so next year's schedules get built in " + next + ".")); }
        if (plan.Partial) { lines.Add(new SummaryLine("Waiting for later:", ListText(plan.StillToMove) + ". They stay on " + touse + " until you move them up.")); }

        // Picks are filtered against the license again, so the summary lists only modules
        // AllowedModuleRequests still allows.
        List<MoveUpModuleRequest> modules = AllowedModuleRequests((Dictionary<string, List<string>>)Session["MoveUp_ModulePicks"]);
        foreach (MoveUpModuleRequest request in modules)
        { lines.Add(new SummaryLine(request.Name + ":", "you're adding " + ModuleNamesText(request) + " in " + next + ".")); }
        // Falls back to empty requests when Session holds none.
        MoveUpDistrictRequests districtRequests = (MoveUpDistrictRequests)Session["MoveUp_DistrictRequests"] ?? new MoveUpDistrictRequests();
        if (districtRequests.NewBuildings.Count > 0)
        { lines.Add(new SummaryLine((districtRequests.NewBuildings.Count == 1) ? "New building:" : "New buildings:", "you're letting zenretix know you're adding " + JoinWithAnd(districtRequests.NewBuildings) + " in " + next + ".")); }
        if (districtRequests.Sandbox) { lines.Add(new SummaryLine("District sandbox:", "you're asking zenretix for a test copy of your data.")); }
        if (districtRequests.OnlinePayments) { lines.Add(new SummaryLine("Online Payments:", "you're asking zenretix to add it in " + next + ".")); }
        // Set when any request needs a follow-up from zenretix, which adds the closing line below.
        // The note alone does not set it.
        bool asksToConfirm = districtRequests.NewBuildings.Count > 0 || districtRequests.Sandbox || districtRequests.OnlinePayments;
        if (modules.Count > 0)
        { lines.Add(new SummaryLine("", "The move-up turns on the modules you're adding for " + next + ", and zenretix adds them to your bill.")); }
        if (asksToConfirm)
        { lines.Add(new SummaryLine("", "zenretix gets your other requests with the move-up. Nothing else is added until zenretix sets it up. zenretix will confirm pricing.")); }
        if (districtRequests.Note.Length > 0)
        { lines.Add(new SummaryLine("Your note to zenretix:", "“" + districtRequests.Note + "”")); }
        rpt_confirm.DataSource = lines;
        rpt_confirm.DataBind();

        MoveUpAccess access = GetAccess();
        lbl_sign_statement.Text = H(SignStatement(Scope_District));
        lbl_zenretix_statement.Text = H(SignStatement("zenretix"));
        lbl_zenretix_who.Text = "You came in through zenretix Auth as " + H(ZENRETIXTechName()) + ".";
        lbl_sign_view_why.Text = H(access.WhyNot);
        // The password box is cleared each time this step is drawn.
        txt_sign_password.Text = "";
        // A UserID of -1 gets JMCADMIN wording for the password prompt.
        if (CurrentUserSettings.GetCurrentUserSettings().UserID == -1)
        {
            txt_sign_password.Placeholder_Text = "The JMCADMIN password";
            txt_sign_password.HelperText = "You signed in to zenretix as JMCADMIN today. Type the password you used to do that.";
        }
        else
        {
            txt_sign_password.Placeholder_Text = "Your zenretix password";
            txt_sign_password.HelperText = "Type the password you used to sign in to zenretix today.";
        }
        // The email is filled in only when empty, so a typed address survives redraws.
        if (txt_sign_email.Text.Trim().Length == 0) { txt_sign_email.Text = MoveUpSignature.Clean(CurrentUserSettings.GetCurrentUserSettings().EmailAddress, 120); }
        // Clears any outline left from an earlier failed submit.
        MarkMissing(pnl_field_sign_name, false);
        MarkMissing(pnl_field_sign_title, false);
        MarkMissing(pnl_field_sign_email, false);
        MarkMissing(pnl_field_sign_password, false);
        MarkMissing(pnl_field_req_name, false);
        MarkMissing(pnl_field_req_title, false);
        MarkMissing(pnl_field_req_how, false);
        MarkMissing(pnl_field_req_ticket, false);
        MarkMissing(pnl_field_req_email, false);
        ShowSignBoxes(access);
        lbl_confirm_error.Visible = false;
        lbl_confirm_error.Attributes.Remove("data-mw-missing");
        ShowStep(3, 4);
    }

    /// <summary>
    /// District signature boxes when the staff can sign; the request boxes only for zenretix, the applier.
    /// </summary>
    protected void ShowSignBoxes(MoveUpAccess access)
    {
        // Staff can sign when the access Kind is the district one. After five failed password
        // tries they see the locked panel instead.
        bool staff = access.CanRun && access.Kind == Scope_District;
        bool locked = staff && SignPasswordFailures() >= 5;
        bool apply = access.CanRun && access.Kind == "zenretix";
        pnl_sign_district.Visible = staff && !locked;
        pnl_sign_locked.Visible = locked;
        pnl_sign_zenretix.Visible = apply;
        // Anyone who cannot run the move-up gets the view panel only.
        pnl_sign_view.Visible = !access.CanRun;
        // The run button appears for unlocked staff, or for zenretix applying the move-up.
        btn_run.Visible = (staff && !locked) || apply;
        ph_run_note.Visible = (staff && !locked) || apply;
    }

    protected string SignStatement(string kind)
    {
        string next = YearLongText(NextYearAsOfFall());
        StagePlan plan = PlanForToday();
        // "it" stands for the whole district. For a partial run it is replaced by the building
        // names, giving "move up North and South" instead of "move it up".
        string today = (plan.Partial || plan.Later) ? NamesText(NamedBuildings(plan.Buildings)) : "it";
        if (kind == "zenretix") { return DistrictName() + " asked zenretix to move " + ((today == "it") ? "it up" : "up " + today) + " to " + next + "."; }
        return "I'm authorized by " + DistrictName() + " to move " + ((today == "it") ? "it up" : "up " + today) + " to " + next + ". I checked the numbers. Once it's done, only zenretix can undo it.";
    }

    protected int SignPasswordFailures()
    {
        // No counter in Session means no failures yet.
        if (Session["MoveUp_SignPasswordFailures"] == null) { return 0; }
        return Convert.ToInt32(Session["MoveUp_SignPasswordFailures"]);
    }

    /// <summary>
    /// Outlines a field holding a problem, or clears the outline.
    /// </summary>
    protected static void MarkMissing(Panel field, bool missing)
    {
        // Replaces the whole class list, so other classes on the panel are dropped.
        field.CssClass = (missing) ? "mw_field mw_missing" : "mw_field";
    }
}
