/*
 * Loads sales items asynchronously, with no result returned to the caller.
 */
using System.Threading.Tasks;

namespace Innkeep.Services.Client.Interfaces.Pos
{
    public interface ISalesItemService
    {
        Task Load();
    }
}
