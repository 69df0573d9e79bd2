using Alvatec.Innovacion.Movilidad.Core.Services.Logger.Models;

namespace Alvatec.Innovacion.Movilidad.Core.Services.Logger.Events
{
    /// <summary>
    /// Common base of analytics events: the application, user and origin they were raised with.
    /// </summary>
    public abstract class AnalyticsEventBase
    {
        protected AnalyticsEventBase(
            AppDetail application,
            UserDetail user,
            EventOrigin origin)
        {
            Application = application;
            User = user;
            Origin = origin;
        }

        public AppDetail Application { get; }

        public UserDetail User { get; }

        public EventOrigin Origin { get; }
    }
}
