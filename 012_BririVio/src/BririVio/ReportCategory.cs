/*
 * Holds one category's totals for a sales report, along with its per-item ReportItem lines. Both
 * constructors start CategoryItems as an empty list. Neither constructor sets TotalFeesCollected,
 * so it stays 0 until assigned.
 */
using System.Collections.Generic;

namespace BririVio
{
    public class ReportCategory
    {
        public string CategoryID { get; set; }

        public string CategoryName { get; set; }

        public long TotaQualitySold { get; set; }

        public double TotalSales { get; set; }

        public double TotalFeesCollected { get; set; }

        public List<ReportItem> CategoryItems { get; set; }

        public ReportCategory()
        {
            CategoryID = null;
            CategoryName = null;
            TotaQualitySold = 0;
            TotalSales = 0;
            CategoryItems = new List<ReportItem>();
        }

        /// <summary>
        /// Copies the four given values and starts CategoryItems as an empty list.
        /// </summary>
        public ReportCategory(string categoryID, string categoryName, long totalQualitySold, double totalSales)
        {
            CategoryID = categoryID;
            CategoryName = categoryName;
            TotaQualitySold = totalQualitySold;
            TotalSales = totalSales;
            CategoryItems = new List<ReportItem>();
        }
    }
}
