/*
 * Loads a store fundraiser with its displayed products and their add-ons for display and ordering.
 * LoadFundraiserByID runs one joined query that yields a row per displayed product. It builds the
 * fundraiser header from the first row through the DataRow constructor, then turns each row
 * carrying a ProductID into a FundraiserProduct and queries that product's add-ons. GetProductByID
 * later finds a product in the loaded list and reloads its add-ons when they are missing or empty.
 * The DataRow constructor resolves the building name from values held in the current web session,
 * so it needs an active request with that session entry set.
 */
using IxlaRex;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

[Serializable]
public class Fundraiser : IxlaRex.GeneralStoreItem
{
    public string TypeID { get; set; }
    public string FundraiserImage { get; set; }
    public string Description { get; set; }
    public string OrganizersName { get; set; }
    public string OrganizersEmail { get; set; }
    public string BuildingName { get; set; }
    public string BuildingID { get; set; }
    public string LocationID { get;set; }
    public string Room { get; set; }
    public string LocationName { get; set; }
    public string LocationAddress1 { get; set; }
    public string LocationAddress2 { get; set; }
    public string LocationCityStateZip { get; set; }
    public string ClassOrGroup { get; set; }
    public string CustomMessage { get; set; }
    /// <summary>
    /// Nullable, but the parameterless constructor sets DateTime.MinValue instead of null, so
    /// HasValue is true on a default instance.
    /// </summary>
    public DateTime? StartDate { get; set; }
    public DateTime? EndDate { get; set; }
    public string DateRange { get; set; }
    public int GoalAmount { get; set; }
    public string GoalFormattedString { get; set; }
    public double AmountRaised { get; set; }
    /// <summary>
    /// Comes from the query, which divides amount raised by the goal and caps the result at 100.
    /// </summary>
    public int PercentOfGoal { get; set; }
    public string MessageInstructions { get; set; }
    public bool AllowCustomMessage { get; set; }
    /// <summary>
    /// Filled only by LoadFundraiserByID; the DataRow constructor leaves it null.
    /// </summary>
    public List<FundraiserProduct> Products { get; set; }

    public Fundraiser()
    {
        TypeID = string.Empty;
        FundraiserImage = string.Empty;
        Description = string.Empty;
        OrganizersName = string.Empty;
        OrganizersEmail = string.Empty;  
        Room = string.Empty;
        LocationID = string.Empty;
        LocationName = string.Empty;
        ClassOrGroup = string.Empty;
        CustomMessage = string.Empty;
        StartDate = DateTime.MinValue;
        EndDate = DateTime.MinValue;
        DateRange = string.Empty;
        GoalAmount = 0;
        GoalFormattedString = string.Empty;
        AmountRaised = 0.0;
        MessageInstructions = string.Empty;
        AllowCustomMessage = false;
        Products = new List<FundraiserProduct>();
    }

