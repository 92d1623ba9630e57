/*
 * EF Core context for the client database, whose only table holds the client configuration rows.
 */
using Innkeep.Db.Client.Models;
using Microsoft.EntityFrameworkCore;

namespace Innkeep.Db.Client.Context
{
    public class InnkeepClientContext : DbContext
    {
        public InnkeepClientContext(DbContextOptions<InnkeepClientContext> options) : base(options)
        {
        }

        public DbSet<ClientConfig> ClientConfigs { get; set; }
    }
}
