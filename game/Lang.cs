using System;
using UnityEngine;
/// <summary>
/// The language manager that InfoLang holds; it has no members yet.
/// </summary>
[Serializable]
public class Lang : MonoBehaviour{
}
