using Alvatec.Innovacion.Movilidad.Core.Services.Logger.Events.CashToday.Base;
using Alvatec.Innovacion.Movilidad.Core.Services.Logger.Models;

namespace Alvatec.Innovacion.Movilidad.Core.Services.Logger.Events.CashToday
{
    /// <summary>
    /// Represents an analytics event fired by Cash Today's
    /// balances feature.
    /// </summary>
    public class BalancesEvent : CashTodayEventBase
    {
        /// <summary>
        /// Origin has no default, unlike LoginEvent, so every caller must pass it; nothing is added
        /// beyond the base.
        /// </summary>
        public BalancesEvent(
            AnalyticsInfo analyticsInfo,
            EventOrigin origin)
            : base(
                analyticsInfo,
                origin)
        {
        }
    }
}
