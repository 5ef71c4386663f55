// Stand-in for UnityEngine.Networking's asset-bundle download: there is no network here, so every request ends with an error.
namespace UnityEngine.Networking
{
    public class UnityWebRequest
    {
        readonly string url;

        UnityWebRequest(string url) { this.url = url; }

        public string error { get; private set; }

        public static UnityWebRequest GetAssetBundle(string uri) => new UnityWebRequest(uri);

        public AsyncOperation Send()
        {
            error = "no network in the stand-in: " + url;
            return AsyncOperation.Done();
        }
    }

    public class DownloadHandlerAssetBundle
    {
        public static AssetBundle GetContent(UnityWebRequest www) => null;
    }
}
