/*
 * Declares an empty serializable MonoBehaviour with no fields or methods of its own.
 */
using UnityEngine;

[System.Serializable]
public class mover : MonoBehaviour {

}
