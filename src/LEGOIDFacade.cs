using UnityEngine;
using System.Runtime.InteropServices;
using System.Collections.Generic;

public class LEGOIDFacade
{
	private static LEGOIDFacade instance;
	public WWW dummyInternetClass;

	private bool initRect = false;
	private bool callBackSetUp = false;

	#if UNITY_IPHONE && !UNITY_EDITOR
	[DllImport ("__Internal", EntryPoint="SetUpLEGOID")]
	private static extern void SetUpLEGOID ();
	
	[DllImport ("__Internal", EntryPoint="TearDownLEGOID")]
	private static extern void TearDownLEGOID ();
	
	[DllImport ("__Internal", EntryPoint="SetEndpointConfiguratorURLandExperience")]
	private static extern void SetEndpointConfiguratorURLandExperience (string experience, string endpointConfigurator);
	
	[DllImport ("__Internal", EntryPoint="ChenageEndpointConfigurator")]
	private static extern void ChenageEndpointConfigurator (string endpointURL);
	
	[DllImport ("__Internal", EntryPoint="LogOut")]
	private static extern void LogOut ();
	
	[DllImport ("__Internal", EntryPoint="SetRotation")]
	private static extern void SetRotation (int state);
	
	[DllImport ("__Internal", EntryPoint="SetScreenLocation")]
	private static extern void SetScreenLocation (float xMin, float yMin, float width, float height);
	
	[DllImport ("__Internal", EntryPoint="ShowSignInWindow")]
	private static extern void ShowSignInWindow ();
	
	[DllImport ("__Internal", EntryPoint="ShowSignUpWindow")]
	private static extern void ShowSignUpWindow ();
	
	[DllImport ("__Internal", EntryPoint="CloseWindow")]
	private static extern void CloseWindow ();
	
	[DllImport ("__Internal", EntryPoint="CurrentUser")]
	private static extern void CurrentUser ();
	
	[DllImport ("__Internal", EntryPoint="SetTimeout")]
	private static extern void SetTimeout (int to);

	[DllImport ("__Internal", EntryPoint="SetCallbackAddress")]
	private static extern void SetCallbackAddress (string callbackObjectString, string[] callbacks);

	[DllImport ("__Internal", EntryPoint="MakeGetRequest")]
	private static extern void MakeGetRequest (string requestURLString, string contentTypeString);
	
	[DllImport ("__Internal", EntryPoint="MakePostRequest")]
	private static extern void MakePostRequest (string url, string contentType, int bodyElements,
								[MarshalAs (UnmanagedType.LPArray, SizeParamIndex=2)] string[] bodyKeys,
								[MarshalAs (UnmanagedType.LPArray, SizeParamIndex=2)] string[] bodyValues);
	
	[DllImport ("__Internal", EntryPoint="MakePostFileRequest")]
	private static extern void MakePostFileRequest (string url,
														int bodyElements, 
                                						[MarshalAs (UnmanagedType.LPArray, SizeParamIndex=1)] string[] bodyKeys,
                                                        [MarshalAs (UnmanagedType.LPArray, SizeParamIndex=1)] string[] bodyValues,
														int fileCount,
														[MarshalAs (UnmanagedType.LPArray, SizeParamIndex=4)] string[] names,
														[MarshalAs (UnmanagedType.LPArray, SizeParamIndex=4)] int[] fileSize,
														[MarshalAs (UnmanagedType.LPArray, SizeParamIndex=4)] string[] data,
														[MarshalAs (UnmanagedType.LPArray, SizeParamIndex=4)] string[] contentTypes);
														
	[DllImport ("__Internal", EntryPoint="LEGOIDCancelAllRequests")]
	private static extern void LEGOIDCancelAllRequests ();
	
	[DllImport ("__Internal", EntryPoint="LEGOIDCancelPostFilesRequest")]
	private static extern void LEGOIDCancelPostFilesRequest ();
	
	[DllImport ("__Internal", EntryPoint="LEGOIDCancelPostRequest")]
	private static extern void LEGOIDCancelPostRequest ();
	
	[DllImport ("__Internal", EntryPoint="LEGOIDCancelGetRequest")]
	private static extern void LEGOIDCancelGetRequest ();
	
