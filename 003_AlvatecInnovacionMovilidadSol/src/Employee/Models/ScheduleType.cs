/*
 * Lists the schedule kinds: route, group, or not requested.
 */
namespace Alvatec.Innovacion.Movilidad.Sol.Employee.Models
{
    public enum ScheduleType
    {
        Route,

        Group,

        NotRequested
    }
}
