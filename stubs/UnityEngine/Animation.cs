// Plain stand-in for the Unity engine's animation and particles: parameters and play state are kept, nothing is animated.
using System.Collections.Generic;

namespace UnityEngine
{
	public class Animator : Behaviour
	{
		Dictionary<string, bool> bools = new Dictionary<string, bool>();
		Dictionary<int, float> layerWeights = new Dictionary<int, float>();

		// Triggers that were set; the engine would consume them in transitions, here they stay for the start to read.
		public HashSet<string> triggers { get; private set; } = new HashSet<string>();

		public void SetBool(string name, bool value)
		{
			bools[name] = value;
		}

		public bool GetBool(string name)
		{
			return bools.TryGetValue(name, out bool value) && value;
		}

		public void SetTrigger(string name)
		{
			triggers.Add(name);
		}

		public void SetLayerWeight(int layerIndex, float weight)
		{
			layerWeights[layerIndex] = weight;
		}

		public float GetLayerWeight(int layerIndex)
		{
			return layerWeights.TryGetValue(layerIndex, out float weight) ? weight : layerIndex == 0 ? 1f : 0f;
		}

		protected internal override void OnCloned()
		{
			base.OnCloned();
			bools = new Dictionary<string, bool>(bools);
			layerWeights = new Dictionary<int, float>(layerWeights);
			triggers = new HashSet<string>(triggers);
		}
	}

	public class ParticleSystem : Component
	{
		public bool isPlaying { get; private set; }

		public void Play()
		{
			isPlaying = true;
		}

		public void Stop()
		{
			isPlaying = false;
		}
	}
}
