/*
 * Exposes a single current item of a given entity type.
 */
namespace Innkeep.Services.Interfaces
{
    public interface IDbService<T>
    {
        T CurrentItem { get; }
    }
}
