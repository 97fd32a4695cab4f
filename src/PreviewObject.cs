using UnityEngine;
using LitJson;
using System;
using System.Linq;

[Serializable]
public class PreviewObject
{
	public string			name;
	public UnityEngine.Object previewObject;
	public string			downloadedText; // once downloaded, is this text, then once we need it, we convert it from text to asset
	public PreviewType		type;
}
