// Stand-in for the Facebook SDK: only what the iOS loader uses. There is no Facebook service here.
using UnityEngine;

public static class FB {
	// The SDK's active implementation, handed on by a loader.
	public static Facebook.IFacebook FacebookImpl { get; private set; }

	// When it starts, it hands its implementation to FB and removes itself.
	public abstract class CompiledFacebookLoader : MonoBehaviour {
		protected abstract Facebook.IFacebook fb { get; }

		void Start () {
			FacebookImpl = fb;
			Destroy(this);
		}
	}
}

namespace Facebook {
	public interface IFacebook {
	}

	// The device side's plain stand-in.
	public class IOSFacebook : MonoBehaviour, IFacebook {
	}

	public enum IfNotExist {
		AddNew,
		ReturnNull
	}

	public static class FBComponentFactory {
		// The T on the SDK's one object, kept across scene loads.
		public static T GetComponent<T> (IfNotExist ifNotExist) where T : MonoBehaviour, new() {
			GameObject sdk = GameObject.Find("FacebookSDK");
			if (sdk == null) {
				sdk = new GameObject("FacebookSDK");
				Object.DontDestroyOnLoad(sdk);
			}
			T component = sdk.GetComponent<T>();
			if (component == null && ifNotExist == IfNotExist.AddNew) {
				component = sdk.AddComponent<T>();
			}
			return component;
		}
	}
}
