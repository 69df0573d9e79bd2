using Alvatec.Innovacion.Movilidad.Core.Services.Logger.Events.CashToday.Base;
using Alvatec.Innovacion.Movilidad.Core.Services.Logger.Models;

namespace Alvatec.Innovacion.Movilidad.Core.Services.Logger.Events.CashToday
{
    /// <summary>
    /// Represents an analytics event fired by Cash Today's
    /// StartPickup feature.
    /// </summary>
    public class StartPickupEvent : CashTodayEventBase
    {
        /// <summary>
        /// Unlike LoginEvent, callers must state the origin here; the class declares no members of
        /// its own beyond the base.
        /// </summary>
        public StartPickupEvent(
            AnalyticsInfo analyticsInfo,
            EventOrigin origin)
            : base(
                analyticsInfo,
                origin)
        {
        }
    }
}
