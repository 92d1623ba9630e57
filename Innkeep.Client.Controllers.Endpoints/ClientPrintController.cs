/*
 * Exposes two POST endpoints under client/print that print either a transaction receipt or a
 * transfer receipt on the printer named in the current client configuration. Each request must
 * first pass model validation and then supply an identifier query value equal to the hardware
 * service's client identifier; the first failure returns 400, the second 401. Only after both
 * checks does the controller read the printer name and pass the receipt to the printer service,
 * returning 200 with no body.
 */
using Innkeep.Api.Models.Internal.Transaction;
using Innkeep.Api.Models.Internal.Transfer;
using Innkeep.Db.Client.Models;
using Innkeep.Services.Client.Interfaces.Hardware;
using Innkeep.Services.Interfaces;
using Innkeep.Services.Interfaces.Hardware;
using Microsoft.AspNetCore.Mvc;

namespace Innkeep.Client.Controllers.Endpoints
{
    [Route("client/print")]
    public class ClientPrintController : Controller
    {
        private IHardwareService _hardwareService;
        private IPrinterService _printerService;
        private IDbService<ClientConfig> _clientConfigService;

        public ClientPrintController(IHardwareService hardwareService,
            IPrinterService printerService,
            IDbService<ClientConfig> clientConfigService)
        {
            this._hardwareService = hardwareService;
            this._printerService = printerService;
            this._clientConfigService = clientConfigService;
        }

        [HttpPost]
        [Route("transaction")]
        public IActionResult Print([FromQuery] string identifier, [FromBody] TransactionReceipt receipt)
        {
            if (!ModelState.IsValid)
            {
                return new BadRequestResult();
            }

            // This check runs after model validation, so a malformed body yields 400 even when the
            // identifier is also wrong.
            if (!this.IsValid(identifier))
            {
                return new UnauthorizedResult();
            }

            // The printer name is read from CurrentItem on each request rather than kept in the
            // controller.
            var printer = this._clientConfigService.CurrentItem.PrinterName;
            this._printerService.PrintReceipt(printer, receipt);

            return new OkResult();
        }

        [HttpPost]
        [Route("transfer")]
        public IActionResult PrintTransfer([FromQuery] string identifier, [FromBody] TransferReceipt receipt)
        {
            if (!ModelState.IsValid)
            {
                return new BadRequestResult();
            }

            if (!this.IsValid(identifier))
            {
                return new UnauthorizedResult();
            }

            var printer = this._clientConfigService.CurrentItem.PrinterName;
            // This is the same call as in Print; the receipt's static type selects the
            // PrintReceipt overload.
            this._printerService.PrintReceipt(printer, receipt);

            return new OkResult();
        }

        private bool IsValid(string identifier)
        {
            // Plain string equality is ordinal and case-sensitive, and a null identifier matches
            // only when ClientIdentifier is also null.
            return this._hardwareService.ClientIdentifier == identifier;
        }
    }
}
