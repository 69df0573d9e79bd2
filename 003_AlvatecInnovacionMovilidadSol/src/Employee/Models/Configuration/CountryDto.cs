/*
 * One country in the remote configuration: display and visibility flags, panic-password and
 * marketing switches, and its environments; RequestVersion is an int here but a string in
 * RequestParameters.
 */
using System.Collections.Generic;

namespace Alvatec.Innovacion.Movilidad.Sol.Employee.Models.Configuration
{
    public class CountryDto
    {
        public string DisplayName { get; set; }
        public string CountryCode { get; set; }
        public bool IsVisible { get; set; }
        public bool PanicPasswordIsEnabled { get; set; }
        public int RequestVersion { get; set; }
        public bool MarketingCampaignIsEnabled { get; set; }
        public string MarketingCampaignImageSource { get; set; }

        public List<EnvironmentDto> Environments { get; set; }
    }
}
