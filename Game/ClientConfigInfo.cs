/*
 * Two strings: the server host and the patching web URL.
 */
using LitJson;
using UnityEngine;

public class ClientConfigInfo
{
    public string ServerHost;
    public string PatchingWebUrl;
}
