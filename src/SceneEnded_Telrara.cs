using UnityEngine;

/// <summary>
/// Ends a care scene through the completion particle, which counts the scene done and returns to
/// the selection.
/// </summary>
public class SceneEnded_Telrara : MonoBehaviour
{
    public void SceneEnd()
    {
        if (ProjectManager.complParticle != null)
        {
            ProjectManager.complParticle.PlayParticle();
        }
    }
}
