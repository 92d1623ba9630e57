/*
 * Supplies the connection string currently in use for the transaction database.
 */
namespace Innkeep.Services.Interfaces.Db
{
    public interface ITransactionDbSettingsService
    {
        string CurrentConnectionString { get; }
    }
}
