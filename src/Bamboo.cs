/*
 * Holds build and packaging settings as compile-time string constants, plus one boolean. Nothing
 * reads or changes them here, and const values are copied into any code that references them.
 */
using UnityEngine;

public class Bamboo
{
	/// <summary>
	/// The constructor does nothing, and every other member is const, so no instance is needed to
	/// read these values.
	/// </summary>
	public Bamboo ()
	{
	}

public const string BAMBOO_VERSION = "18";
public const string BUILD_DATE = "2014-08-20T17:28:09.787+01:00";
public const string BAMBOO_PLAN = "BRIVOLIA iOS Submission";
public const string PLAN = "BRIVOLIA iOS Submission";
public const string PROJECT = "BRIVOLIA";
public const string JOB = "Build";
public const string PROJECT_CODE = "BRIVOLIA";
public const string BUILD_ID = "Submission";
public const string TITLE = "iOS";
public const string PLATFORM = "iOS";
public const string OS_VERSION = "6+";
public const string VERSION = "1";
public const string BUNDLE_VERSION = "1.0.0";
/// <summary>
/// This value holds two entries separated by a pipe character.
/// </summary>
public const string DEVICE_CAPS = "armv7|gyroscope";
public const string BUNDLE_ID = "com.example.mobilegame";
public const string CERTIFICATE = "Example_Mobile_Game.mobileprovision";
public const string APP_NAME = "TYC New";
public const bool SPLIT_APK = false;
}
