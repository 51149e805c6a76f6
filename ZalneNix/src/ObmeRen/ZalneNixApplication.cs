/*
 * Runs app-wide startup when the process is created. It installs DroidExceptionHandler as the
 * default handler for uncaught exceptions. It then starts Airship with a callback that turns on
 * user notifications, sets the notification icons and color, and applies a StrictMode VM policy.
 * Any exception thrown synchronously in this setup is only written to the console.
 */
using System;
using Android.App;
using Android.OS;
using Android.Runtime;
using Java.Lang;
using UrbanAirship;
using UrbanAirship.Push.Notifications;
using ZalneNix.droid;

namespace ObmeRen
{
    [Application]
    public class ZalneNixApplication : Application
    {
        public ZalneNixApplication()
        {

        }

        /// <summary>
        /// Constructor the Xamarin runtime uses to wrap an existing Java application object.
        /// </summary>
        public ZalneNixApplication(IntPtr handle, JniHandleOwnership transfer) :base(handle, transfer)
        {

        }

        public override void OnCreate()
        {
            base.OnCreate();

            try
            {
                // Installed before Airship starts, so later crashes on any thread go to the report
                // handler.
                Thread.DefaultUncaughtExceptionHandler = new DroidExceptionHandler(this);
                UAirship.TakeOff(this, (airship) =>
                {

                airship.PushManager.UserNotificationsEnabled = true;
                    DefaultNotificationFactory defaultNotificationFactory = new DefaultNotificationFactory(this);
                    defaultNotificationFactory.SmallIconId = Resource.Drawable.notification_icon;
                    defaultNotificationFactory.LargeIcon = Resource.Mipmap.logo;
                    defaultNotificationFactory.Color = Android.Support.V4.Content.ContextCompat.GetColor(this, Resource.Color.toolbarColor);
                airship.PushManager.NotificationFactory = defaultNotificationFactory;

                StrictMode.VmPolicy.Builder builder = new StrictMode.VmPolicy.Builder();
                // Built from an empty builder, so the VM policy enables no checks and replaces any
                // policy set before it.
                StrictMode.SetVmPolicy(builder.Build());

                });

            }
            catch (System.Exception e)
            {
                System.Console.WriteLine(e.Message);
            }
           
        }
    }
}
