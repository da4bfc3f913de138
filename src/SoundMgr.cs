using UnityEngine;

/// <summary>
/// Music on bgm, one-shot effects on eft; effects are loaded from Resources by path.
/// </summary>
public class SoundMgr : MonoBehaviour {
	public static SoundMgr instance;
	public AudioSource bgm;
	public AudioSource eft;

	void Awake(){
		instance = this;
	}

	/// <summary>
	/// There is one music source, so any name stops it.
	/// </summary>
	public void stopBgm(string name){
		bgm.Stop ();
	}

	public void playEft(string path){
		eft.clip = Resources.Load<AudioClip> (path);
		eft.Play ();
	}
}
