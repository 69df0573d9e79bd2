/*
 * Defines a login analytics event that passes the application, user and origin details unchanged
 * to AnalyticsEventBase.
 */
using Alvatec.Innovacion.Movilidad.Core.Services.Logger.Models;

namespace Alvatec.Innovacion.Movilidad.Core.Services.Logger.Events
{
    public class LoginEvent : AnalyticsEventBase
    {
        /// <summary>
        /// Origin defaults to Mobile when callers omit it.
        /// </summary>
        public LoginEvent(
            AppDetail application,
            UserDetail user,
            EventOrigin origin = EventOrigin.Mobile)
            : base(
                application,
                user,
                origin)
        {
        }
    }
}
