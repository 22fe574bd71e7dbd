// Stand-in for Unity's Animation: clips added by the scene; a playing state advances by speed x deltaTime and stops at its end.
using System.Collections.Generic;

namespace UnityEngine
{
	public class Animation : Behaviour
	{
		readonly Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();
		string defaultClip;

		public AnimationState this[string name]
		{
			get
			{
				AnimationState state;
				return states.TryGetValue(name, out state) ? state : null;
			}
		}

		public void AddClip(AnimationClip clip, string newName)
		{
			states[newName] = new AnimationState { length = clip.length };
			if (defaultClip == null)
				defaultClip = newName;
		}

		public bool Play()
		{
			return Play(defaultClip);
		}

		public bool Play(string animation)
		{
			AnimationState state = this[animation];
			if (state == null)
			{
				Debug.LogError("The animation state " + animation + " could not be played because it couldn't be found!");
				return false;
			}
			foreach (AnimationState other in states.Values)
				other.playing = false;
			state.playing = true;
			Debug.Log("[anim] " + name + ": " + animation + (state.speed < 0f ? " (backwards)" : string.Empty));
			return true;
		}

		public void Stop()
		{
			foreach (AnimationState state in states.Values)
			{
				state.playing = false;
				state.time = 0f;
			}
		}

		internal void Advance(float deltaTime)
		{
			foreach (AnimationState state in states.Values)
				if (state.playing)
				{
					// Clips have no wrap modes, so a finished clip always stops and rewinds,
					// unlike Unity, where a clip set to loop keeps playing.
					state.time += state.speed * deltaTime;
					if (state.time > state.length || state.time < 0f)
					{
						state.playing = false;
						state.time = 0f;
					}
				}
		}
	}
}
