/*
 * Unity component whose Start and Update callbacks are both empty.
 */
using strange.extensions.context.impl;
using UnityEngine;

public class DataContext : MonoBehaviour {

	void Start () {
		
	}
	
	void Update () {
		
	}
}
