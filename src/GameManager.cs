using UnityEngine;

/// <summary>
/// The state the scenes share, kept for the whole run: the drive buttons' move/stop flags and the
/// stage flags of the slide (t1-t4), stones (s1-s4) and catch (c1-c4) levels.
/// </summary>
public class GameManager {

	public static GameManager Instance = new GameManager ();

	public int level_info;
	public bool t1,t2,t3,t4;
	public bool s1,s2,s3,s4;
	public bool c1,c2,c3,c4;
	public bool move,stop;
	public bool move1,move2,move3,move4;
	public bool stop1,stop2,stop3,stop4;
}
