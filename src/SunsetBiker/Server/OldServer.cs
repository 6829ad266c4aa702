using System;
using System.Collections;
using UnityEngine;
using UnityEngine.Networking;

namespace SunsetBiker.Server
{
	/// <summary>
	/// Client of the game's server. Each call posts its fields and the api key to Url plus the call's
	/// path in a coroutine on the given behaviour, then calls back with the request and the response.
	/// </summary>
	public class OldServer
	{
		public string ApiKey { get; set; }
		/// <summary>The server's address, ending with a slash.</summary>
		public string Url { get; set; }

		/// <summary>The server's answer: the call's data on success, its message otherwise.</summary>
		[Serializable]
		private class Answer<T>
		{
			public bool success;
			public string error;
			public T data;
		}

		public void Ping(MonoBehaviour owner, Action<Request, Response> onResponse)
		{
			owner.StartCoroutine(Post<object>("ping", new WWWForm(), onResponse));
		}

		public void SupportRequestNew(MonoBehaviour owner, string email, string text, string deviceModel, string details, string version, string operatingSystem, Action<Request, Response> onResponse)
		{
			var form = new WWWForm();
			form.AddField("email", email);
			form.AddField("text", text);
			form.AddField("device_model", deviceModel);
			form.AddField("details", details);
			form.AddField("version", version);
			form.AddField("operating_system", operatingSystem);
			owner.StartCoroutine(Post<SupportRequestNewData>("support_request/new", form, onResponse));
		}

		public void NewsletterNew(MonoBehaviour owner, string email, string source, Action<Request, Response> onResponse)
		{
			var form = new WWWForm();
			form.AddField("email", email);
			form.AddField("source", source);
			owner.StartCoroutine(Post<NewsletterNewData>("newsletter/new", form, onResponse));
		}

		/// <summary>
		/// A server that could not be reached leaves no answer: the response then carries the
		/// request's error.
		/// </summary>
		private IEnumerator Post<T>(string path, WWWForm form, Action<Request, Response> onResponse)
		{
			form.AddField("api_key", ApiKey);
			using (var www = UnityWebRequest.Post(Url + path, form))
			{
				yield return www.SendWebRequest();

				var request = new Request(www.result == UnityWebRequest.Result.Success);
				Response response;
				if (string.IsNullOrEmpty(www.downloadHandler.text))
				{
					response = new Response(false, www.error, null);
				}
				else
				{
					var answer = JsonUtility.FromJson<Answer<T>>(www.downloadHandler.text);
					response = new Response(answer.success, answer.error, answer.data);
				}
				onResponse(request, response);
			}
		}
	}
}
