/*
 * Fetches the sales item list from the server and keeps it in memory.
 */
using System.Collections.Generic;
using System.Net.Http;
using System.Net.Http.Json;
using System.Threading.Tasks;
using Innkeep.Api.Models.Internal.Pos;
using Innkeep.Services.Client.Interfaces.Pos;

namespace Innkeep.Services.Client.Pos
{
    public class SalesItemService : ISalesItemService
    {
        private readonly HttpClient _httpClient;

        public SalesItemService(HttpClient httpClient)
        {
            _httpClient = httpClient;
        }

        /// <summary>
        /// Null until Load finishes, and each call to Load replaces the whole list.
        /// </summary>
        public List<SalesItem> SalesItems { get; private set; }

        public async Task Load()
        {
            // The path is relative to the HttpClient base address. The call throws on a
            // non-success response.
            SalesItems = await _httpClient.GetFromJsonAsync<List<SalesItem>>("api/salesitems");
        }
    }
}
