using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class GameManager {
	// one instance for the whole game, kept across scenes
	public static readonly GameManager Instance = new GameManager();
	public int load_count;
	public int load_count1;
}