    /// <summary>
    /// Reads the header columns of a LoadFundraiserByID row. The product columns on the same row
    /// are ignored here and handled by the loader.
    /// </summary>
    public Fundraiser(DataRow row)
    {
        ItemID = row.GetStringSafe("FundraiserID");
        CategoryID = row.GetStringSafe("CategoryID");
        CategoryName = row.GetStringSafe("CategoryName");
        SubcategoryID = row.GetStringSafe("CategorySubID");
        SubcategoryName = row.GetStringSafe("CategorySubName");
        GenderID = row.GetStringSafe("GenderID");
        TypeID = row.GetStringSafe("TypeID");
        Name = row.GetStringSafe("FundraiserName");
        FundraiserImage = "GetSpecificLogo.asmx/GetGeneralStoreFundraiserImage?id=" + ItemID;
        Description = row.GetStringSafe("FundraiserDescription");
        OrganizersName = row.GetStringSafe("OrganizersName");
        OrganizersEmail = row.GetStringSafe("OrganizersEmail");
        BuildingID = row.GetStringSafe("BuildingNumber");
        // Resolved from the session-held building list rather than from the row.
        BuildingName = GetBuildingName(BuildingID);
        Room = row.GetStringSafe("RoomNumber");
        LocationID = row.GetStringSafe("LocationID");
        LocationName = row.GetStringSafe("Title");
        LocationAddress1 = row.GetStringSafe("Address1");
        LocationAddress2 = row.GetStringSafe("Address2");
        string city = row["City"]?.ToString();
        string state = row["State"]?.ToString();
        string zip = row["Zip"]?.ToString();
        // DBNull converts to an empty string here, so missing parts leave separators that the
        // trims remove. With all three missing, the result is empty.
        LocationCityStateZip = (city + ", " + state + " " + zip).Trim().Trim(',');
        ClassOrGroup = row.GetStringSafe("ClassOrGroup");
        CustomMessage = row.GetStringSafe("CustomMessage");
        StartDate = row.GetDateTimeSafe("StartDate");
        EndDate = row.GetDateTimeSafe("EndDate");
        DateRange = GetDateRange(row.GetDateTimeSafe("StartDate"), row.GetDateTimeSafe("EndDate"));
        AmountRaised = row.GetDoubleSafe("AmountRaised");
        PercentOfGoal = row.GetIntSafe("Percent");
        GoalAmount = row.GetIntSafe("GoalAmount");
        // Current culture's currency format with two decimals; for example, 500 becomes $500.00
        // under en-US.
        GoalFormattedString = GoalAmount.ToString("C2");
        MessageInstructions = row.GetStringSafe("MessageInstructions");
        AllowCustomMessage = row.GetBoolSafe("AllowCustomMessage");
    }

    /// <summary>
    /// Formats each date as short month and day. When both are present and exactly equal it returns
    /// one value. The comparison includes the time, so two different times on the same day still
    /// give a two-part range showing that day twice. With only one present it returns that one;
    /// with neither it returns an empty string.
    /// </summary>
    public static string GetDateRange(DateTime? start, DateTime? end)
    {
        if (start.HasValue && end.HasValue)
        {
            if (start == end)
            {
                return $"{start.Value:MMM d}";
            }
            return $"{start.Value:MMM d} - {end.Value:MMM d}";
        }
        if (start.HasValue) 
        {
            return $"{start.Value:MMM d}";
        }
        if (end.HasValue)
        {
            return $"{end.Value:MMM d}";
        }
        return string.Empty;
    }

