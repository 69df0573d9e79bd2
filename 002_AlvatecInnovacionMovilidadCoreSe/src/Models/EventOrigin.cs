namespace Alvatec.Innovacion.Movilidad.Core.Services.Logger.Models
{
    /// <summary>
    /// Where an analytics event was raised.
    /// </summary>
    public enum EventOrigin
    {
        Mobile
    }
}
