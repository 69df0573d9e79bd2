namespace Alvatec.Innovacion.Movilidad.Core.Services.Logger.Models
{
    /// <summary>
    /// The application an analytics event belongs to.
    /// </summary>
    public class AppDetail
    {
    }
}