    /// <summary>
    /// Returns null for a non-numeric ID or no match. The product left join repeats the fundraiser
    /// columns on each displayed product's row, ordered by SortOrder. When no product is displayed,
    /// it gives one row with null product columns. Amount raised sums the order-detail totals and
    /// defaults to 0.
    /// </summary>
    public static Fundraiser LoadFundraiserByID(string fundraiserID)
    {
            if (!long.TryParse(fundraiserID, out long id)) return null;

            DataTable dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable($@"SELECT 
							f.FundraiserID,
							cat.CategoryID,
							cat.CategoryName,
							sub.CategorySubID,
							sub.CategorySubName,
							0 AS GenderID,
							f.TypeID,
							f.FundraiserName,
							f.FundraiserDescription,
							CONCAT(o.FirstName, ' ', o.LastName) AS OrganizersName,
							o.Email AS OrganizersEmail,
							f.BuildingNumber,
							f.RoomNumber,
							l.LocationID,
							l.Title,
							l.Address1,
							l.Address2,
							l.City,
							l.State,
							l.Zip,
							f.CustomMessage,
							f.StartDate,
							f.EndDate,
							f.GoalAmount,
							COALESCE(odf.AmountRaised, 0) AS AmountRaised,
							LEAST((COALESCE(odf.AmountRaised, 0) / f.GoalAmount) * 100, 100) AS Percent,
							f.MessageInstructions,
							f.AllowCustomMessage,
							p.ProductID,
							p.ProductName AS Name,
							p.Price,
							p.Quantity,
							p.ProductImage AS Image,
							p.AllowCustomMessage AS ProductAllowCustomMessage,
							p.CustomMessage AS ProductCustomMessage,
							p.MessageInstructions AS ProductMessageInstructions
						FROM generalstore_fundraiser f
						JOIN generalstore_categories cat on f.CategoryID = cat.CategoryID 
						JOIN generalstore_categories_sub sub ON f.CategorySubID = sub.CategorySubID 
						LEFT JOIN generalstore_fundraiser_organizers o ON f.OrganizersID = o.OrganizersID
						LEFT JOIN generalstore_fundraiser_locations l ON f.LocationID = l.LocationID
						LEFT JOIN generalstore_fundraiser_products  p ON f.FundraiserID = p.FundraiserID AND p.IsDisplayed = 1
						LEFT JOIN (SELECT FundraiserID,
									SUM(COALESCE(TotalProductPrice, 0)) AS AmountRaised,
									COUNT(*) AS OrderCount,
									SUM(Quantity) AS TotalQuantity
									FROM generalstore_order_details_fundraisers
									GROUP BY FundraiserID
								) odf ON f.FundraiserID = odf.FundraiserID
						WHERE f.FundraiserID = {id}
						ORDER BY p.SortOrder;");

            if (dt.Rows.Count == 0) return null;

            // Built from the first row, since every row repeats the fundraiser columns.
            Fundraiser fundraiser = new Fundraiser(dt.Rows[0])
            {
                Products = new List<FundraiserProduct>()
            };
            foreach (DataRow row in dt.Rows)
            {
                // Skips the null-product row of a fundraiser with no displayed products. The
                // Contains check keeps the indexer from throwing if the column is absent.
                if (row.Table.Columns.Contains("ProductID") && row["ProductID"] != DBNull.Value)
                {
                    // Each product runs its own add-on query, so a fundraiser with n products
                    // issues n+1 queries. The returned pair is (multi, single) in that order.
                    FundraiserProduct product = new FundraiserProduct()
                    {
                        ProductID = row.GetStringSafe("ProductID"),
                        FundraiserID = fundraiser.ItemID,
                        Name = row.GetStringSafe("Name"),
                        Price = row.GetDoubleSafe("Price"),
                        Quantity = row.GetIntSafe("Quantity"),
                        Image = row.GetStringSafe("Image"),
                        AllowCustomMessage = row.GetBoolSafe("ProductAllowCustomMessage"),
                        CustomMessage = row.GetStringSafe("ProductCustomMessage"),
                        MessageInstructions = row.GetStringSafe("ProductMessageInstructions"),
                    };
                    (product.AddOnsMultiSelect, product.AddOnsSingleSelect) = product.LoadFundraiserProductAddOns(row.GetStringSafe("ProductID"));
                    fundraiser.Products.Add(product);
                }
            }
            return fundraiser;
    }

    /// <summary>
    /// Matches ProductID case-insensitively and returns null for a blank ID or no match. Add-ons
    /// load on demand when either list is null or both are empty, which covers products built by
    /// either constructor. A product with no add-ons at all is queried again on every call.
    /// </summary>
    public FundraiserProduct GetProductByID(string productID)
    {
        if (string.IsNullOrWhiteSpace(productID))
        {
            return null;
        }

        FundraiserProduct product = Products?.FirstOrDefault(p => p.ProductID.Equals(productID, StringComparison.OrdinalIgnoreCase));

        if (product == null)
        {
            return null;
        }

        if (product.AddOnsMultiSelect == null || product.AddOnsSingleSelect == null ||
            (product.AddOnsMultiSelect.Count == 0 && product.AddOnsSingleSelect.Count == 0))
        {
            (List<AddOn> multi, List<AddOn> single) = product.LoadFundraiserProductAddOns(productID);

            product.AddOnsMultiSelect = multi;
            product.AddOnsSingleSelect = single;
        }

        return product;
    }
    /// <summary>
    /// Scans the licensed buildings by index, up to the count stored in the session. The unboxing
    /// cast needs that entry to hold a short and throws if it is missing. Each license number is
    /// converted to int and back to text, so the ID must be plain integer text to match, e.g. 7
    /// rather than 07. No match gives an empty string.
    /// </summary>
    private string GetBuildingName(string buidlingID)
    {
        short numOfBuildings = (short)System.Web.HttpContext.Current.Session["numOfZENRETIX_Buildings"];
        string buildingName = "";
        for (int i = 0; i < numOfBuildings; i++)
        {
            if (Convert.ToInt32(Lic_Specs.GetABuildingSpecsByIndex(i).lic_Number).ToString() == buidlingID)
            {
                buildingName = Lic_Specs.GetABuildingSpecsByIndex(i).lic_Name;
                break;
            }
        }

        return buildingName;
    }
}


/// <summary>
/// A fundraiser item a buyer can order. Its add-on lists stay null until loaded, since neither
/// constructor sets them.
/// </summary>
[Serializable]
public class FundraiserProduct
{
    public string ProductID { get; set; }
    public string FundraiserID { get; set; }
    public string Name { get; set; }
    public double Price { get; set; }
    public int Quantity { get; set; }
    public string Image { get; set; }
    public bool AllowCustomMessage { get; set; }
    public string CustomMessage { get; set; }
    public string MessageInstructions { get; set; }
    public List<AddOn> AddOnsMultiSelect { get; set; }
    public List<AddOn> AddOnsSingleSelect { get; set; }

