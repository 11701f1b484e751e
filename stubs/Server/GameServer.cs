// Plain stand-in for the game server: an HTTP listener on this machine that answers the three
// login-reward requests with JSON built from the request, and every other path with 404.
// Replies carry serverDatetime from a clock set when the stand-in is made.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Text;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

public class GameServer {
	// "<author>/<product>" to the RewardLoginType value of the reward kind it reads.
	private static readonly Dictionary<string, int> rewardKinds = new Dictionary<string, int> {
		{ "Evvibex/RewardLoginLimit", 0 },
		{ "Evvibex/RewardLoginStamp", 1 },
		{ "Peltetix/RewardLoginStartDash", 2 },
	};

	private readonly string prefix;
	private readonly DateTime clock;
	private readonly Stopwatch sinceMade = Stopwatch.StartNew();
	private readonly Dictionary<int, int> logins = new Dictionary<int, int>();
	private HttpListener listener;

	/// <summary>prefix: the URL the requests are sent under, ending in "/"; clock: the server's time now.</summary>
	public GameServer(string prefix, DateTime clock) {
		this.prefix = prefix;
		this.clock = clock;
	}

	public void Start() {
		listener = new HttpListener();
		listener.Prefixes.Add(prefix);
		listener.Start();
		Task.Run(() => Serve(listener));
	}

	public void Stop() {
		listener.Close();
	}

	private async Task Serve(HttpListener serving) {
		while (serving.IsListening) {
			HttpListenerContext context;
			try {
				context = await serving.GetContextAsync();
			} catch (Exception) {
				return;
			}
			Answer(context);
		}
	}

	private void Answer(HttpListenerContext context) {
		var route = context.Request.Url.AbsolutePath.Substring(new Uri(prefix).AbsolutePath.Length);
		int kind;
		if (context.Request.HttpMethod != "POST" || !rewardKinds.TryGetValue(route, out kind)) {
			context.Response.StatusCode = 404;
			context.Response.Close();
			return;
		}
		var request = JObject.Parse(new StreamReader(context.Request.InputStream).ReadToEnd());
		var ints = request["intParams"] as JArray;
		var give = ints != null && (int?)ints[0] == 1 ? 1 : 0;
		int count;
		logins.TryGetValue(kind, out count);
		logins[kind] = count += give;
		var reply = JsonConvert.SerializeObject(new {
			get = give,
			total = count,
			progress = new[] { new { type = kind, count } },
			serverDatetime = clock + sinceMade.Elapsed,
		});
		context.Response.ContentType = "application/json";
		context.Response.Close(Encoding.UTF8.GetBytes(reply), false);
	}
}
