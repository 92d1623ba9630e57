/*
 * Identifies this client by the name of the machine it runs on.
 */
using System;
using Innkeep.Services.Interfaces.Hardware;

namespace Innkeep.Services.Hardware
{
    public class HardwareService : IHardwareService
    {
        public string ClientIdentifier => Environment.MachineName;
    }
}
