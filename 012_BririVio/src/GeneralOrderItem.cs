/*
 * Maps one order line from a query row into text and flag properties, then uses the four kind
 * flags to choose which detail table holds the line and which item type it is logged under.
 * UpdateStatus writes the new status to that table, then appends a row to
 * generalstore_order_status_log, and only then changes the in-memory status. The log step has to
 * read the old status before it is overwritten. InsertStatusLog turns every id and status into an
 * int, using 0 for text that does not parse.
 */
using System;
using System.Data;
using MySql.Data.MySqlClient;
using static IxlaRex.DataRowExtensions;

/// <summary>
/// One line of a general store order (an apparel/accessory item, a community education
/// registration, a fundraiser product or an event ticket), read from a row of the order items
/// query of GeneralOrder. Numbers and ids stay text as the query returns them.
/// </summary>
[Serializable]
public class GeneralOrderItem
{
    public string AutoSequenceID { get; set; }
    public string OrderID { get; set; }
    public string OrderStatus { get; set; }
    public string ItemID { get; set; }
    public string ItemCategoryID { get; set; }
    public string ItemName { get; set; }
    public string ItemPhoto { get; set; }
    public string Quantity { get; set; }
    public string TotalCost { get; set; }
    public string PeritemCost { get; set; }
    public string Status { get; set; }
    public string ItemStatus { get; set; }
    public string Color { get; set; }
    public string ColorID { get; set; }
    public string Size { get; set; }
    public string SizeID { get; set; }

    /// <summary>
    /// The four kind flags steer DetailTable and ItemType. If more than one is true, community
    /// education wins, then fundraiser, then event.
    /// </summary>
    public bool IsCommunityEducation { get; set; }
    public string InstructorName { get; set; }
    public string DaysOfWeek { get; set; }
    public string SessionID { get; set; }
    public string Attendee { get; set; }
    public string CancellationFee { get; set; }
    public bool HasCancellationFee { get; set; }
    public bool HasFeeDeadline { get; set; }
    public string FeeDeadlineDays { get; set; }
    public bool IsAllowCancellation { get; set; }
    public string CancellationDeadline { get; set; }
    public string SessionStartDate { get; set; }
    public string SessionDate { get; set; }
    public string SessionTime { get; set; }
    public string Location { get; set; }

    public bool IsFundraiser { get; set; }
    public string FundraiserID { get; set; }
    public string FundraiserName { get; set; }
    public string ProductID { get; set; }
    public string ProductName { get; set; }
    public string CustomMessage { get; set; }
    public string AddOns { get; set; }

    public bool IsEvent { get; set; }
    public string EventID { get; set; }
    public string EventName { get; set; }
    public string TierID { get; set; }
    public string TierName { get; set; }

    public string ReturnReason { get; set; }
    public string ReturnComments { get; set; }
    public string RefundAmount { get; set; }
    public string ReturnAmount { get; set; }
    public int ReturnUnitIndex { get; set; }
    public string ReturnDecision { get; set; }
    public bool ReturnToInventory { get; set; }

    /// <summary>
    /// Leaves every property at its default (null, false or 0) so that callers can fill the object
    /// by hand.
    /// </summary>
    public GeneralOrderItem()
    {
    }

