/*
 * Declares an empty serializable component with no fields or behavior.
 */
using UnityEngine;

[System.Serializable]
public class Attach_Script : MonoBehaviour
{
}
