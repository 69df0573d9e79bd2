using Alvatec.Innovacion.Movilidad.Core.Services.Logger.Events.CashToday.Base;
using Alvatec.Innovacion.Movilidad.Core.Services.Logger.Models;

namespace Alvatec.Innovacion.Movilidad.Core.Services.Logger.Events.CashToday
{
    /// <summary>
    /// Represents an analytics event fired by Cash Today's
    /// deviceStatus feature.
    /// </summary>
    public class DeviceStatusEvent : CashTodayEventBase
    {
        /// <summary>
        /// No default origin, unlike LoginEvent, so callers must supply one; everything else comes
        /// from the Cash Today base.
        /// </summary>
        public DeviceStatusEvent(
            AnalyticsInfo analyticsInfo,
            EventOrigin origin)
            : base(
                analyticsInfo,
                origin)
        {
        }
    }
}
