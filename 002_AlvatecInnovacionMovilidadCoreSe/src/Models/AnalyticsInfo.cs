namespace Alvatec.Innovacion.Movilidad.Core.Services.Logger.Models
{
    /// <summary>
    /// The application and user details that a Cash Today event hands on to its base.
    /// </summary>
    public class AnalyticsInfo
    {
        public AppDetail Application { get; set; }

        public UserDetail User { get; set; }
    }
}
