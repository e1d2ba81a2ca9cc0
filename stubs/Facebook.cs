// Stand-in for the Facebook SDK for Unity (a sign-in, social and payment service, not on these
// machines). App events are kept and printed. Canvas.Pay stands in for billing: it keeps and prints
// the request and always answers unpaid. MenuBase is the SDK example's menu base that Pay.cs uses.
using System.Collections.Generic;
using UnityEngine;

namespace Facebook.Unity
{
	public delegate void FacebookDelegate<T>(T result) where T : IResult;

	public interface IResult
	{
		string Error { get; }
		bool Cancelled { get; }
		string RawResult { get; }
	}

	public interface IPayResult : IResult
	{
	}

	public static class FB
	{
		public static readonly List<string> LoggedEvents = new List<string>();

		/// <summary>
		/// Nothing in the game calls FB.Init, so this stays false unless the host sets it.
		/// </summary>
		public static bool IsInitialized { get; set; }

		public static void LogAppEvent(string logEvent, float? valueToSum = null, Dictionary<string, object> parameters = null)
		{
			LoggedEvents.Add(logEvent);
			Debug.Log("FB.LogAppEvent " + logEvent);
		}

		public static class Canvas
		{
			/// <summary>
			/// Each request as "product, action, quantity".
			/// </summary>
			public static readonly List<string> PayRequests = new List<string>();

			public static void Pay(string product, string action = "purchaseitem", int quantity = 1, int? quantityMin = null,
				int? quantityMax = null, string requestId = null, string pricepointId = null, string testCurrency = null,
				FacebookDelegate<IPayResult> callback = null)
			{
				string request = product + ", " + action + ", " + quantity;
				PayRequests.Add(request);
				Debug.Log("FB.Canvas.Pay " + request);
				if (callback != null)
				{
					callback(new Unpaid());
				}
			}
		}

		class Unpaid : IPayResult
		{
			public string Error { get { return "unpaid: no payment service here"; } }
			public bool Cancelled { get { return false; } }
			public string RawResult { get { return null; } }
		}
	}
}

namespace Facebook.Unity.Example
{
	/// <summary>
	/// Draws the menu of its subclass each GUI pass.
	/// </summary>
	internal abstract class MenuBase : MonoBehaviour
	{
		protected abstract void GetGui();

		void OnGUI()
		{
			GetGui();
		}

		protected void LabelAndTextField(string label, ref string text)
		{
			GUILayout.Label(label);
			text = GUILayout.TextField(text);
		}

		protected bool Button(string label)
		{
			return GUILayout.Button(label);
		}

		protected void HandleResult(IResult result)
		{
			if (result == null)
			{
				Debug.Log("Null Response");
			}
			else if (!string.IsNullOrEmpty(result.Error))
			{
				Debug.Log("Error Response: " + result.Error);
			}
			else if (result.Cancelled)
			{
				Debug.Log("Cancelled Response: " + result.RawResult);
			}
			else
			{
				Debug.Log("Success Response: " + result.RawResult);
			}
		}
	}
}
