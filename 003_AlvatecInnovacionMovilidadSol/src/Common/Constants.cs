/*
 * Defines one shared string constant whose value is "http-request".
 */
namespace Alvatec.Innovacion.Movilidad.Sol.Common
{
    public static class Constants
    {
        public const string HttpRequest = "http-request";
    }
}
