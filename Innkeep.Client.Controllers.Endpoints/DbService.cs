/*
 * Reads the first row of any entity type from the client SQLite database. Each read of CurrentItem
 * creates a fresh context from the factory and disposes it afterwards, so this class can be
 * registered as a singleton without holding a long-lived context.
 */
using System.Linq;
using Innkeep.Db.Client.Context;
using Innkeep.Services.Interfaces;
using Microsoft.EntityFrameworkCore;

namespace Innkeep.Services
{
    public class DbService<T> : IDbService<T> where T : class
    {
        private readonly IDbContextFactory<InnkeepClientContext> _contextFactory;

        public DbService(IDbContextFactory<InnkeepClientContext> contextFactory)
        {
            _contextFactory = contextFactory;
        }

        public T CurrentItem
        {
            get
            {
                using (var context = _contextFactory.CreateDbContext())
                {
                    // First throws when the table is empty, and with no ordering the row returned
                    // is whatever the database yields first.
                    return context.Set<T>().First();
                }
            }
        }
    }
}
