/*
 * Builds the client web host. It registers controllers, a SQLite context factory using the
 * "Client" connection string, singleton hardware, printer, database and sales services, and an
 * HttpClient aimed at the configured server. The database schema is created before requests are
 * served.
 */
using System;
using System.Net.Http;
using Innkeep.Db.Client.Context;
using Innkeep.Services;
using Innkeep.Services.Client.Hardware;
using Innkeep.Services.Client.Interfaces.Hardware;
using Innkeep.Services.Client.Interfaces.Pos;
using Innkeep.Services.Client.Pos;
using Innkeep.Services.Hardware;
using Innkeep.Services.Interfaces;
using Innkeep.Services.Interfaces.Hardware;
using Microsoft.AspNetCore.Builder;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;

var builder = WebApplication.CreateBuilder(args);
builder.Services.AddControllers();
builder.Services.AddDbContextFactory<InnkeepClientContext>(options => options.UseSqlite(builder.Configuration.GetConnectionString("Client")));
builder.Services.AddSingleton<IHardwareService, HardwareService>();
builder.Services.AddSingleton<IPrinterService, PrinterService>();
// This is an open generic registration, so a request for IDbService<ClientConfig> resolves to
// DbService<ClientConfig>.
builder.Services.AddSingleton(typeof(IDbService<>), typeof(DbService<>));
// The Uri is built when the HttpClient is first resolved, not at startup.
builder.Services.AddSingleton(services => new HttpClient { BaseAddress = new Uri(builder.Configuration["ServerUri"]) });
builder.Services.AddSingleton<ISalesItemService, SalesItemService>();

var app = builder.Build();
// EnsureCreated only creates the schema when the database does not exist yet.
using (var context = app.Services.GetRequiredService<IDbContextFactory<InnkeepClientContext>>().CreateDbContext())
{
    context.Database.EnsureCreated();
}

app.MapControllers();
app.Run();
