using System;
using UnityEngine;
[Serializable]
public class GuiManager : MonoBehaviour{
	/// <summary>
	/// The screen the menus show; closeScenerioDialog sets it to 3.
	/// </summary>
	[NonSerialized]
	public static int state;
}
