/*
 * Invokes a named static Java method on the current Unity activity's class, with no argument or
 * with one string, looking the activity up on every call.
 */
using UnityEngine;
using UnityEngine.UI;

namespace AndroidCaller {
	public class NativeCall : MonoBehaviour {
		
		public static void Call (string name) {

			// Any exception from the lookup or the call is caught and dropped, so callers get no
			// sign of failure.
			try {

			    using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer")) {
			        using (AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity")) {
			            jo.CallStatic (name);
			        }
			    }

			} catch {
			}

		}

		public static void CallArg(string name, string arg) {

			try {

			    using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer")) {
			        using (AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity")) {
			            jo.CallStatic (name, arg);
			        }
			    }

			} catch {
			}

		}

	}

}
