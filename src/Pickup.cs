/*
 * Declares an empty MonoBehaviour that can be added to GameObjects.
 */
using UnityEngine;

public class Pickup : MonoBehaviour
{
}
