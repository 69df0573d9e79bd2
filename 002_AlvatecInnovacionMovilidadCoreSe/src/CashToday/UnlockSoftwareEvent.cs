using Alvatec.Innovacion.Movilidad.Core.Services.Logger.Events.CashToday.Base;
using Alvatec.Innovacion.Movilidad.Core.Services.Logger.Models;

namespace Alvatec.Innovacion.Movilidad.Core.Services.Logger.Events.CashToday
{
    /// <summary>
    /// Represents an analytics event fired by Cash Today's
    /// unlockSoftware feature.
    /// </summary>
    public class UnlockSoftwareEvent : CashTodayEventBase
    {
        /// <summary>
        /// No default origin here, unlike LoginEvent, so callers must pass one; all data lives in
        /// the Cash Today base.
        /// </summary>
        public UnlockSoftwareEvent(
            AnalyticsInfo analyticsInfo,
            EventOrigin origin)
            : base(
                analyticsInfo,
                origin)
        {
        }
    }
}
