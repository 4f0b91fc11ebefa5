// Stand-in for the match-3 framework the levels run on, not the real one: the manager, its audio and
// the winning conditions, with only the members the level script uses.
using UnityEngine;

public class JMFUtils
{
	public static GameManager gm;
}

public class GameManager : MonoBehaviour
{
	private void Awake()
	{
		JMFUtils.gm = this;
		this.audioScript = base.GetComponent<AudioPlayer>();
	}

	public bool isGameOver;

	public bool canMove;

	public AudioPlayer audioScript;
}

public class AudioPlayer : MonoBehaviour
{
	public AudioSource player;

	public AudioLibrary audioLib = new AudioLibrary();
}

public class AudioLibrary
{
	public AudioClip bgm;
}

public class WinningConditions : MonoBehaviour
{
	public TextMesh movesText;
}
