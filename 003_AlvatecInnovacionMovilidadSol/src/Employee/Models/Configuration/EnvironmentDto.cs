/*
 * One selectable server environment of a country: a base URL, an ordering key, a visibility flag
 * and the IsPasswordEncrypted flag.
 */
namespace Alvatec.Innovacion.Movilidad.Sol.Employee.Models.Configuration
{
    public class EnvironmentDto
    {
        public long Order { get; set; }

        public string DisplayName { get; set; }

        public string Url { get; set; }

        public bool IsVisible { get; set; }

        public bool IsPasswordEncrypted { get; set; }
    }
}
