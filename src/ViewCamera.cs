/*
 * Holds the Camera reference that RendererResizer reads; its Start and Update are empty.
 */
using UnityEngine;

public class ViewCamera : MonoBehaviour {
    public Camera viewCamera;

	void Start () {
	
	}

	void Update () {
	
	}
}
