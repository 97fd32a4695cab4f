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
                // Inserted after every handler of the same or higher priority, so handlers of
                // equal priority keep their scene order.
                ILocationHandler handler = (ILocationHandler)behaviour;
                int index = 0;
                while (index < handlers.Count && handlers[index].locationChangePriority >= handler.locationChangePriority)
                {
                    index++;
                }

                handlers.Insert(index, handler);
            }
        }

        string current = location;

        foreach (ILocationHandler handler in handlers)
        {
            handler.ChangeLocation(_currentLocation, ref current, linkName, linkData, null);
        }

        _currentLocation = current;
    }
}
