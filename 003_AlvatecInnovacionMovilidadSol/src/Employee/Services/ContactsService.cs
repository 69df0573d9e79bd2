/*
 * Reads contacts, reads the employee's own details and updates them, each through the base class's
 * HttpCall as a POST to a fixed relative endpoint. The request and response types name the call,
 * the handler and connectivity check pass straight to EmployeeApiServiceBase, and nothing is kept
 * between calls.
 */
using System.Net.Http;
using System.Threading.Tasks;
using Alvatec.Innovacion.Movilidad.Core.Services.Abstractions;
using Alvatec.Innovacion.Movilidad.Sol.Employee.Abstractions;
using Alvatec.Innovacion.Movilidad.Sol.Employee.Models;
using Alvatec.Innovacion.Movilidad.Sol.Employee.Services.Base;

namespace Alvatec.Innovacion.Movilidad.Sol.Employee.Services
{
    /// <summary>
    /// Client for contacts and the employee's own details.
    /// </summary>
    public class ContactsService : EmployeeApiServiceBase, IContactsService
    {
        private const string GetContactsEndpoint = "v1/contacts";
        private const string GetMyInfoEndpoint = "v1/my-info";
        /// <summary>
        /// The update has its own endpoint beside the read, so reading and writing the same details
        /// are separate calls.
        /// </summary>
        private const string UpdateMyInfoEndpoint = "v1/update-my-info";

        public ContactsService(HttpMessageHandler handler, ICheckConnectivityService checkConnectivityService) : base(handler, checkConnectivityService)
        {
        }

        public async Task<GetContactsResponse> GetContacts(GetContactsRequest request)
        {
            return await HttpCall<GetContactsResponse, GetContactsRequest>(HttpMethod.Post, GetContactsEndpoint, request).ConfigureAwait(false);
        }

        /// <summary>
        /// A read sent as POST, like each call here, so the request object goes through HttpCall as
        /// for the update.
        /// </summary>
        public async Task<GetMyInfoResponse> GetMyInfo(GetMyInfoRequest request)
        {
            return await HttpCall<GetMyInfoResponse, GetMyInfoRequest>(HttpMethod.Post, GetMyInfoEndpoint, request).ConfigureAwait(false);
        }

        public async Task<UpdateMyInfoResponse> UpdateMyInfo(UpdateMyInfoRequest request)
        {
            return await HttpCall<UpdateMyInfoResponse, UpdateMyInfoRequest>(HttpMethod.Post, UpdateMyInfoEndpoint, request).ConfigureAwait(false);
        }
    }
}
