/*
 * Keeps one process-wide PersonAccess; Instance returns null until Initialize runs, and a later
 * call replaces it.
 */
namespace Quavibex.PDS.Domain
{
    public static class CurrentUser
    {
        private static PersonAccess _instance;

        public static PersonAccess Instance
        {
            get { return _instance; }
        }

        public static void Initialize(PersonAccess personAccess)
        {
            _instance = personAccess;
        }
    }
}
