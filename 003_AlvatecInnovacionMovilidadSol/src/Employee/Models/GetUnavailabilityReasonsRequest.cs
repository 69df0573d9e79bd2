/*
 * Authorized request for the list of unavailability reasons; it carries only the token and
 * connection data.
 */
using Alvatec.Innovacion.Movilidad.Sol.Employee.Models.Base;

namespace Alvatec.Innovacion.Movilidad.Sol.Employee.Models
{
    public class GetUnavailabilityReasonsRequest : AuthorizedRequestBase
    {
        public GetUnavailabilityReasonsRequest(RequestParameters parameters)
            : base(parameters.BaseUrl, parameters.CountryCode, parameters.RequestVersion, parameters.Username, parameters.Token)
        {
        }
    }
}
