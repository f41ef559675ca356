/*
 * Holds one item's line in a sales report: identifier, name, quantity sold and sales total. The
 * parameterless constructor leaves the identifier and name null with zero totals; the other
 * constructor sets all four.
 */
namespace BririVio
{
    public class ReportItem
    {
        public string ItemID { get; set; }

        public string ItemName { get; set; }

        public long QuantitySold { get; set; }

        public double SalesTotal { get; set; }

        public ReportItem()
        {
            ItemID = null;
            ItemName = null;
            QuantitySold = 0;
            SalesTotal = 0;
        }

        public ReportItem(string itemID, string itemName, long quantitySold, double salesTotal)
        {
            ItemID = itemID;
            ItemName = itemName;
            QuantitySold = quantitySold;
            SalesTotal = salesTotal;
        }
    }
}
