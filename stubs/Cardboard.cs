// Stand-in for the Google Cardboard SDK: not the SDK. There is no viewer on this machine, so VR
// mode is off, and the head tracking is a component that the scripts only switch on and off.
public class Cardboard {
	public static Cardboard SDK = new Cardboard ();
	public bool VRModeEnabled;
}

public class CardboardHead : UnityEngine.MonoBehaviour {
}
