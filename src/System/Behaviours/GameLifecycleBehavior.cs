/*
 * Listens to Unity's log stream and reports each distinct error, exception or assert to the
 * injected MetricsController. On application quit it sets the static Closing flag, then ends and
 * saves the metrics session. Version loads the text of the version resource on first read unless a
 * value was set.
 */
using System;
using Assets.Scripts.IOToolkit.Views;
using Assets.Scripts.System.Controllers;
using UnityEngine;
using strange.extensions.mediation.impl;

namespace Assets.Scripts.System.Behaviours
{
	public class GameLifecycleBehavior : ViewBase
	{
	    private static string _version;

	    public static string Version
	    {
            get
            {
                // Cached after the first load; setting it to null makes the next read load the
                // resource again.
                return _version ?? (_version = FetchVersion());
            }
            set
            {
                _version = value;
            }
        }

        private static string FetchVersion()
        {
            return UnityEngine.Resources.Load<TextAsset>("version").text;
        }

        public static bool Closing { get; private set; }

	    [Inject]
        public MetricsController MetricsController { get; set; }

	    protected override void Start()
	    {
			base.Start ();
			Application.logMessageReceived += Application_logMessageReceived;
		}

		void OnApplicationQuit ()
		{
		    // Closing becomes true here and is never cleared.
		    Closing = true;
            MetricsController.EndSession();
			MetricsController.Save ();
			Debug.Log ("Application ending after " + Time.time + " seconds");
		}

		/// <summary>
		/// Only the last message is kept, so an error repeated back to back is reported once, but
		/// it is reported again after any different one.
		/// </summary>
		private string lastError;

		void Application_logMessageReceived (string condition, string stackTrace, LogType type)
		{
            // Plain logs and warnings are ignored.
            if (type != LogType.Error && type != LogType.Exception && type != LogType.Assert)
                return;
			var error = string.Format ("{0} - {1}\n{2}", condition, type, stackTrace);
			if (error == lastError)
				return;
			lastError = error;
			MetricsController.ReportError (lastError);
		}
	}
}
