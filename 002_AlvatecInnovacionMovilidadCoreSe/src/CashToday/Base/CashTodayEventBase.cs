using Alvatec.Innovacion.Movilidad.Core.Services.Logger.Models;

namespace Alvatec.Innovacion.Movilidad.Core.Services.Logger.Events.CashToday.Base
{
    /// <summary>
    /// Base of the Cash Today events; hands the application and user of the analytics info on.
    /// </summary>
    public abstract class CashTodayEventBase : AnalyticsEventBase
    {
        protected CashTodayEventBase(
            AnalyticsInfo analyticsInfo,
            EventOrigin origin)
            : base(
                analyticsInfo.Application,
                analyticsInfo.User,
                origin)
        {
        }
    }
}
