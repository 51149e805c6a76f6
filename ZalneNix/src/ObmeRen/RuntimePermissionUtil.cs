/*
 * Checks and requests Android runtime permissions for one activity. Each Request*Permissions
 * method returns notrequired when the permission is already granted. Otherwise it queues the
 * request on the UI thread and returns permissionAsking at once, so the user's answer arrives
 * later through the activity's permission result callback. Errors, including a null activity, are
 * logged and also reported as permissionAsking. For storage and phone, when Android says a
 * rationale should be shown, ShowRequestPermissionDialog first explains the need in an AlertDialog
 * whose Continue button makes the actual request or opens the app's settings page.
 */
using System;
using Android.App;
using Android.Content;
using Android.Net;
using Android.Support.V4.Content;
using Android.Util;
using AlertDialog = Android.App.AlertDialog;
using DialogInterface = Android.Content.IDialogInterface;
using Xamarin.Essentials;
namespace ObmeRen
{
    public class RuntimePermissionUtil
    {
        /// <summary>
        /// Set by ShowRequestPermissionDialog from the permission type, and read later by the
        /// Continue handler when the system request is made.
        /// </summary>
        private int permissionRequestCode;

        /// <summary>
        /// Request codes that tell permission results apart in the activity's callback; the values
        /// 1 to 5 are all distinct.
        /// </summary>
        static public int LocationRequestCode = 1;
        static public int ContactsRequestCode = 2;
        static public int StorageRequestCode = 3;
        static public int CameraRequestCode = 4;
        static public int PhoneRequestCode = 5;
        /// <summary>
        /// Location asks only for coarse access, matching the check in RequestLocationPermissions.
        /// </summary>
        string[] LocationPermission = { Android.Manifest.Permission.AccessCoarseLocation };
        string[] ContactPermission = { Android.Manifest.Permission.ReadContacts };
        string[] FilePermission = { Android.Manifest.Permission.WriteExternalStorage };
        string[] PhonePermission = { Android.Manifest.Permission.CallPhone };
        string[] CameraPermission = { Android.Manifest.Permission.Camera };
        public AlertDialog PermissionRequestDialog;
        Android.App.Activity currentActivity;

        public RuntimePermissionUtil(Android.App.Activity activity)
        {
            currentActivity = activity;
        }

        /// <summary>
        /// Opens this app's details screen in system settings, where permissions can be changed by
        /// hand; the result returns with request code 233.
        /// </summary>
        void RedirectToAppSetting()
        {
            var intent = new Intent(Android.Provider.Settings.ActionApplicationDetailsSettings);
            // FromParts builds a package:<name> URI that names this app for the settings screen.
            var uri = Android.Net.Uri.FromParts("package", currentActivity.PackageName, null);
            intent.SetData(uri);
            currentActivity.StartActivityForResult(intent, 233);
        }

        public AskRuntimePermission RequestLocationPermissions()
        {
            try
            {
                if (currentActivity == null)
                {
                    // Thrown into the method's own catch, so a missing activity is logged and
                    // treated as permissionAsking instead of reaching the caller.
                    throw new System.Exception("Activity is null");
                }

                if (ContextCompat.CheckSelfPermission(currentActivity, Android.Manifest.Permission.AccessCoarseLocation) != (int)Android.Content.PM.Permission.Granted)
                {
                    // The request is posted to the UI thread and not awaited, so the return value
                    // only says that a request was started.
                    currentActivity.RunOnUiThread(()=> { 
                    currentActivity.RequestPermissions(LocationPermission, LocationRequestCode); });
                    return AskRuntimePermission.permissionAsking;
                }
                else
                {
                    return AskRuntimePermission.notrequired;
                }

            }
            catch (System.Exception exc)
            {
                Log.Error("RequestLocation", exc.Message);
                return AskRuntimePermission.permissionAsking;
            }
        }
        /// <summary>
        /// Unlike the other methods, this one takes its request code from the caller.
        /// </summary>
        public AskRuntimePermission RequestCameraPermissions(int camreqcode)
        {
            try
            {
                if (currentActivity == null)
                {
                    throw new System.Exception("Activity is null");
                }

                if (ContextCompat.CheckSelfPermission(currentActivity, Android.Manifest.Permission.Camera) != (int)Android.Content.PM.Permission.Granted)
                {
                    currentActivity.RunOnUiThread(()=> { 
                    currentActivity.RequestPermissions(CameraPermission, camreqcode); });
                    return AskRuntimePermission.permissionAsking;
                }
                else
                {
                    return AskRuntimePermission.notrequired;
                }

            }
            catch (System.Exception exc)
            {
                Log.Error("RequestCameraPermissions", exc.Message);
                return AskRuntimePermission.permissionAsking;
            }
        }
        public AskRuntimePermission RequestStoragePermissions()
        {
            try
            {
                if (currentActivity == null)
                {
                    throw new System.Exception("Activity is null");
                }

                if (ContextCompat.CheckSelfPermission(currentActivity, Android.Manifest.Permission.WriteExternalStorage) != (int)Android.Content.PM.Permission.Granted)
                {
                    currentActivity.RunOnUiThread(()=> { 
                    // ShouldShowRequestPermissionRationale is true after an earlier denial that
                    // did not block further prompts. In that case an explanatory dialog comes
                    // before the request; otherwise the request goes straight to the system.
                    if (Android.Support.V4.App.ActivityCompat.ShouldShowRequestPermissionRationale(currentActivity, Android.Manifest.Permission.WriteExternalStorage))
                    {
                        string headerMessage = "Allow ZalneNix app to access your device storage to save documents";
                        // Title and body are passed in that order, so the fixed app name becomes
                        // the dialog title and headerMessage becomes the body.
                        ShowRequestPermissionDialog(TypeOfPermission.file, PermissionPopupType.initial, FilePermission, "ZalneNix App Permission", headerMessage);
                    }
                    else
                    {
                        currentActivity.RequestPermissions(FilePermission, StorageRequestCode);
                    }
                });
                    return AskRuntimePermission.permissionAsking;
                }
                else
                {
                    return AskRuntimePermission.notrequired;
                }

            }
            catch (System.Exception exc)
            {
                Log.Error("RequestLocation", exc.Message);
                return AskRuntimePermission.permissionAsking;
            }
        }

