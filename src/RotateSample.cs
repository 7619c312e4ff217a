/*
 * Rotates this object a quarter turn about X and back, looping, after a 0.4 s delay.
 */
using UnityEngine;

public class RotateSample : MonoBehaviour 
{	
	void Start () 
	{	
		iTween.RotateBy(gameObject, iTween.Hash("x", .25, "easeType", "easeInOutBack", "loopType", "pingPong", "delay", .4));
	}
}
