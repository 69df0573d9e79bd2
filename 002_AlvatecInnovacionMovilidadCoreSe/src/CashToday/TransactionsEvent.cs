using Alvatec.Innovacion.Movilidad.Core.Services.Logger.Events.CashToday.Base;
using Alvatec.Innovacion.Movilidad.Core.Services.Logger.Models;

namespace Alvatec.Innovacion.Movilidad.Core.Services.Logger.Events.CashToday
{
    /// <summary>
    /// Represents an analytics event fired by Cash Today's
    /// transactions feature.
    /// </summary>
    public class TransactionsEvent : CashTodayEventBase
    {
        /// <summary>
        /// Origin must always be passed, unlike LoginEvent; apart from its type, this event adds
        /// nothing to its base.
        /// </summary>
        public TransactionsEvent(
            AnalyticsInfo analyticsInfo,
            EventOrigin origin)
            : base(
                analyticsInfo,
                origin)
        {
        }
    }
}
