/*
 * Declares the asynchronous account operations (login, password change and panic password change),
 * each taking one request model and returning its matching response.
 */
namespace Alvatec.Innovacion.Movilidad.Sol.Employee.Abstractions
{
    using System.Threading.Tasks;
    using Alvatec.Innovacion.Movilidad.Sol.Employee.Models;

    public interface IAccountService
    {
        Task<LoginResponse> Login(LoginRequest request);

        Task<ChangePasswordResponse> ChangePassword(ChangePasswordRequest request);

        Task<ChangePanicPasswordResponse> ChangePanicPassword(ChangePanicPasswordRequest request);
    }
}
