/*
 * Carries an order detail ID, an item ID and a status string together.
 */
namespace BririVio
{
    public class OrderItemUpdate
    {
        public int OrderDetailID { get; set; }

        public int ItemID { get; set; }

        public string Status { get; set; }
    }
}