	[DllImport ("__Internal", EntryPoint="LEGOIDCancelSetupEndpointConfigurator")]
	private static extern void LEGOIDCancelSetupEndpointConfigurator ();
	
	[DllImport ("__Internal", EntryPoint="LEGOIDCancelCurrentUser")]
	private static extern void LEGOIDCancelCurrentUser ();
	
	[DllImport ("__Internal", EntryPoint="LEGOIDCancelLogout")]
	private static extern void LEGOIDCancelLogout ();
	
	[DllImport ("__Internal", EntryPoint="LEGOIDCancelShowLoginWebView")]
	private static extern void LEGOIDCancelShowLoginWebView ();
	
	[DllImport ("__Internal", EntryPoint="LEGOIDCancelShowRegisterWebView")]
	private static extern void LEGOIDCancelShowRegisterWebView ();
	
	[DllImport ("__Internal", EntryPoint="LEGOIDShowGenericWebPage")]
	private static extern void LEGOIDShowGenericWebPage (string url,
															float buttonLeft,
															float buttonTop,
															float buttonWidth,
															float buttonHeight,
															int imageSize,
															[MarshalAs (UnmanagedType.LPArray, SizeParamIndex=5)] byte[] Texture,
															string buttonText);
	
	[DllImport ("__Internal", EntryPoint="LEGOIDGetSessionID")]
	private static extern void LEGOIDGetSessionID ();
	
	[DllImport ("__Internal", EntryPoint="LEGOIDGetTexts")]
	private static extern void LEGOIDGetTexts ();
	
	[DllImport ("__Internal", EntryPoint="LEGOIDRawDataPostRequest")]
	private static extern void LEGOIDRawDataPostRequest (string url, string contentType, int bodySize,
														[MarshalAs (UnmanagedType.LPArray, SizeParamIndex=2)] byte[] body);
	
	[DllImport ("__Internal", EntryPoint="LEGOIDCancelRawDataPostRequest")]
	private static extern void LEGOIDCancelRawDataPostRequest ();
	#else
	#endif
    	
	private LEGOIDFacade ()
	{
	}

	/// <summary>
	/// The single facade, made on first use.
	/// </summary>
	public static LEGOIDFacade Instance
	{
		get
		{
			if (instance == null)
			{
				instance = new LEGOIDFacade ();
			}

			return instance;
		}
	}

	public void SetUpLegoIDWindow (Rect placing, string callbackObjectName, string[] callbacks)
	{
		SetUpLocation (placing);
		SetUpCallbackParameters (callbackObjectName, callbacks);
	}

	public void SetUpLocation (Rect placing)
	{
		// Overridde the other set Screen Location
		initRect = true;

		#if UNITY_IPHONE && !UNITY_EDITOR
		// Flip the y coordinates to adapt to iOS's origin in the bottom left
		placing.y = Screen.height - placing.y - placing.height;
		SetScreenLocation (placing.x, placing.y, placing.width, placing.height);
		#endif
	}

	public void SetUpCallbackParameters (string callbackObjectName, string[] callbackMethods)
	{
#if UNITY_IPHONE && !UNITY_EDITOR
		// Set this up first, as when SetUpLEGOID is called then if the user is logged in, we will get some info back from the SDK
		SetCallbackAddress (callbackObjectName, callbackMethods);
#endif
		callBackSetUp = true;
	}
	
	public void SetUpConfigurationURLAndExperience (string experience, string endpointConfigurator)
	{
		#if UNITY_IPHONE && !UNITY_EDITOR
		SetEndpointConfiguratorURLandExperience (experience, endpointConfigurator);
		SetUpLEGOID ();
		#else
		#endif
	}
	
	public void ChangeEndpointConfig (string newURL)
	{
		#if UNITY_IPHONE && !UNITY_EDITOR
		ChenageEndpointConfigurator (newURL);
		#else
		#endif
	}
	
	public void LogOutUser ()
	{
		// Log out LegoID
		#if UNITY_IPHONE && !UNITY_EDITOR
		LogOut ();
		#else
		#endif
	}
	
