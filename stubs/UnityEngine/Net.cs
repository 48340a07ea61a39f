// Stand-in for Unity's UnityEngine.WWW and WWWForm: a real HTTP request through HttpClient
// (GET, or POST of the form's fields url-encoded); isDone turns true when the answer is in,
// error is null on success or says what went wrong.
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;

namespace UnityEngine
{
	public sealed class WWWForm
	{
		internal readonly List<KeyValuePair<string, string>> fields = new List<KeyValuePair<string, string>>();
		public void AddField(string fieldName, string value) => fields.Add(new KeyValuePair<string, string>(fieldName, value));
	}

	public sealed class WWW : IDisposable
	{
		static readonly HttpClient client = new HttpClient();
		readonly Task task;
		byte[] m_bytes = new byte[0];

		public bool isDone => task.IsCompleted;
		public string error { get; private set; }
		public byte[] bytes { get { Wait(); return m_bytes; } }
		public string text { get { Wait(); return Encoding.UTF8.GetString(m_bytes); } }

		public WWW(string url) { task = Run(url, null); }
		public WWW(string url, WWWForm form) { task = Run(url, new FormUrlEncodedContent(form.fields)); }

		async Task Run(string url, HttpContent post)
		{
			try
			{
				using (HttpResponseMessage r = post != null ? await client.PostAsync(url, post).ConfigureAwait(false) : await client.GetAsync(url).ConfigureAwait(false))
				{
					m_bytes = await r.Content.ReadAsByteArrayAsync().ConfigureAwait(false);
					if (!r.IsSuccessStatusCode) error = (int)r.StatusCode + " " + r.ReasonPhrase;
				}
			}
			catch (Exception ex) { error = ex.GetBaseException().Message; }
		}

		// Unity blocks when the answer is read before it is in.
		void Wait() { try { task.Wait(); } catch (AggregateException) { } }

		public void Dispose() { }
	}
}
