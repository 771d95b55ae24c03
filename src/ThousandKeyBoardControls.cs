/*
 * An empty component that each sales screen attaches as its keyboard controls.
 */
using UnityEngine;

public class ThousandKeyBoardControls : MonoBehaviour
{
}
