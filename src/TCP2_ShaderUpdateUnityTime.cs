using UnityEngine;

/* Toony Colors Pro + Mobile 2
 * Utility Script
 * Updates a global shader float with the current time every frame
 * Used for mobile optimizations to avoid updating _Time.y everywhere
 */

public class TCP2_ShaderUpdateUnityTime : MonoBehaviour
{
	/// <summary>
	/// Time.time follows Time.timeScale, so shaders reading unityTime stop while the game is paused
	/// at scale 0.
	/// </summary>
	void LateUpdate ()
	{
		Shader.SetGlobalFloat("unityTime", Time.time);
	}
}
