using UnityEngine;
/// <summary>
/// Base of the panels; each overrides Back for the Android back key.
/// </summary>
public class BasePanel : MonoBehaviour
{
    public virtual void Back()
    {
    }
}
