/*
 * Item for sale, with a name and a decimal price.
 */
namespace Innkeep.Api.Models.Internal.Pos
{
    public class SalesItem
    {
        public string Name { get; set; }

        public decimal Price { get; set; }
    }
}
