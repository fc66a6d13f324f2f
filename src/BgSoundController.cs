/*
 * Keeps a single persistent instance across scene loads. A later copy destroys its own GameObject
 * in Awake and returns early, while the first copy survives through DontDestroyOnLoad.
 */
using UnityEngine;

public class BgSoundController : MonoBehaviour {
		static BgSoundController instance = null;

		public static BgSoundController Instance {
				get{ return instance;}
		}

		void Awake(){
				if (instance != null && instance != this) {
						Destroy(this.gameObject);
						return;
				}  else {
						instance = this;
				}
				
				DontDestroyOnLoad(this.gameObject);
		}
}
