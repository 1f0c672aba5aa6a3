// Stand-in for Standard Assets' BlurOptimized image effect: nothing is drawn here.
using UnityEngine;

namespace UnityStandardAssets.ImageEffects {
	public class BlurOptimized : MonoBehaviour {
		public static float blurSize;
	}
}
