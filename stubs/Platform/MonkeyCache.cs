// Stand-in for MonkeyCache and MonkeyCache.FileStore (not served here): only the members that the
// library calls, a barrel that can be had once its application id is set.
namespace MonkeyCache
{
    public interface IBarrel
    {
    }
}

namespace MonkeyCache.FileStore
{
    public class Barrel : IBarrel
    {
        private static Barrel? _current;

        private Barrel()
        {
        }

        public static string? ApplicationId { get; set; }

        public static IBarrel Current => _current ??= string.IsNullOrEmpty(ApplicationId)
            ? throw new ArgumentException("ApplicationId must be set before the barrel is used")
            : new Barrel();
    }
}
