using System.Collections.Generic;
using UnityEngine;
using LitJson;

/// <summary>
/// Moves the player between locations, handing each move to every ILocationHandler in the scene,
/// higher locationChangePriority first.
/// </summary>
public class DestinationController : MonoBehaviour
{
    private const string UNINITIALIZED_LOCATION = "uninitialized";

    private static DestinationController _instance;

    public string _mainWorldScene;

    private string _currentLocation = UNINITIALIZED_LOCATION;

    public static string _pMainWorldScene
    {
        get { return _instance._mainWorldScene; }
    }

    private void Awake()
    {
        _instance = this;
    }

    public void ChangeLocation(string location, string linkName, JsonData linkData)
    {
        List<ILocationHandler> handlers = new List<ILocationHandler>();

        foreach (MonoBehaviour behaviour in FindObjectsOfType<MonoBehaviour>())
        {
            if (behaviour is ILocationHandler)
            {
                handlers.Add((ILocationHandler)behaviour);
            }
        }

        // Stable, so handlers of equal priority keep their scene order.
        handlers.Sort((a, b) => b.locationChangePriority.CompareTo(a.locationChangePriority));
        string current = location;

        foreach (ILocationHandler handler in handlers)
        {
            handler.ChangeLocation(_currentLocation, ref current, linkName, linkData, null);
        }

        _currentLocation = current;
    }
}
