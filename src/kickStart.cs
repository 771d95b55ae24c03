using UnityEngine;

/// <summary>
/// Carries the balance from the login into the sales screen across the scene load.
/// </summary>
public class kickStart : MonoBehaviour
{
    public static float mainMoney;
}
