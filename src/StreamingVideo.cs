/*
 * Plays a named movie from a MonoBehaviour reachable through a static Instance. A caller names the
 * movie with SetMovieName, passing a ready callback and optionally a completion callback that
 * receives a MovieStopReason, then calls PlayMovie with volume, container and full-screen mode.
 * Movie URLs are kept in a string-keyed dictionary, and a WWW field sits beside timing values and
 * state flags. Separate play paths exist for JavaScript and mobile, with OnJavascriptVideoComplete
 * as a public entry for the JavaScript side.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class StreamingVideo : MonoBehaviour
{
	/// <summary>
	/// Type of the value handed to the completion callback, with four cases including BuildOnly.
	/// </summary>
	public enum MovieStopReason
	{
		Error,
		Finished,
		Cancelled,
		BuildOnly
	}

	public StreamingAudio streamingAudio;

	/// <summary>
	/// File suffixes for asset bundles and for Ogg and MP4 video.
	/// </summary>
	private const string ASSET_BUNDLE_SUFFIX = ".unity3d";

	private const string OGV_SUFFIX = ".ogv";

	private const string MP4_SUFFIX = ".mp4";

	private const string VIDEO_URL_JSON_KEY = "config";

	private const string VIDEO_URL_SUB_NODE_KEY = "videoURLs";

	private const float movieBufferDelay = 0.5f;

	/// <summary>
	/// Static, so all callers share one reference to the player.
	/// </summary>
	public static StreamingVideo Instance;

	private Action<StreamingVideo> onMovieReady;

	private GUIEd_Object _container;

	private Dictionary<string, string> videoURLs;

	private Action<MovieStopReason> onMovieComplete;

	private WWW www;

	private float startTime;

	private float playTime;

	private float playProgress;

	private float playDuration;

	private float bufferWaitTime;

	private string movieName;

	private string timeText;

	private string url;

	private bool hasMovie;

	private bool isReadyToPlay;

	private bool isWaitingToPlay;

	private bool doPlayAudioNextFrame;

	private bool wasPlaying;

	private bool isVisible;

	private bool isWaitingToFinish;

	private bool isRestoreFullScreen;

	private bool _showControls;

	/// <summary>
	/// Same Unity enum type that PlayMovie accepts as fsMode.
	/// </summary>
	private FullScreenMovieControlMode _fsMode;

	private void Awake()
	{
	}

	private void getVideoURLs()
	{
	}

	/// <summary>
	/// onMovieComplete is optional here and defaults to null, while the overload with
	/// doPlayOnComplete requires every argument.
	/// </summary>
	public void SetMovieName(string movie, Action<StreamingVideo> onMovieReady, Action<MovieStopReason> onMovieComplete = null)
	{
	}

	public void SetMovieName(string movie, bool doPlayOnComplete, Action<StreamingVideo> onMovieReady, Action<MovieStopReason> onMovieComplete)
	{
	}

	public void RemoveMovie()
	{
	}

	public void SetVisiblity(bool show)
	{
	}

	/// <summary>
	/// Every argument is optional: volume 1, no container, and Unity's CancelOnInput full-screen
	/// mode.
	/// </summary>
	public void PlayMovie(float volume = 1f, GUIEd_Object container = null, FullScreenMovieControlMode fsMode = FullScreenMovieControlMode.CancelOnInput)
	{
	}

	private void PlayMovieJavascript()
	{
	}

	public void OnJavascriptVideoComplete()
	{
	}

	private void PlayMovieMobile()
	{
	}

	private void CompleteMovie(MovieStopReason reason)
	{
	}

	private void Update()
	{
	}
}
