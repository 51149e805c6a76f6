// Stand-in for the Google Play services API client (Android.Gms.Common.Apis.Api, GoogleApiClient and
// its Builder): a client for the APIs added to it; connecting prints "[gms] connect API...", disconnecting
// "[gms] disconnect API...".
using System.Collections.Generic;
using Android.Content;
using Stubs;

namespace Android.Gms.Common.Apis
{
    public class Api : Java.Lang.Object
    {
        internal Api(string name)
        {
            Name = name;
        }

        internal string Name { get; }
    }

    public class GoogleApiClient : Java.Lang.Object
    {
        readonly List<Api> apis;

        GoogleApiClient(List<Api> apis)
        {
            this.apis = apis;
        }

        public void Connect()
        {
            Device.Event("gms", "connect " + string.Join(", ", apis.ConvertAll(a => a.Name)));
        }

        public void Disconnect()
        {
            Device.Event("gms", "disconnect " + string.Join(", ", apis.ConvertAll(a => a.Name)));
        }

        public class Builder : Java.Lang.Object
        {
            readonly List<Api> apis = new List<Api>();

            public Builder(Context context)
            {
            }

            public Builder AddApi(Api api)
            {
                apis.Add(api);
                return this;
            }

            public GoogleApiClient Build()
            {
                return new GoogleApiClient(new List<Api>(apis));
            }
        }
    }
}
