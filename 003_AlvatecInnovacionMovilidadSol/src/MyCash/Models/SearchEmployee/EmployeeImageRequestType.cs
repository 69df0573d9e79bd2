/*
 * Selects which employee image is requested: picture 0 or signature 1.
 */
namespace Alvatec.Innovacion.Movilidad.Sol.MyCash.Models.SearchEmployee
{
    public enum EmployeeImageRequestType
    {
        Picture = 0,

        Signature = 1
    }
}
