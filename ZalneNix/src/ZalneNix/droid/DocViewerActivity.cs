using System;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Webkit;
using Android.Widget;
using ObmeRen;
using ZalneNix.Shared;
using Uri = Android.Net.Uri;

namespace ZalneNix.droid
{
    /// <summary>
    /// The document screen for a downloaded file. Extras: "url" the local file, "filename" the
    /// name shown, "link" the address it came from, "isFromServiceNow" true for a document saved
    /// from the page's own data, which has no link.
    /// </summary>
    [Activity(Label = "DocViewerActivity", Theme = "@style/AppTheme", ConfigurationChanges = ConfigChanges.Orientation | ConfigChanges.ScreenSize)]
    public class DocViewerActivity : Activity
    {
        string filePath;
        string fileName;
        string link;
        bool isFromServiceNow;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.doc_viewer);
            try
            {
                filePath = Intent.GetStringExtra("url");
                fileName = Intent.GetStringExtra("filename");
                link = Intent.GetStringExtra("link");
                isFromServiceNow = Intent.GetBooleanExtra("isFromServiceNow", false);
                Logger.LogInfo(this, "Document :" + filePath);

                TextView heading = FindViewById<TextView>(Resource.Id.heading);
                heading.Text = System.IO.Path.GetFileName(string.IsNullOrEmpty(fileName) ? filePath : fileName);

                FindViewById(Resource.Id.open_button).Click += OpenButton_Click;
                FindViewById(Resource.Id.shareBtn).Click += ShareButton_Click;
                FindViewById(Resource.Id.backBtn).Click += BackButton_Click;
            }
            catch (Exception ex)
            {
                Logger.LogException(this, ex);
            }
        }

        /// <summary>
        /// Opens the file in the device's viewer for its type.
        /// </summary>
        private void OpenButton_Click(object sender, EventArgs e)
        {
            try
            {
                string extension = System.IO.Path.GetExtension(filePath).TrimStart('.').ToLower();
                string mimeType = MimeTypeMap.Singleton.GetMimeTypeFromExtension(extension);
                Intent intent = new Intent(Intent.ActionView);
                intent.SetDataAndType(Uri.FromFile(new Java.IO.File(filePath)), string.IsNullOrEmpty(mimeType) ? "*/*" : mimeType);
                intent.SetFlags(ActivityFlags.ClearTop);
                StartActivity(intent);
            }
            catch (Exception ex)
            {
                Logger.LogException(this, ex);
                Toast.MakeText(this, "Please install document viewer app to view the document", ToastLength.Short).Show();
            }
        }

        /// <summary>
        /// Shares the document's link by mail or another app; a document without a link (from
        /// ServiceNow) is shared as the file itself.
        /// </summary>
        private void ShareButton_Click(object sender, EventArgs e)
        {
            try
            {
                Intent intent = new Intent(Intent.ActionSend);
                intent.PutExtra(Intent.ExtraSubject, ZalneNixConstants.messageSubject);
                if (isFromServiceNow || string.IsNullOrEmpty(link))
                {
                    intent.SetType("application/pdf");
                    intent.PutExtra(Intent.ExtraStream, Uri.FromFile(new Java.IO.File(filePath)));
                }
                else
                {
                    intent.SetType("text/html");
                    intent.PutExtra(Intent.ExtraText, string.Format(ZalneNixConstants.messagebody, link));
                }
                StartActivity(Intent.CreateChooser(intent, "Share document"));
            }
            catch (Exception ex)
            {
                Logger.LogException(this, ex);
            }
        }

        private void BackButton_Click(object sender, EventArgs e)
        {
            Finish();
        }
    }
}
