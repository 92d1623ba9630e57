/*
 * Prints receipts by appending text lines to the file whose path is passed as the printer. Prices
 * use two decimal places.
 */
using System.IO;
using System.Linq;
using Innkeep.Api.Models.Internal.Transaction;
using Innkeep.Api.Models.Internal.Transfer;
using Innkeep.Services.Client.Interfaces.Hardware;

namespace Innkeep.Services.Client.Hardware
{
    public class PrinterService : IPrinterService
    {
        public void PrintReceipt(string printer, TransactionReceipt receipt)
        {
            var lines = receipt.SalesItems.Select(item => $"{item.Name} {item.Price:0.00}");
            // The total is the sum of every item price: 4.5 and 8.0 give "Ale 4.50", "Stew 8.00",
            // "Total 12.50". An empty list writes only "Total 0.00".
            File.AppendAllLines(printer, lines.Append($"Total {receipt.SalesItems.Sum(item => item.Price):0.00}"));
        }

        public void PrintReceipt(string printer, TransferReceipt receipt)
        {
            File.AppendAllLines(printer, new[] { receipt.Description, $"Amount {receipt.Amount:0.00}" });
        }
    }
}
