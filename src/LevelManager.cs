using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// One in each fight level: gives the level, its build index, to the scripts that read it.
/// </summary>
public class LevelManager : MonoBehaviour {

	public static int ActiveSceneNo;

	// Awake runs before every Start, so scriptManager and SoundManager read this level's number.
	void Awake () {
		ActiveSceneNo = SceneManager.GetActiveScene ().buildIndex;
	}
}
