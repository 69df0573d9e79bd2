/*
 * Root of the remote configuration: the minimum app version as a string and the list of countries.
 */
using System.Collections.Generic;

namespace Alvatec.Innovacion.Movilidad.Sol.Employee.Models.Configuration
{
    public class RemoteConfigurationDto
    {
        public string MinimumAppVersion { get; set; }
        public List<CountryDto> Countries { get; set; }
    }
}
