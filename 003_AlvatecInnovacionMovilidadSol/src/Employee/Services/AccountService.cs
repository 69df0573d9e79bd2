/*
 * Sends sign-in and both password changes through the base class's HttpCall, each as a POST to a
 * fixed relative endpoint, typed by the request it passes and the response it expects. The handler
 * and connectivity check given to the constructor pass unchanged to EmployeeApiServiceBase, and
 * the class keeps no state of its own, so one instance can serve several calls.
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
    /// Client for sign-in and the two password changes.
    /// </summary>
    public class AccountService : EmployeeApiServiceBase, IAccountService
    {
        /// <summary>
        /// Relative paths with no leading slash; each starts with the v1 segment, like every
        /// endpoint in these clients.
        /// </summary>
        private const string LoginEndpoint = "v1/login";
        private const string ChangePasswordEndpoint = "v1/change-password";
        private const string ChangePanicPasswordEndpoint = "v1/change-panic-password";

        public AccountService(HttpMessageHandler handler, ICheckConnectivityService checkConnectivityService) : base(handler, checkConnectivityService)
        {
        }

        public async Task<LoginResponse> Login(LoginRequest request)
        {
            // ConfigureAwait(false) lets the rest of the call run on any thread, so a blocked UI
            // thread cannot hold it up.
            return await HttpCall<LoginResponse, LoginRequest>(HttpMethod.Post, LoginEndpoint, request).ConfigureAwait(false);
        }

        public async Task<ChangePasswordResponse> ChangePassword(ChangePasswordRequest request)
        {
            return await HttpCall<ChangePasswordResponse, ChangePasswordRequest>(HttpMethod.Post, ChangePasswordEndpoint, request).ConfigureAwait(false);
        }

        public async Task<ChangePanicPasswordResponse> ChangePanicPassword(ChangePanicPasswordRequest request)
        {
            return await HttpCall<ChangePanicPasswordResponse, ChangePanicPasswordRequest>(HttpMethod.Post, ChangePanicPasswordEndpoint, request).ConfigureAwait(false);
        }
    }
}
