/*
 * Builds the REST base path and runs every request through one queue, so requests go out one at a
 * time in call order. Execute wraps the caller's callbacks so that a success first updates
 * ServerTime and notifies the global listeners. A failure keeps the request at the head of the
 * queue and shows the failure dialog, from which ReloadService reruns it or RebootService clears
 * the queue.
 */
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using System;

public static class Service {
	private const string kGlobalServer = "CF/Global Server";
	public static string ApplicationName {
		get {
			return "MonsterLife";
		}
	}
	
	public static string WebApplicationName {
		get {
			return ApplicationName + "Web";
		}
	}
	
	public static string GlobalDomain {
		get {
			return "https://lb1.server.example/";
		}
	}
	
	public static string LocalDomain {
		get {
			return "http://localhost:8080/";
		}
	}
	
	/// <summary>
	/// Every REST path is built on the global domain, unless the "CF/Global Server" setting is 0,
	/// which points it at the local one (this machine).
	/// </summary>
	public static string Base {
		get {
			return (PlayerPrefs.GetInt(kGlobalServer, 1) == 0 ? LocalDomain : GlobalDomain) + WebApplicationName + "/rest";
		}
	}
	
	public static string Main {
		get {
			// Appends "/server/main/" to Base, so a Base ending in "MonsterLifeWeb/rest" gives
			// "MonsterLifeWeb/rest/server/main/".
			return Base + "/server/main/";
		}
	}
	
	private static Action<CommonJoExtentions>	_resultSuccess;
	public static void RegisterResultSuccess(Action<CommonJoExtentions> result) {
		// Removing first keeps one listener from being added twice.
		_resultSuccess	-= result;
		_resultSuccess	+= result;
	}
	
	private static Action						_resultFailure;
	public static void RegisterResultFailure(Action result) {
		_resultFailure	-= result;
		_resultFailure	+= result;
	}

	private static DateTime _serverTime		= DateTime.Now;
	private static DateTime _deviceTime		= DateTime.Now;
	public static DateTime ServerTime {
		get {
			// Server time at the last response plus the device time elapsed since then: 10:00:00
			// received, then read 30 device seconds later, gives 10:00:30.
			return _serverTime + (DateTime.Now - _deviceTime);
		}
		private set {
			_serverTime = value;
			_deviceTime = DateTime.Now;
		}
	}

	public static ServiceStack<Result> Execute<Result>(ServiceAuthor serviceAuthor, Enum product, int?[] intParams, string[] stringParams, double?[] doubleParams, Action<Result> success, Action failure) where Result : CommonJoExtentions {
		return Execute<Result>(serviceAuthor, product, intParams, stringParams, doubleParams, false, success, failure);
	}

	public static ServiceStack<Result> Execute<Result>(ServiceAuthor serviceAuthor, Enum product, int?[] intParams, string[] stringParams, double?[] doubleParams, bool progress, Action<Result> success, Action failure) where Result : CommonJoExtentions {
		Action<Result> resultSuccess	= (result) => {
			ServerTime = result.serverDatetime;
			
			if (_resultSuccess != null) {
				_resultSuccess(result);
			}
			
			if (success != null) {
				success(result);
			}
		};
				
		Action resultFailure			= () => {
			if (_resultFailure != null) {
				_resultFailure();
			}
			
			if (failure != null) {
				failure();
			}
		};
		
		return Execute(new ServiceStack<Result>(serviceAuthor, product, CF.UserStatus.GenerateId, intParams, stringParams, doubleParams, progress, resultSuccess, resultFailure));
	}
	
	private static List<Action>	_stackList = new List<Action>();
	private static ServiceStack<Result> Execute<Result>(ServiceStack<Result> stack) where Result : CommonJoExtentions {
		// Each entry starts its request only when it runs, and the head stays in the list until it
		// succeeds, which lets ReloadService rerun it.
		_stackList.Add(() => {
			if (_stackList.Count > 0) {
				if (stack.Progress) {
					LoadingServiceCanvas.Create();
				}
				
				stack.Start(r => {
					// The first callback removes the finished head and runs the next entry; the
					// count checks skip this once RebootService has emptied the list.
					if (_stackList.Count > 0) {
						_stackList.RemoveAt(0);
						if (_stackList.Count > 0) {
							_stackList[0]();
						}
					}
					
					if (stack.Progress) {
						LoadingServiceCanvas.Destroy();
					}
				}, () => {
					FailureService();

					if (stack.Progress) {
						LoadingServiceCanvas.Destroy();
					}
				});
			}
		});
		
		// Only a lone entry starts at once; later ones wait for those before them to succeed.
		if (_stackList.Count == 1) {
			_stackList[0]();
		}
		return stack;
	}

	public static void RebootService() {
		_stackList = new List<Action>();
		MainManager.LoadScene(null, Scene.Title);
	}

	public static void ReloadService() {
		_stackList[0]();
	}
	
	private static void FailureService() {
		FailureServiceCanvas.Create();
	}
}
