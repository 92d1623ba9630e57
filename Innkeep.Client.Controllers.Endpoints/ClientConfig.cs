/*
 * Entity for a client settings row, holding an integer key and a printer name.
 */
namespace Innkeep.Db.Client.Models
{
    public class ClientConfig
    {
        public int Id { get; set; }

        public string PrinterName { get; set; }
    }
}
