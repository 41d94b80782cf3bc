/*
 * Clicking flips OyunMenu.show, which opens or closes that menu.
 */
using System;
using UnityEngine;
[Serializable]
public class OyunMenuToggle : MonoBehaviour{
public virtual void OnMouseDown(){
 if(!OyunMenu.show)
  OyunMenu.show = true;
 else
  OyunMenu.show = false;
}
}
