/*
 * EF Core context for the server transaction database, with no tables declared.
 */
using Microsoft.EntityFrameworkCore;

namespace Innkeep.Db.Server.Context
{
    public class InnkeepTransactionContext : DbContext
    {
        public InnkeepTransactionContext(DbContextOptions<InnkeepTransactionContext> options) : base(options)
        {
        }
    }
}
