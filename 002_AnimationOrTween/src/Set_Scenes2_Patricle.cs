/*
 * Declares an empty MonoBehaviour with no fields or behaviour of its own.
 */
using UnityEngine;

public class Set_Scenes2_Patricle : MonoBehaviour {
}
