// Stand-in for Firebase's FirebaseApp on Android (not served here): it keeps the context it was
// initialised with and does nothing else.
using Android.Content;

namespace Firebase
{
    public class FirebaseApp
    {
        private FirebaseApp(Context context)
        {
            Context = context;
        }

        public static FirebaseApp? Instance { get; private set; }

        public Context Context { get; }

        public static FirebaseApp InitializeApp(Context context) => Instance = new FirebaseApp(context);
    }
}
