/*
 * Receipt for a sale, listing the items sold. The list is required.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using Innkeep.Api.Models.Internal.Pos;

namespace Innkeep.Api.Models.Internal.Transaction
{
    public class TransactionReceipt
    {
        [Required]
        public List<SalesItem> SalesItems { get; set; }
    }
}