	public void LogIn ()
	{
		// Log in to LegoID
		#if UNITY_IPHONE && !UNITY_EDITOR
		ShowSignInWindow ();
		#else
		#endif

		return;
	}

	public void SignUp ()
	{
		// Sign up to LegoID
		#if UNITY_IPHONE && !UNITY_EDITOR
		ShowSignUpWindow ();
		#else
		#endif

		return;
	}

	public void GetCurrentUser ()
	{
		#if UNITY_IPHONE && !UNITY_EDITOR
		CurrentUser ();
		#else
		#endif
	}
	
	public void SetTimeOut(int to)
	{
		#if UNITY_IPHONE && !UNITY_EDITOR
		SetTimeout(to);
		#else
		#endif
	}
	
	public void CloseNativeWindow ()
	{
        #if UNITY_IPHONE && !UNITY_EDITOR
		if (initRect)
		{
			CloseWindow ();
		}
		#else
		#endif
	}
	
	public void SetScreenOrientation (SCREEN_ROTATION rotation)
	{
		int _set;
		
		switch (rotation)
		{
			case SCREEN_ROTATION.PORTRAIT_NORMAL:
				_set = 0;
				break;
			
			case SCREEN_ROTATION.LANDSCAPE_NORMAL:
				_set = 1;
				break;
			
			case SCREEN_ROTATION.PORTRAIT_INVERTED:
				_set = 2;
				break;
			
			case SCREEN_ROTATION.LANDSCAPE_INVERTED:
				_set = 3;
				break;
			
			case SCREEN_ROTATION.LANDSCAPE_AUTO:
				_set = 4;
				break;
			
			case SCREEN_ROTATION.PORTRAIT_AUTO:
				_set = 5;
				break;
			
			case SCREEN_ROTATION.AUTO:
				_set = 6;
				break;
			
			default:
				_set = 0;
				break;
		}
		
		#if UNITY_IPHONE && !UNITY_EDITOR
		SetRotation (_set);
		#else
		#endif
	}
	
	public void GetRequest (string requestURLString, string contentTypeString)
	{
	#if UNITY_IPHONE && !UNITY_EDITOR
	MakeGetRequest(requestURLString, contentTypeString);
	#else
	#endif
	}
	
	public void PostRequest (string url, string contentType, Dictionary<string, string> body)
	{
		#if UNITY_IPHONE && !UNITY_EDITOR
		string[] bodyKeys = new string[body.Count];
		string[] bodyValues = new string[body.Count];
		int i;
		string key;
		
		Debug.Log("Sending requet with " + body.Count + " elements in the dictionary.");
		
		// Add the keys to an array
		body.Keys.CopyTo(bodyKeys, 0);
		// Match the keys to the values
		for (i = 0; i < body.Count; ++i)
		{
			key = bodyKeys[i];
			bodyValues[i] = body[key];
		}
		// Offload to iOS world
		MakePostRequest (url, contentType, body.Count, bodyKeys, bodyValues);
		#else
		#endif
	}
	
	public void GenericPostRequest (string url, string contentType, byte[] data)
	{
		#if UNITY_IPHONE && !UNITY_EDITOR
		LEGOIDRawDataPostRequest (url, contentType, data.Length, data);
		#else
		#endif
	}

	public void PostFileRequest (string url, Dictionary<string, string> body, FileInformation[] files)
	{
		#if UNITY_IPHONE && !UNITY_EDITOR
		string[] bodyKeys = new string[body.Count];
		string[] bodyValues = new string[body.Count];
		int i;
		string key;
		int fileCount = files.Length;
		string[] fileName = new string[fileCount];
		int[] dataSize = new int[fileCount];
		string[] fileData = new string[fileCount];
		string[] contentType = new string[fileCount];
		byte[] data;
		FileInformation currentFile;
		
		Debug.Log("Sending requet with " + body.Count + " elements in the dictionary.");
		
		// Collect the file data for the request
		for (i = 0; i < fileCount; ++i)
		{
			// Get the next file
			currentFile = files[i];
			// Form a file request field from this file
			fileName[i] = currentFile.name;
			data = currentFile.data;
			contentType[i] = currentFile.contentType;
			
			dataSize[i] = data.Length;
			fileData[i] = System.Text.Encoding.UTF8.GetString(data, 0, dataSize[i]);
		}
		
		// Add the keys to an array
		body.Keys.CopyTo(bodyKeys, 0);
		// Match the keys to the values
		for (i = 0; i < body.Count; ++i)
		{
			key = bodyKeys[i];
			bodyValues[i] = body[key];
		}
		
		// Offload to SDK
		MakePostFileRequest(url, body.Count, bodyKeys, bodyValues, fileCount, fileName, dataSize, fileData, contentType);
		#else
		#endif
	}
	
