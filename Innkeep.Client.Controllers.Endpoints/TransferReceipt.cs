/*
 * Receipt for a transfer, with a required description and an amount.
 */
using System.ComponentModel.DataAnnotations;

namespace Innkeep.Api.Models.Internal.Transfer
{
    public class TransferReceipt
    {
        [Required]
        public string Description { get; set; }

        public decimal Amount { get; set; }
    }
}
