/// <summary>
/// Callback signatures for connectivity checks, save results, text loads, user notices and GUI
/// object events.
/// </summary>
public delegate void OnInternetRequest (bool isOnline);

public delegate void OnSaveComplete (bool success);

public delegate void OnTextLoadComplete (string text, params object[] args);

public delegate void UserNotificationCallback ();

public delegate void eventCallback (GUIEd_Object caller);
