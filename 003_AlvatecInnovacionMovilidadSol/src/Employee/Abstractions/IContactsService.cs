/*
 * Declares asynchronous calls that fetch contacts and get or update "my info", each with a paired
 * request and response model.
 */
namespace Alvatec.Innovacion.Movilidad.Sol.Employee.Abstractions
{
    using System.Threading.Tasks;
    using Alvatec.Innovacion.Movilidad.Sol.Employee.Models;

    public interface IContactsService
    {
        Task<GetContactsResponse> GetContacts(GetContactsRequest request);

        Task<GetMyInfoResponse> GetMyInfo(GetMyInfoRequest request);

        Task<UpdateMyInfoResponse> UpdateMyInfo(UpdateMyInfoRequest request);
    }
}
