using System;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using Newtonsoft.Json;

/// <summary>
/// One queued server request. Start sends it and may be run again to retry the same request.
/// </summary>
public class ServiceStack<Result> where Result : CommonJoExtentions {
	private static readonly HttpClient	_client = new HttpClient();

	private ServiceAuthor		author;
	private Enum				product;
	private int					id;
	private int?[]				intParams;
	private string[]			stringParams;
	private double?[]			doubleParams;
	private Action<Result>		success;
	private Action				failure;

	/// <summary>
	/// Whether the loading overlay shows while the request runs.
	/// </summary>
	public bool Progress { get; private set; }

	public ServiceStack(ServiceAuthor author, Enum product, int id, int?[] intParams, string[] stringParams, double?[] doubleParams, bool progress, Action<Result> success, Action failure) {
		this.author			= author;
		this.product		= product;
		this.id				= id;
		this.intParams		= intParams;
		this.stringParams	= stringParams;
		this.doubleParams	= doubleParams;
		this.Progress		= progress;
		this.success		= success;
		this.failure		= failure;
	}

	/// <summary>
	/// POSTs the request to Service.Main + author + "/" + product. A success status whose body decodes
	/// into Result runs the request's success, then done. A failed connection, an error status or a
	/// body that does not decode runs the request's failure, then failed. The reply is handled back
	/// on the main thread, in a later frame.
	/// </summary>
	public async void Start(Action<Result> done, Action failed) {
		Result result = null;
		try {
			var body = new StringContent(JsonConvert.SerializeObject(new { id, intParams, stringParams, doubleParams }), Encoding.UTF8, "application/json");
			using (var response = await _client.PostAsync(Service.Main + author + "/" + product, body)) {
				if (response.IsSuccessStatusCode) {
					result = JsonConvert.DeserializeObject<Result>(await response.Content.ReadAsStringAsync());
				}
			}
		} catch (HttpRequestException) {
		} catch (JsonException) {
		}
		// A reply that came back at once still waits for a later frame, as the engine's would.
		await Task.Yield();

		if (result == null) {
			failure();
			failed();
			return;
		}
		success(result);
		done(result);
	}
}
