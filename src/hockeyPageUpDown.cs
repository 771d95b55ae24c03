using UnityEngine;

/// <summary>
/// Holds the page (set) shown on the sales screen.
/// </summary>
public class hockeyPageUpDown : MonoBehaviour
{
    public int j;
}
