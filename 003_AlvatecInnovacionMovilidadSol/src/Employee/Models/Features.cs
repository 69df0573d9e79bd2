/*
 * Holds the per-feature switches from login, one FeatureState for each screen;
 * LoginResponseExtensions fills them from the functionality string.
 */
namespace Alvatec.Innovacion.Movilidad.Sol.Employee.Models
{
    public class Features
    {
        public FeatureState Schedules { get; set; }

        public FeatureState Absence { get; set; }

        public FeatureState Delay { get; set; }

        public FeatureState NonLaborDayAvailability { get; set; }

        public FeatureState MyContacts { get; set; }

        public FeatureState UpdateUserInfo { get; set; }

        public FeatureState ChangePassword { get; set; }

        public FeatureState ChangePanicPassword { get; set; }
    }

    /// <summary>
    /// Pairs availability with enablement; the three shared instances cover the states the login
    /// string can produce. With no Equals override, comparison is by reference, so a new
    /// FeatureState(true, true) is not equal to Enabled.
    /// </summary>
    public sealed class FeatureState
    {
        public static readonly FeatureState Enabled = new FeatureState(true, true);
        public static readonly FeatureState Disabled = new FeatureState(true, false);
        public static readonly FeatureState Unavailable = new FeatureState(false, false);

        public FeatureState(bool isAvailable, bool isEnabled)
        {
            IsAvailable = isAvailable;
            IsEnabled = isEnabled;
        }

        public bool IsAvailable { get; }

        public bool IsEnabled { get; }
    }
}
