/*
 * Immutable holder for the access token string used by requests.
 */
namespace Alvatec.Innovacion.Movilidad.Sol.MyCash.Models
{
    public class Token
    {
        public Token(string value)
        {
            Value = value;
        }

        public string Value { get; }
    }
}
