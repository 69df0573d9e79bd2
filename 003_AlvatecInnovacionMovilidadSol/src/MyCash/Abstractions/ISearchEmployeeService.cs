/*
 * Declares asynchronous lookups for employees and fleet, plus fetching an employee's photo or
 * signature.
 */
namespace Alvatec.Innovacion.Movilidad.Sol.MyCash.Abstractions
{
    using System.Threading.Tasks;
    using Alvatec.Innovacion.Movilidad.Sol.MyCash.Models.SearchEmployee;

    public interface ISearchEmployeeService
    {
        Task<SearchEmployeeResponse> SearchEmployee(SearchEmployeeRequest request);

        Task<SearchFleetResponse> SearchFleet(SearchFleetRequest request);

        /// <summary>
        /// The picture and signature calls take the same request model, EmployeeImageRequest.
        /// </summary>
        Task<EmployeePhotoResponse> GetPicture(EmployeeImageRequest request);

        Task<EmployeeSignatureResponse> GetSignature(EmployeeImageRequest request);
    }
}
