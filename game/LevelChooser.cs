/*
 * At scene start, copies the inspector's fog colour, fog density, ambient light and skybox into
 * the global RenderSettings.
 */
using System;
using UnityEngine;
[Serializable]
public class LevelChooser : MonoBehaviour{
public Color FogColor;
public Color Ambient;
public float FogDenst;
public Material sky;
public GameObject[] TxtObje;
public Material[] TxtTexture;
	public virtual void Start () {
		RenderSettings.fogColor = FogColor;
		RenderSettings.fogDensity = FogDenst;
		RenderSettings.ambientLight = Ambient;
		RenderSettings.skybox = sky;
	}
	public virtual void Update () {
	}
}
