using UnityEngine;

/// <summary>
/// The indicator ProjectManager.ind refers to.
/// </summary>
public class AfterAnimOnIndicator4 : MonoBehaviour
{
}
