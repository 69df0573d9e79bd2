namespace Alvatec.Innovacion.Movilidad.Sol.Extensions
{
    public static class StringExtensions
    {
        /// <summary>
        /// Joins a base URL and a path with one slash; a query string in the path is kept as it is.
        /// </summary>
        public static string AddPath(this string baseUrl, string path) => $"{baseUrl.TrimEnd('/')}/{path.TrimStart('/')}";
    }
}
