/*
 * Integration tests for the client's print and reload endpoints. Each test boots the client host
 * with its own temporary SQLite file and a temporary printer file, then posts requests. They check
 * status codes and either the printer file's contents or the sales items loaded from a stub
 * server.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http.Json;
using System.Threading.Tasks;
using Innkeep.Db.Client.Context;
using Innkeep.Db.Client.Models;
using Innkeep.Services.Client.Interfaces.Pos;
using Innkeep.Services.Client.Pos;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Mvc.Testing;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.DependencyInjection;
using Xunit;

namespace BackEnd.Tests
{
    public class ClientEndpointTests
    {
        /// <summary>
        /// GetTempFileName creates an empty file, so the printer output starts blank.
        /// </summary>
        private readonly string _printer = Path.GetTempFileName();
        /// <summary>
        /// The valid identifier is the machine name, the same value HardwareService returns.
        /// </summary>
        private readonly string _identifier = "?identifier=" + Environment.MachineName;

        /// <summary>
        /// Seeds the ClientConfig row so the printer name points at the temporary printer file.
        /// </summary>
        private WebApplicationFactory<Program> Start(string serverUri = "http://localhost/")
        {
            var factory = new WebApplicationFactory<Program>().WithWebHostBuilder(builder => builder
                .UseSetting("ConnectionStrings:Client", "DataSource=" + Path.GetTempFileName())
                .UseSetting("ServerUri", serverUri));
            // Reading factory.Services starts the host, so Program has already run EnsureCreated
            // and the table exists before seeding.
            using (var context = factory.Services.GetRequiredService<IDbContextFactory<InnkeepClientContext>>().CreateDbContext())
            {
                context.ClientConfigs.Add(new ClientConfig { PrinterName = _printer });
                context.SaveChanges();
            }
            return factory;
        }

        [Fact]
        public async Task PrintsTransactionOnlyForValidBodyAndIdentifier()
        {
            var client = Start().CreateClient();
            // Prices 4.5 and 8.0 should print as a total of 12.50.
            var receipt = new { salesItems = new[] { new { name = "Ale", price = 4.5 }, new { name = "Stew", price = 8.0 } } };

            // The empty body lacks the required salesItems. The test expects 400 even though the
            // identifier is also wrong.
            Assert.Equal(HttpStatusCode.BadRequest, (await client.PostAsJsonAsync("client/print/transaction?identifier=wrong", new { })).StatusCode);
            Assert.Equal(HttpStatusCode.Unauthorized, (await client.PostAsJsonAsync("client/print/transaction?identifier=wrong", receipt)).StatusCode);
            // Neither rejected request may leave any output in the printer file.
            Assert.Empty(File.ReadAllText(_printer));
            (await client.PostAsJsonAsync("client/print/transaction" + _identifier, receipt)).EnsureSuccessStatusCode();
            Assert.Equal(new[] { "Ale 4.50", "Stew 8.00", "Total 12.50" }, File.ReadAllLines(_printer));
        }

        [Fact]
        public async Task PrintsTransfer()
        {
            var client = Start().CreateClient();

            (await client.PostAsJsonAsync("client/print/transfer" + _identifier, new { description = "Tab 7", amount = 20 })).EnsureSuccessStatusCode();
            Assert.Equal(new[] { "Tab 7", "Amount 20.00" }, File.ReadAllLines(_printer));
        }

        [Fact]
        public async Task ReloadLoadsSalesItemsFromServer()
        {
            // A stub server that answers GET api/salesitems with a single item.
            var server = WebApplication.Create();
            // Port 0 asks for any free port, and the bound address is read back from Urls.
            server.Urls.Add("http://127.0.0.1:0");
            server.MapGet("api/salesitems", () => new[] { new { name = "Ale" } });
            await server.StartAsync();
            // The trailing slash keeps "api/salesitems" appended to the base address rather than
            // replacing its last segment.
            var factory = Start(server.Urls.First() + "/");
            var client = factory.CreateClient();

            Assert.Equal(HttpStatusCode.Unauthorized, (await client.PostAsync("client/reload?identifier=wrong", null)).StatusCode);
            (await client.PostAsync("client/reload" + _identifier, null)).EnsureSuccessStatusCode();
            // The cast is needed because the interface exposes only Load. The service is a
            // singleton, so this is the same instance the endpoint loaded.
            Assert.Equal("Ale", Assert.Single(((SalesItemService)factory.Services.GetRequiredService<ISalesItemService>()).SalesItems).Name);
        }
    }
}
