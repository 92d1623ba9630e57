/*
 * Prints either a transaction receipt or a transfer receipt to a named printer.
 */
using Innkeep.Api.Models.Internal.Transaction;
using Innkeep.Api.Models.Internal.Transfer;

namespace Innkeep.Services.Client.Interfaces.Hardware
{
    public interface IPrinterService
    {
        void PrintReceipt(string printer, TransactionReceipt receipt);

        void PrintReceipt(string printer, TransferReceipt receipt);
    }
}