	public class FileInformation
	{
		public string name;
		public byte[] data;
		public string contentType;
		
		public FileInformation (string name, byte[] data, string contentType)
		{
			this.name = name;
			this.data = data;
			this.contentType = contentType;
		}
	}
	
	public void LoadGenericWebPage(string url, Rect buttonRect, Texture2D image = null, string buttonText = "")
	{
		#if UNITY_IPHONE && !UNITY_EDITOR
		byte[] textureData;
		
		if (image == null)
		{
			// Pass no image
			textureData = null;
		}
		else
		{
			if (image.format != TextureFormat.ARGB32)
			{
				// Convert the texture to ARGB32
				Texture2D textureARGB32 = new Texture2D(image.width, image.height, TextureFormat.ARGB32, false);
				textureARGB32.SetPixels(image.GetPixels());
				textureARGB32.Apply(false);
				textureData = textureARGB32.GetRawTextureData();
				Object.Destroy(textureARGB32);
			}
			else
			{
				textureData = image.GetRawTextureData();
			}
		}
		
		LEGOIDShowGenericWebPage(url, buttonRect.x, buttonRect.y, buttonRect.width, buttonRect.height, textureData == null ? 0 : textureData.Length, textureData, buttonText);
		#else
		#endif
	}
	
	public void GetSessionID()
	{
		#if UNITY_IPHONE && !UNITY_EDITOR
		LEGOIDGetSessionID();
		#else
		#endif
	}
	
	public void GetTexts()
	{
		#if UNITY_IPHONE && !UNITY_EDITOR
		LEGOIDGetTexts();
		#else
		#endif
	}
	
	public void CancelAllRequests()
	{
		#if UNITY_IPHONE && !UNITY_EDITOR
		LEGOIDCancelAllRequests();
		#else
		#endif
	}
	
	public void CancelPostFilesRequest()
	{
		#if UNITY_IPHONE && !UNITY_EDITOR
		LEGOIDCancelPostFilesRequest();
		#else
		#endif
	}
	
	public void CancelPostRequest()
	{
		#if UNITY_IPHONE && !UNITY_EDITOR
		LEGOIDCancelPostRequest();
		#else
		#endif
	}
	
	public void CancelGenericPostRequest()
	{
		#if UNITY_IPHONE && !UNITY_EDITOR
		LEGOIDCancelRawDataPostRequest();
		#else
		#endif
	}
	
	public void CancelGetRequest()
	{
		#if UNITY_IPHONE && !UNITY_EDITOR
		LEGOIDCancelGetRequest();
		#else
		#endif
	}
	
	public void CancelSetupEndpointConfigurator()
	{
		#if UNITY_IPHONE && !UNITY_EDITOR
		LEGOIDCancelSetupEndpointConfigurator();
		#else
		#endif
	}
	
	public void CancelCurrentUserRequest()
	{
		#if UNITY_IPHONE && !UNITY_EDITOR
		LEGOIDCancelCurrentUser();
		#else
		#endif
	}
	
	public void CancelLogout() 
	{
		#if UNITY_IPHONE && !UNITY_EDITOR
		LEGOIDCancelLogout();
		#else
		#endif
	}
	
	public void CancelShowLoginWebView()
	{
		#if UNITY_IPHONE && !UNITY_EDITOR
		LEGOIDCancelShowLoginWebView();
		#else
		#endif
	}
	
	public void CancelShowRegisterWebView()
	{
		#if UNITY_IPHONE && !UNITY_EDITOR
		LEGOIDCancelShowRegisterWebView();
		#else
		#endif
	}
}