    /// <summary>
    /// OrderID, OrderStatus, IsAllowCancellation, CancellationDeadline, ReturnUnitIndex,
    /// ReturnDecision and ReturnToInventory are not read from the row. They keep their defaults
    /// until a caller sets them, and UpdateStatus depends on a caller having set OrderID and
    /// OrderStatus on the order it is passed.
    /// </summary>
    public GeneralOrderItem(DataRow row)
    {
        AutoSequenceID = row.GetStringSafe("AutoSequenceID");
        ItemID = row.GetStringSafe("ItemID");
        ItemCategoryID = row.GetStringSafe("ItemCategoryID");
        ItemName = row.GetStringSafe("ItemName");
        ItemPhoto = row.GetStringSafe("ItemPhoto");
        Quantity = row.GetStringSafe("Quantity");
        TotalCost = row.GetStringSafe("TotalCost");
        // The column is PerItemCost, with a capital I, even though the property is named
        // PeritemCost.
        PeritemCost = row.GetStringSafe("PerItemCost");
        Status = row.GetStringSafe("Status");
        // ItemStatus starts as a copy of Status, and UpdateStatus sets both to the same new value.
        ItemStatus = Status;
        Color = row.GetStringSafe("Color");
        ColorID = row.GetStringSafe("ColorID");
        Size = row.GetStringSafe("Size");
        SizeID = row.GetStringSafe("SizeID");

        IsCommunityEducation = row.GetBoolSafe("IsCommunityEducation");
        InstructorName = row.GetStringSafe("InstructorName");
        DaysOfWeek = row.GetStringSafe("DaysOfWeek");
        SessionID = row.GetStringSafe("SessionID");
        Attendee = row.GetStringSafe("Attendee");
        // The column name is CancelationFee, with a single l. This string must match the query's
        // column alias exactly.
        CancellationFee = row.GetStringSafe("CancelationFee");
        HasCancellationFee = row.GetBoolSafe("HasCancellationFee");
        HasFeeDeadline = row.GetBoolSafe("HasFeeDeadline");
        FeeDeadlineDays = row.GetStringSafe("FeeDeadlineDays");
        SessionStartDate = row.GetStringSafe("SessionStartDate");
        SessionDate = row.GetStringSafe("SessionDate");
        SessionTime = row.GetStringSafe("SessionTime");
        Location = row.GetStringSafe("Location");

        IsFundraiser = row.GetBoolSafe("IsFundraiser");
        FundraiserID = row.GetStringSafe("FundraiserID");
        FundraiserName = row.GetStringSafe("FundraiserName");
        ProductID = row.GetStringSafe("ProductID");
        ProductName = row.GetStringSafe("ProductName");
        CustomMessage = row.GetStringSafe("CustomMessage");
        AddOns = row.GetStringSafe("AddOns");

        IsEvent = row.GetBoolSafe("IsEvent");
        EventID = row.GetStringSafe("EventID");
        EventName = row.GetStringSafe("EventName");
        TierID = row.GetStringSafe("TierID");
        TierName = row.GetStringSafe("TierName");

        ReturnReason = row.GetStringSafe("ReturnReason");
        ReturnComments = row.GetStringSafe("ReturnComments");
        RefundAmount = row.GetStringSafe("RefundAmount");
        // ReturnAmount starts out equal to the refund amount. After that the two can be set
        // separately.
        ReturnAmount = RefundAmount;
    }

    /// <summary>
    /// The order detail table that holds the line: by kind of item.
    /// </summary>
    public string DetailTable
    {
        get
        {
            // The checks run in the same order as in ItemType, so a line's table and its logged
            // type always describe the same kind of item.
            if (IsCommunityEducation) return "generalstore_order_details_community_education";
            if (IsFundraiser) return "generalstore_order_details_fundraisers";
            if (IsEvent) return "generalstore_order_details_events";
            return "generalstore_order_details";
        }
    }

    /// <summary>
    /// Item type stored in generalstore_order_status_log: the store category (community
    /// education 4, fundraiser 5, event 3, else the item's category).
    /// </summary>
    public string ItemType
    {
        get
        {
            if (IsCommunityEducation) return "4";
            if (IsFundraiser) return "5";
            if (IsEvent) return "3";
            // A plain store item is logged under its own category id exactly as read. If that id
            // is null or not numeric, InsertStatusLog stores 0.
            return ItemCategoryID;
        }
    }

