// Stand-in for Standard Assets' CrossPlatformInputManager: axes that the start sets. Not the asset.
using System.Collections.Generic;

namespace UnityStandardAssets.CrossPlatformInput
{
	public static class CrossPlatformInputManager
	{
		static readonly Dictionary<string, float> axes = new Dictionary<string, float>();

		public static float GetAxis(string name) => axes.TryGetValue(name, out float v) ? v : 0f;

		public static void SetAxis(string name, float value) => axes[name] = value;
	}
}
