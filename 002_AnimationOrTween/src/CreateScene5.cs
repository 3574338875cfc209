/*
 * An empty MonoBehaviour whose Awake hook does nothing when run.
 */
using UnityEngine;

public class CreateScene5 : MonoBehaviour
{

    void Awake()
    {

    }
}