    public FundraiserProduct()
    {
        ProductID = string.Empty;
        FundraiserID = string.Empty;
        Name = string.Empty;
        Price = 0.0;
        Quantity = 0;
        Image = string.Empty;
        AllowCustomMessage = false;
        CustomMessage = string.Empty;
        MessageInstructions = string.Empty;
    }

    public FundraiserProduct(DataRow row)
    {
        ProductID = row.GetStringSafe("ProductID");
        FundraiserID = row.GetStringSafe("FundraiserID");
        Name = row.GetStringSafe("Name");
        Price = row.GetDoubleSafe("Price");
        Quantity = row.GetIntSafe("Quantity");
        Image = row.GetStringSafe("Image");
        AllowCustomMessage = row.GetBoolSafe("AllowCustomMessage");
        CustomMessage = row.GetStringSafe("CustomMessage");
        MessageInstructions = row.GetStringSafe("MessageInstructions");
    }

    /// <summary>
    /// Uses only its argument, not the instance. Returns two empty lists for a non-numeric ID. Rows
    /// with Type 1 go to the single-select list and every other type to the multi-select list. The
    /// tuple is ordered (multi, single).
    /// </summary>
    public (List<AddOn>, List<AddOn>) LoadFundraiserProductAddOns(string productID)
    {
        List<AddOn> multi = new List<AddOn>();
        List <AddOn> single = new List <AddOn>();

        if (!long.TryParse(productID, out long id)) return (multi, single);

        // A zero price comes back as empty text, so free add-ons show no price.
        DataTable dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable($@"
		SELECT 
			gsfpa.AddOnID,
			gsfpa.ProductID,
			gsfpa.Name,
			CASE WHEN gsfpa.Price = 0 THEN '' ELSE gsfpa.Price END AS Price,
			gsfpa.Type
		FROM generalstore_fundraiser_product_add_ons gsfpa 
		WHERE gsfpa.ProductID = {id}
			AND IsDisplayed = 1;");

        foreach (DataRow row in dt.Rows)
        {
            AddOn addOn = new AddOn(row);
            // Compared as text, so only the exact string 1 counts as single-select.
            if (addOn.TypeID == "1")
                single.Add(addOn);
            else
                multi.Add(addOn);
        }

        return (multi, single);
    }
}

/// <summary>
/// Price is text because the add-on query turns a zero price into an empty string.
/// </summary>
[Serializable]
public class AddOn
{
    public int AddOnID { get; set; }
    public string Name { get; set; }
    public string Price { get; set; }
    public string TypeID { get; set; }

    public AddOn()
    {
        AddOnID = 0;
        Name = string.Empty;
        Price = string.Empty;
        TypeID = string.Empty;
    }

    public AddOn(DataRow row)
    {
        AddOnID = row.GetIntSafe("AddOnID");
        Name = row.GetStringSafe("Name");
        Price = row.GetStringSafe("Price");
        TypeID = row.GetStringSafe("Type");
    }
}
