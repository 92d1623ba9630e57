/*
 * Exposes POST client/reload, which makes the sales item service load its data again once the
 * caller supplies this client's hardware identifier. A model-state failure returns 400 and a
 * mismatched identifier returns 401.
 */
using System.Threading.Tasks;
using Innkeep.Services.Client.Interfaces.Pos;
using Innkeep.Services.Interfaces.Hardware;
using Microsoft.AspNetCore.Mvc;

namespace Innkeep.Client.Controllers.Endpoints
{
    [Route("client")]
    public class ServerDataController : Controller
    {
        private IHardwareService _hardwareService;
        private ISalesItemService _salesItemService;

        public ServerDataController(IHardwareService hardwareService,
            ISalesItemService salesItemService)
        {
            this._hardwareService = hardwareService;
            this._salesItemService = salesItemService;
        }

        [HttpPost]
        [Route("reload")]
        public async Task<IActionResult> Reload([FromQuery] string identifier)
        {
            if (!ModelState.IsValid)
            {
                return new BadRequestResult();
            }

            if (!this.IsValid(identifier))
            {
                return new UnauthorizedResult();
            }

            // Because this is awaited, 200 is sent only after loading finishes, and an exception
            // from Load propagates instead of returning OK.
            await this._salesItemService.Load();

            return new OkResult();
        }

        private bool IsValid(string identifier)
        {
            return this._hardwareService.ClientIdentifier == identifier;
        }
    }
}
