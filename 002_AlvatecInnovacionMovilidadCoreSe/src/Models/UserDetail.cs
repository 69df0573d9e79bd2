namespace Alvatec.Innovacion.Movilidad.Core.Services.Logger.Models
{
    /// <summary>
    /// The user an analytics event belongs to.
    /// </summary>
    public class UserDetail
    {
    }
}
