// Stand-in for the Unity engine's UI, events and navigation (UnityEngine.UI, UnityEngine.Events,
// UnityEngine.AI): the state the scripts set on images, buttons and agents, and events that call
// their listeners.
using System;
using System.Collections.Generic;

namespace UnityEngine.UI
{
	public class Image : Behaviour
	{
		public Sprite sprite, overrideSprite;
		public Color color = Color.white;
	}

	public struct SpriteState
	{
		public Sprite highlightedSprite, pressedSprite, disabledSprite;
	}

	public class Selectable : Behaviour
	{
		public enum Transition { None, ColorTint, SpriteSwap, Animation }

		public Transition transition = Transition.ColorTint;
		public SpriteState spriteState;
	}

	public class Button : Selectable { }
}

namespace UnityEngine.Events
{
	public delegate void UnityAction ();

	[Serializable]
	public class UnityEvent
	{
		readonly List<UnityAction> listeners = new List<UnityAction> ();

		public void AddListener (UnityAction call) { listeners.Add (call); }

		public void Invoke ()
		{
			foreach (UnityAction call in listeners.ToArray ())
				call ();
		}
	}
}

namespace UnityEngine.AI
{
	public class NavMeshAgent : Behaviour
	{
		public bool isStopped;
	}
}
