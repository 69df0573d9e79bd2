using Alvatec.Innovacion.Movilidad.Core.Services.Logger.Events.CashToday.Base;
using Alvatec.Innovacion.Movilidad.Core.Services.Logger.Models;

namespace Alvatec.Innovacion.Movilidad.Core.Services.Logger.Events.CashToday
{
    /// <summary>
    /// Represents an analytics event fired by Cash Today's
    /// issues feature.
    /// </summary>
    public class IssuesEvent : CashTodayEventBase
    {
        /// <summary>
        /// Origin has no default, unlike LoginEvent, so callers must pass it; the base holds all
        /// data.
        /// </summary>
        public IssuesEvent(
            AnalyticsInfo analyticsInfo,
            EventOrigin origin)
            : base(
                analyticsInfo,
                origin)
        {
        }
    }
}
