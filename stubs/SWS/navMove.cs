// Stand-in for Simple Waypoint System (SWS) navMove: only Stop, which halts the object's NavMeshAgent.
using UnityEngine;

namespace SWS
{
	public class navMove : MonoBehaviour
	{
		public void Stop()
		{
			UnityEngine.AI.NavMeshAgent agent = GetComponent<UnityEngine.AI.NavMeshAgent>();
			if (agent != null)
				agent.isStopped = true;
		}
	}
}
