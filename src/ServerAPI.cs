/*
 * Unity component that sends ping, support-request and newsletter-signup calls through an
 * OldServer client and reports how each one turned out. The client is created lazily the first
 * time the OldServer property is read, then reused. Each call passes this component and a
 * two-argument callback to the client. The matching handler counts the call as successful only
 * when both the request and the response succeed. It then gives the caller a success flag, a typed
 * payload and an error string.
 */
using System.Text;
using UnityEngine;

public class ServerAPI : MonoBehaviour
{
    protected SunsetBiker.Server.OldServer oldServer;
    public SunsetBiker.Server.OldServer OldServer
    {
        get
        {
            if (oldServer == null)
            {
                // SetupServer returns a new client on every call, so only this first result is
                // cached; calling SetupServer directly does not replace it.
                oldServer = SetupServer();
            }
            return oldServer;
        }
    }

    public SunsetBiker.Server.OldServer SetupServer()
    {
        var oldServer = new SunsetBiker.Server.OldServer()
        {
            ApiKey = "YOUR_API_KEY",
            Url = "https://game-server.example/api/",
        };

        return oldServer;
    }

    public void Ping()
    {
        OldServer.Ping(this, onServerPingResponse);
    }

    protected void onServerPingResponse(SunsetBiker.Server.Request request, SunsetBiker.Server.Response response)
    {
        if (request.isSuccess() && response.isSuccess())
        {
            Debug.Log("onServerPingResponse success");
        }
        else
        {
            Debug.Log("onServerPingResponse ERROR " + response.Error);
        }
    }

    public void SendSupportRequest(string email, string text, System.Action<bool, SunsetBiker.Server.SupportRequestNewData, string> onComplete)
    {
        string deviceModel = SystemInfo.deviceModel;
        // The details payload is an empty JSON object: the two bytes of "{}" encode to "e30=".
        string detailsEncoded = System.Convert.ToBase64String(Encoding.UTF8.GetBytes("{}"));
        string qkVersion = "0.1";
        string operatingSystem = SystemInfo.operatingSystem;

        // The lambda captures onComplete so the client's two-argument callback can be forwarded to
        // the three-argument handler.
        OldServer.SupportRequestNew(this, email, text, deviceModel, detailsEncoded, qkVersion, operatingSystem, (req, res) => { onSendSupportRequestReponse(req, res, onComplete); });
    }

    public void onSendSupportRequestReponse(SunsetBiker.Server.Request request, SunsetBiker.Server.Response response, System.Action<bool, SunsetBiker.Server.SupportRequestNewData, string> onComplete)
    {
        if (request.isSuccess() && response.isSuccess())
        {
            // The as cast yields null if Data holds another type, so onComplete can receive true
            // together with null data.
            var data = response.Data as SunsetBiker.Server.SupportRequestNewData;
            onComplete(true, data, null);
        }
        else
        {
            // On failure the error text always comes from the response, even when it was the
            // request that failed.
            onComplete(false, null, response.Error);
        }
    }

    public void NewsletterNew(string email, string source, System.Action<bool, SunsetBiker.Server.NewsletterNewData, string> onComplete)
    {
        OldServer.NewsletterNew(this, email, source, (req, res) => { onNewletterNewRequestReponse(req, res, onComplete); });
    }

    public void onNewletterNewRequestReponse(SunsetBiker.Server.Request request, SunsetBiker.Server.Response response, System.Action<bool, SunsetBiker.Server.NewsletterNewData, string> onComplete)
    {
        if (request.isSuccess() && response.isSuccess())
        {
            var data = response.Data as SunsetBiker.Server.NewsletterNewData;
            onComplete(true, data, null);
        }
        else
        {
            onComplete(false, null, response.Error);
        }
    }
}
