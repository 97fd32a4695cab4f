/*
 * Interfaces that separate game systems from one another: bezier waypoints and their control
 * points, a Facebook backend, flow and localisation lookups, GUI objects with anchors and bounds,
 * location-change handlers, persistence, queued operations and a typed observer pattern.
 */
using System;
using UnityEngine;
using LitJson;

public interface IBezierControlPoint
{
	BezierControlPointSide Side { get; }
}

public interface IBezierWaypoint
{
	IBezierControlPoint LeftPoint { get; }
	IBezierControlPoint RightPoint { get; }
}

public interface IFacebookBackend
{
	void InitBackend ();
	void InitFacebook (JsonData initArgs);
	void Login (string[] extPerms, Action callback);
	void Logout ();
	bool pIsLoggedIn { get; }
	void GetUserInfo (Action<JsonData> callback);
	void GetFriends (Action<JsonData> callback);
}

public interface IFlowManager
{
	JsonData FindFlowData (string flowId);
}

public interface IGUIAnchor
{
	bool left { get; set; }
	bool top { get; set; }
	bool bottom { get; set; }
	bool right { get; set; }
	bool horizontal { get; set; }
	bool vertical { get; set; }
	float lockratio { get; set; }
	GUIAnchor.LockAspect lockaspect { get; set; }
	AnchorMode anchorModeH { get; set; }
	AnchorMode anchorModeV { get; set; }
}

public interface IGUIObject
{
	IGUIObject parent { get; set; }
	IGUIAnchor anchor { get; }
	GUIRect bounds { get; }
	Rect screenBounds { get; }
	float depth { get; }
	Rect GetNormalizedScreenRect (ScreenSpace screenSpace);
}

public interface ILocalisationProvider
{
	string GetString (string path);
}

public interface ILocationHandler
{
	/// <summary>
	/// current is passed by ref, so a handler can replace the destination of the location change.
	/// </summary>
	void ChangeLocation (string previous, ref string current, string linkName, JsonData linkData, JsonData currentLocationData);
	int locationChangePriority { get; }
}

public interface IOverridable
{
	/// <summary>
	/// Implementers take their override values from a DeepThought.Neuron node.
	/// </summary>
	void Override (DeepThought.Neuron node);
}

public interface IPersistent
{
	void Load (JsonData data);
	string Save ();
	MirevexEncryption encryption { get; }
	bool isGlobal { get; }
	string persistenceKey { get; }
	bool markedForSave { get; set; }
}

public interface IQueuedOperation
{
	void StartOperation ();
	/// <summary>
	/// The stage has a setter, so code outside the operation can move it between NOT_STARTED,
	/// IN_PROGRESS and COMPLETE.
	/// </summary>
	EQueuedOperationStage operationStage { get; set; }
}

/// <summary>
/// The constraint ties notifier and observer to one data type K, so every observer can accept the
/// data the notifier sends.
/// </summary>
public interface ITypedNotifier<T, K> where T : ITypedObserver<K>
{
	void Observe (T observer);
	void Remove (T observer);
	void Notify (K data);
	void Notify ();
}

public interface ITypedObserver<K>
{
	/// <summary>
	/// Observers get both a data-carrying and a data-less Notify, matching the notifier's two
	/// overloads.
	/// </summary>
	void Notify (K data);
	void Notify ();
}
