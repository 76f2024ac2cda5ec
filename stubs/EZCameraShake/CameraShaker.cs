// Small working replacement for the EZ Camera Shake asset, written from its callers: ShakeOnce moves this transform by a fading noise until the shake is over.
using System.Collections.Generic;
using UnityEngine;

namespace EZCameraShake
{
	public class CameraShaker : MonoBehaviour
	{
		public static CameraShaker Instance;
		readonly List<float[]> shakes = new List<float[]>(); // magnitude, roughness, fadeIn, fadeOut, age
		Vector3 rest;

		void Awake()
		{
			Instance = this;
		}

		public void ShakeOnce(float magnitude, float roughness, float fadeInTime, float fadeOutTime)
		{
			if (shakes.Count == 0) rest = transform.localPosition;
			shakes.Add(new float[] { magnitude, roughness, fadeInTime, fadeOutTime, 0f });
		}

		void Update()
		{
			if (shakes.Count == 0) return;
			Vector3 offset = Vector3.zero;
			float t = Time.time;
			foreach (float[] s in shakes)
			{
				s[4] += Time.deltaTime;
				float fade = s[4] < s[2] ? s[4] / s[2] : 1f - Mathf.Clamp01((s[4] - s[2]) / s[3]);
				float r = t * s[1] * 10f;
				offset += new Vector3(Mathf.Sin(r), Mathf.Sin(r * 1.3f + 1f), Mathf.Sin(r * 0.7f + 2f)) * (s[0] * fade);
			}
			shakes.RemoveAll(s => s[4] >= s[2] + s[3]);
			transform.localPosition = shakes.Count == 0 ? rest : rest + offset;
		}
	}
}
