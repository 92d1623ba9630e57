/*
 * Builds SQLite-backed transaction contexts on demand, reading the settings service's connection
 * string on every call so later contexts follow a changed setting.
 */
using Innkeep.Services.Interfaces.Db;

using Microsoft.EntityFrameworkCore;

namespace Innkeep.Db.Server.Context
{
    public class InnkeepTransactionContextFactory : IDbContextFactory<InnkeepTransactionContext>
    {
        private readonly ITransactionDbSettingsService _settingsService;

        public InnkeepTransactionContextFactory(ITransactionDbSettingsService settingsService) 
        {
            _settingsService = settingsService;
        }

        public InnkeepTransactionContext CreateDbContext()
        {
            // The setting is used as the value after "DataSource=", not as a full connection
            // string.
            var options = new DbContextOptionsBuilder<InnkeepTransactionContext>().UseSqlite($"DataSource={_settingsService.CurrentConnectionString}");

            return new InnkeepTransactionContext(options.Options);
        }

    }
}
