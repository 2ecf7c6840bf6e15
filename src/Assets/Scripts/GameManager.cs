/*
 * Holds game-wide flags and counters in one lazily created instance; it is a plain class rather
 * than a component, so the static instance is not tied to a scene.
 */
using UnityEngine;

public class GameManager {
	
	private static GameManager instance = null;
	
	
	public bool singleJ=false;
	public bool doubleJ=false;
	public int Suap =5;
	public bool spon=false;
	public bool spoon1=false;
	public bool spoon2=false;
	public bool spoonLast = false;
	public bool OnB = false;
	public bool OnSet = false;
	public int juiceFlavour = 0;
	public bool straw1=false;
	public bool straw2=false;
	public int soop=0;
	public bool t1=false;
	public bool b_IsFirstTime = false;
	public bool b_ExitDialogEnable = false;
	
	private GameManager () {
		
	}
	
	public static GameManager Instance
	{
	    get 
		{
				// Created on first access to Instance; later accesses return the same object.
				if (instance == null)
				{
					instance = new GameManager();
				}
				return instance;
		}
	}
}
