using UnityEngine;

/*
	
	This file contains all the declarations of the custom enums used in our scripts
	
	Write your own enums here and use them in your scripts.
	
	For more info visit:
	http://docs.unity3d.org/Documentation/ScriptReference/Enum.html
	
*/


[System.Serializable]
public enum AppStores
{
    google, 
	amazon,
	ios,
	slideme,
	opera,
	samsung,
	mobango
}
