using Alvatec.Innovacion.Movilidad.Core.Services.Logger.Events.CashToday.Base;
using Alvatec.Innovacion.Movilidad.Core.Services.Logger.Models;

namespace Alvatec.Innovacion.Movilidad.Core.Services.Logger.Events.CashToday
{
    /// <summary>
    /// Represents an analytics event fired by Cash Today's
    /// countings feature.
    /// </summary>
    public class CountingsEvent : CashTodayEventBase
    {
        /// <summary>
        /// Origin must be passed explicitly, unlike LoginEvent; this type carries no data of its
        /// own beyond the base.
        /// </summary>
        public CountingsEvent(
            AnalyticsInfo analyticsInfo,
            EventOrigin origin)
            : base(
                analyticsInfo,
                origin)
        {
        }
    }
}
