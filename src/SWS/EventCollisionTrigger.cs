using UnityEngine;
using UnityEngine.Events;

namespace SWS
{
	/// <summary>
	/// This class can be attached to an object with a collider to make it call a certain function from inspector via On Collision or Trigger event.
	/// </summary>
	public class EventCollisionTrigger : MonoBehaviour 
	{
		//add call function from inspector
		public UnityEvent myEvent;
		/// <summary>
		/// Both default to on; clear one to ignore that kind of contact.
		/// </summary>
		public bool onTrigger = true;
		public bool onCollision = true;
		

		void OnTriggerEnter(Collider other)
		{
			if(!onTrigger)
				return;
			
			//invoke the assigned function
			myEvent.Invoke();
		}


		void OnCollisionEnter(Collision other)
		{
			if(!onCollision)
				return;

			//can't just invoke collision.gameobject -> crash
			//so just do it
			myEvent.Invoke();
		}


		/// <summary>
		/// Within a 5 unit radius, navMove agents are stopped and their NavMeshAgent turned off so
		/// physics can push them. Every Rigidbody then gets an explosion force with an upward
		/// modifier of 100.
		/// </summary>
		public void ApplyForce(int power)
		{
			Vector3 explosionPos = transform.position; 
			float radius = 5.0F; 
			Collider[] colliders = Physics.OverlapSphere(explosionPos, radius); 
			foreach (Collider hit in colliders) 
			{ 
				navMove nav = hit.GetComponent<navMove>();
				if(nav != null)
				{
					//can't apply force to agent -> just stop and disable it
					nav.Stop();
					// Expects every navMove object to also carry a NavMeshAgent.
					hit.GetComponent<UnityEngine.AI.NavMeshAgent>().enabled = false;
					hit.isTrigger = false; //so it is pushable
				}
				 
				Rigidbody rb = hit.GetComponent<Rigidbody>(); 

				if (rb != null) 
					rb.AddExplosionForce(power, explosionPos, radius, 100); 
			} 
		}
	}
}