    /// <summary>
    /// Sets the line's status in its detail table and logs the change (old and new status) in
    /// generalstore_order_status_log.
    /// </summary>
    public static void UpdateStatus(GeneralOrderItem item, string newStatus, string updateUserName, GeneralOrder order)
    {
        // The table name is joined into the SQL text, but DetailTable only ever returns one of
        // four fixed names. Status and id go in as parameters. Convert.ToInt32 throws on
        // non-numeric text such as "x" before anything is sent, and it returns 0 for null.
        var cmd = new MySqlCommand("UPDATE " + item.DetailTable + " SET Status = @status WHERE AutoSequenceID = @id;");
        cmd.Parameters.AddWithValue("@status", Convert.ToInt32(newStatus));
        cmd.Parameters.AddWithValue("@id", item.AutoSequenceID);
        TelmeLio.DataAccess.SendMySQLCommand(cmd);
        // item.Status is still the old value at this point, which is why the in-memory fields are
        // only updated after this call. Both order status arguments are order.OrderStatus, so the
        // log shows the order status as unchanged. If the UPDATE call throws, nothing is logged
        // and the object keeps its old status.
        InsertStatusLog(order.OrderID, item.ItemID, item.AutoSequenceID, item.ItemType, updateUserName, newStatus, item.Status, order.OrderStatus, order.OrderStatus);
        item.Status = newStatus;
        item.ItemStatus = newStatus;
    }

    /// <summary>
    /// Logs a status change of a line in generalstore_order_status_log.
    /// </summary>
    public static void UpdateItemsHistoryLog(string orderID, string itemID, string detailAutoSequenceID, string itemType, string updateUserName,
        string itemStatus, string oldItemStatus, string orderStatus, string oldOrderStatus)
    {
        // Lets callers log a change they have already written themselves, with their own old and
        // new values. This includes changes to the order status, which UpdateStatus always logs as
        // unchanged.
        InsertStatusLog(orderID, itemID, detailAutoSequenceID, itemType, updateUserName, itemStatus, oldItemStatus, orderStatus, oldOrderStatus);
    }

    private static void InsertStatusLog(string orderID, string itemID, string detailAutoSequenceID, string itemType, string updateUserName,
        string itemStatus, string oldItemStatus, string orderStatus, string oldOrderStatus)
    {
        var cmd = new MySqlCommand("INSERT INTO generalstore_order_status_log (OrderID, ItemID, ItemType, UpdateUserName, ItemStatus, OldItemStatus, OrderStatus, OldOrderStatus, DetailAutoSequenceID) " +
            "VALUES (@order, @item, @type, @user, @status, @oldStatus, @orderStatus, @oldOrderStatus, @detail);");
        // Every numeric field goes through ToInt, so null, empty or unparsable text is logged as 0
        // rather than raising an error.
        cmd.Parameters.AddWithValue("@order", ToInt(orderID));
        cmd.Parameters.AddWithValue("@item", ToInt(itemID));
        cmd.Parameters.AddWithValue("@type", ToInt(itemType));
        // A null user name is stored as an empty string.
        cmd.Parameters.AddWithValue("@user", updateUserName ?? "");
        cmd.Parameters.AddWithValue("@status", ToInt(itemStatus));
        cmd.Parameters.AddWithValue("@oldStatus", ToInt(oldItemStatus));
        cmd.Parameters.AddWithValue("@orderStatus", ToInt(orderStatus));
        cmd.Parameters.AddWithValue("@oldOrderStatus", ToInt(oldOrderStatus));
        // A null or empty detail id becomes SQL NULL. Non-empty text that does not parse, such as
        // "a1", becomes 0 instead.
        cmd.Parameters.AddWithValue("@detail", string.IsNullOrEmpty(detailAutoSequenceID) ? (object)DBNull.Value : ToInt(detailAutoSequenceID));
        TelmeLio.DataAccess.SendMySQLCommand(cmd);
    }

    private static int ToInt(string value)
    {
        // Examples: "12" gives 12, while " 7x", "3.5", null and "99999999999" (which overflows
        // int) all give 0.
        return int.TryParse(value, out int i) ? i : 0;
    }
}
