/*
 * Component that only holds a previewer reference and a URL.
 */
using UnityEngine;
using LitJson;

public class DLCCMSDebugger : MonoBehaviour
{
	public DLCCMSPreviewer previewer;
	public string URL;
}
