/*
 * Request for the cancel call; it adds nothing to what AuthorizedRequestBase carries.
 */
using Alvatec.Innovacion.Movilidad.Sol.MyCash.Models.Base;

namespace Alvatec.Innovacion.Movilidad.Sol.MyCash.Models
{
    public class CancelRequest : AuthorizedRequestBase
    {
        public CancelRequest(RequestParameters parameters) : base(parameters)
        {
        }
    }
}
