/*
 * Reply to adding a technical assistance order; declares nothing beyond ResponseBase.
 */
namespace Alvatec.Innovacion.Movilidad.Sol.MyCash.Models.Orders
{
    public class AddTechnicalAssistanceOrderResponse : Models.Base.ResponseBase
    {
        public AddTechnicalAssistanceOrderResponse()
        {
        }
    }
}
