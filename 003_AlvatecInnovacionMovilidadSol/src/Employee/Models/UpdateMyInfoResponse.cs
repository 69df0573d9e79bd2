/*
 * Result of an info update; it adds no fields to ResponseBase.
 */
using Alvatec.Innovacion.Movilidad.Sol.Employee.Models.Base;

namespace Alvatec.Innovacion.Movilidad.Sol.Employee.Models
{
    public class UpdateMyInfoResponse : ResponseBase
    {
    }
}
