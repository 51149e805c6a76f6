// Stand-in for com.google.firebase.FirebaseApp (Firebase.FirebaseApp): the app's default Firebase app,
// made by the first initialization, which prints "[firebase] app initialized".
using Android.Content;
using Stubs;

namespace Firebase
{
    public class FirebaseApp : Java.Lang.Object
    {
        static FirebaseApp defaultApp;

        FirebaseApp()
        {
        }

        public static FirebaseApp InitializeApp(Context context)
        {
            if (defaultApp == null)
            {
                defaultApp = new FirebaseApp();
                Device.Event("firebase", "app initialized");
            }
            return defaultApp;
        }
    }
}
