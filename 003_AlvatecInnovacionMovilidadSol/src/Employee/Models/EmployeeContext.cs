/*
 * Holds the signed-in session state: the login result, language header value, username, and the
 * chosen country and environment, plus whether setup is complete.
 */
using Alvatec.Innovacion.Movilidad.Sol.Employee.Models.Configuration;

namespace Alvatec.Innovacion.Movilidad.Sol.Employee.Models
{
    public class EmployeeContext
    {
        public LoginResponse LoginResponse { get; set; }

        public string AcceptLanguage { get; set; }

        public string Username { get; set; }

        public bool IsConfigured { get; set; }

        public CountryDto Country { get; set; }

        public EnvironmentDto Environment { get; set; }
    }
}
