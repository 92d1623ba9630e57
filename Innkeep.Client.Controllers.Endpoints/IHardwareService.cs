/*
 * Supplies a string that identifies the running client machine.
 */
namespace Innkeep.Services.Interfaces.Hardware
{
    public interface IHardwareService
    {
        string ClientIdentifier { get; }
    }
}
