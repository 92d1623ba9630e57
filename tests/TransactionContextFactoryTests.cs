/*
 * Tests that the transaction context factory reads the settings service on every CreateDbContext
 * call instead of caching the connection string.
 */
using System;
using System.IO;
using Innkeep.Db.Server.Context;
using Innkeep.Services.Interfaces.Db;
using Microsoft.EntityFrameworkCore;
using Xunit;

namespace BackEnd.Tests
{
    public class TransactionContextFactoryTests
    {
        private class Settings : ITransactionDbSettingsService
        {
            /// <summary>
            /// Settable so the test can change the value after the factory exists.
            /// </summary>
            public string CurrentConnectionString { get; set; }
        }

        [Fact]
        public void EachContextUsesTheCurrentSetting()
        {
            var settings = new Settings { CurrentConnectionString = Path.GetTempPath() + Guid.NewGuid() };
            var factory = new InnkeepTransactionContextFactory(settings);
            factory.CreateDbContext().Database.EnsureCreated();
            // The setting is treated as a database file path, so EnsureCreated must leave a file
            // there.
            Assert.True(File.Exists(settings.CurrentConnectionString));

            // Changing the same settings instance, with no new factory, must change the next
            // context's data source.
            settings.CurrentConnectionString = "next.db";
            Assert.Equal("next.db", factory.CreateDbContext().Database.GetDbConnection().DataSource);
        }
    }
}
