/*
 * Holds one value of any type on a game object.
 */
using UnityEngine;

public class RedPoint : MonoBehaviour {
	public object obj;
}