        public AskRuntimePermission RequestPhonePermissions()
        {
            try
            {
                if (currentActivity == null)
                {
                    throw new System.Exception("Activity is null");
                }

                if (ContextCompat.CheckSelfPermission(currentActivity, Android.Manifest.Permission.CallPhone) != (int)Android.Content.PM.Permission.Granted)
                {
                    currentActivity.RunOnUiThread(()=> { 
                    // Same rationale choice as for storage, using the phone permission and its
                    // request code.
                    if (Android.Support.V4.App.ActivityCompat.ShouldShowRequestPermissionRationale(currentActivity, Android.Manifest.Permission.CallPhone))
                    {
                        string bodyMessage = "Allow ZalneNix Call Phone  and to access to your device\\stry again.";
                        ShowRequestPermissionDialog(TypeOfPermission.callPhone, PermissionPopupType.initial, PhonePermission, "ZalneNix", bodyMessage);
                    }
                    else
                    {
                        currentActivity.RequestPermissions(PhonePermission, PhoneRequestCode);
                    }
                        });
                    return AskRuntimePermission.permissionAsking;
                }
                else
                {
                    return AskRuntimePermission.notrequired;
                }

            }
            catch (System.Exception exc)
            {
                Log.Error("RequestLocation", exc.Message);
                return AskRuntimePermission.permissionAsking;
            }
        }
 
        /// <summary>
        /// Shows at most one dialog at a time: if the previous one is still showing, the call
        /// returns without changing anything. A permission type not handled in the switch leaves
        /// permissionRequestCode at its previous value, which is 0 before any assignment.
        /// </summary>
        public void ShowRequestPermissionDialog(TypeOfPermission typeOfPermission, PermissionPopupType permissionPopupType, string[] Permission, string headerMessage, string bodyMessage)
        {
            if (PermissionRequestDialog != null && PermissionRequestDialog.IsShowing)
            {
                return;
            }

            switch (typeOfPermission)
            {
                case TypeOfPermission.location:
                    permissionRequestCode = LocationRequestCode;
                    break;
                case TypeOfPermission.file:
                    permissionRequestCode = StorageRequestCode;
                    break;
                case TypeOfPermission.contacts:
                    permissionRequestCode = ContactsRequestCode;
                    break;
                case TypeOfPermission.callPhone:
                    permissionRequestCode = PhoneRequestCode;
                    break;
            }
            // A new dialog is created on each call and replaces the field, which the button
            // handlers read when they run.
            PermissionRequestDialog = new AlertDialog.Builder(currentActivity)
                       .Create();
            PermissionRequestDialog.SetMessage(bodyMessage);
            PermissionRequestDialog.SetTitle(headerMessage);




            switch (permissionPopupType)
            {
                case PermissionPopupType.initial:
                     // Continue on an initial prompt makes the system request with the captured
                     // permissions and the code chosen above.
                     PermissionRequestDialog.SetButton("Continue", (s, args) =>
                    {
                        currentActivity.RunOnUiThread(() =>
                        {
                            PermissionRequestDialog.Hide();
                            PermissionRequestDialog.Cancel();
                            currentActivity.RequestPermissions(Permission, permissionRequestCode);
                        });

                    });
                    break;
                case PermissionPopupType.goToSettings:
                     // Continue for goToSettings opens the app's settings screen instead of
                     // requesting again.
                     PermissionRequestDialog.SetButton("Continue", (s, args) =>
                    {
                        currentActivity.RunOnUiThread(() =>
                        {
                            PermissionRequestDialog.Hide();
                            PermissionRequestDialog.Cancel();
                            RedirectToAppSetting();
                        });

                    });
                    break;
            }
             // The negative button only closes the dialog; no request is made and nothing is
             // reported back.
             PermissionRequestDialog.SetButton2("Cancel", (s, args) =>
            {
                currentActivity.RunOnUiThread(() =>
                {
                    PermissionRequestDialog.Hide();
                    PermissionRequestDialog.Cancel();
                });
            });
            PermissionRequestDialog.Show();
        }
    }
}
