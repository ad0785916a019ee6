/*
 * Completion effect that registers itself globally and survives scene loads. Playing it starts
 * every child ParticleSystem and, if a completion panel is assigned, marks the scene done, shows
 * the panel and then loads build index 2.
 */
using UnityEngine;
using System.Collections;

public class CompletionParticle : MonoBehaviour
{
		public GameObject treatmentCompleted;

		void Start ()
		{

				ProjectManager.complParticle = this;
				DontDestroyOnLoad (gameObject);
		}

		public void PlayParticleAtPos (Vector2 pos)
		{
				gameObject.transform.position = pos;
				PlayParticle ();

		}

		public void PlayParticle ()
		{
				
				// Each child is expected to carry a ParticleSystem, because the GetComponent
				// result is used without a check.
				for (int i = 0; i < gameObject.transform.childCount; i++) {

						gameObject.transform.GetChild (i).transform.GetComponent<ParticleSystem> ().Play ();
				}
				StartCoroutine (Wait ());


		}

		IEnumerator Wait ()

		{
				if (treatmentCompleted != null) {
					
						SceneLoader.SceneCompletedUpdateSelectionScene ();
						treatmentCompleted.SetActive (true);
						// isFromGamePlay is set half a second in, and the panel stays up three
						// more seconds before the load.
						yield return new WaitForSeconds (0.5f);
						ProjectManager.isFromGamePlay = true;
						yield return new WaitForSeconds (3f);
						treatmentCompleted.SetActive (false);
						SceneLoader.LoadScene (2);
				}
		}


}
