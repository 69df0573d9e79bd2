using Alvatec.Innovacion.Movilidad.Core.Services.Logger.Events.CashToday.Base;
using Alvatec.Innovacion.Movilidad.Core.Services.Logger.Models;

namespace Alvatec.Innovacion.Movilidad.Core.Services.Logger.Events.CashToday
{
    /// <summary>
    /// Represents an analytics event fired by Cash Today's
    /// BillValidation feature.
    /// </summary>
    public class BillValidationEvent : CashTodayEventBase
    {
        /// <summary>
        /// Unlike LoginEvent, origin has no default here and must be passed; the class adds nothing
        /// beyond its base.
        /// </summary>
        public BillValidationEvent(
            AnalyticsInfo analyticsInfo,
            EventOrigin origin)
            : base(
                analyticsInfo,
                origin)
        {
        }
    }
}
