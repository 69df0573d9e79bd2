/*
 * Turns the login response's functionality string into a Features object, one digit per feature in
 * a fixed order; it throws ModelException when the string is null, empty or shorter than eight
 * characters.
 */
using Alvatec.Innovacion.Movilidad.Sol.Employee.Models.Exceptions;
using System.Collections.Generic;
using System.Linq;

namespace Alvatec.Innovacion.Movilidad.Sol.Employee.Models.Extensions
{
    public static class LoginResponseExtensions
    {
        public static Features GetFeatures(this LoginResponse loginResponse)
        {
            if (string.IsNullOrEmpty(loginResponse.Functionalities))
            {
                throw new ModelException("Functionalities can not be null or empty");
            }

            // Eight is the number of positions read below; characters past the eighth are still
            // parsed but ignored.
            if (loginResponse.Functionalities.Length < 8)
            {
                throw new ModelException("The number of Functionalities is not correct");
            }

            // Each character is parsed as its own digit; a non-digit makes int.Parse throw
            // FormatException before any feature is built.
            var states = loginResponse.Functionalities.Select(p => int.Parse(p.ToString())).ToList();

            // Example: "21020122" gives Schedules Enabled, Absence Disabled, Delay Unavailable,
            // NonLaborDayAvailability Enabled.
            return new Features
            {
                Schedules = GetFeatureState(states[0]),
                Absence = GetFeatureState(states[1]),
                Delay = GetFeatureState(states[2]),
                NonLaborDayAvailability = GetFeatureState(states[3]),
                MyContacts = GetFeatureState(states[4]),
                UpdateUserInfo = GetFeatureState(states[5]),
                ChangePassword = GetFeatureState(states[6]),
                ChangePanicPassword = GetFeatureState(states[7])
            };
        }

        private static FeatureState GetFeatureState(int state)
        {
            var featureStates = new Dictionary<int, FeatureState>
            {
                {0, FeatureState.Unavailable},
                {1, FeatureState.Disabled},
                {2, FeatureState.Enabled}
            };
            // Any digit other than 0, 1 or 2, such as 7, falls back to 0 and so maps to
            // Unavailable.
            if (!featureStates.ContainsKey(state))
            {
                state = 0;
            }

            return featureStates[state];
        }
    }
}
