/*
 * Declares asynchronous rating operations: read the rating configuration, read a service rating
 * and add a service rating, each with paired request and response models.
 */
namespace Alvatec.Innovacion.Movilidad.Sol.MyCash.Abstractions
{
    using System.Threading.Tasks;
    using Alvatec.Innovacion.Movilidad.Sol.MyCash.Models.Orders;

    public interface IRatingsService
    {
        Task<RatingConfigurationResponse> GetRatingConfiguration(RatingConfigurationRequest request);

        Task<ServiceRatingResponse> GetServiceRating(ServiceRatingRequest request);

        Task<AddServiceRatingResponse> AddServiceRating(AddServiceRatingRequest request);
    }
}
