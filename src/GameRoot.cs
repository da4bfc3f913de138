using UnityEngine;
using I2.Loc;

/// <summary>
/// Scene root object with no behaviour.
/// </summary>
public class GameRoot : MonoBehaviour {

	// Use this for initialization
	void Start () {
	}
	// Update is called once per frame
	void Update () {
	}
}
