using UnityEngine;
namespace Gameplay{
	public class Health_Controller : MonoBehaviour 
	{
		public static float playerHealth;

		void Start () 
		{
			// Static fields survive Application.LoadLevel, so each level starts at full health.
			playerHealth = 1000f;
		}
	}
}
