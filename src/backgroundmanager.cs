/*
 * Activates one background from bg, chosen by the saved current level: levels up to 15 pick index
 * 0 or 1, levels 16–30 pick 3 or 4, and levels from 31 on pick 6 or 7.
 */
using UnityEngine;

public class backgroundmanager : MonoBehaviour {
	public GameObject[] bg;
	
	private int i;
	int idLevel;
	void Awake ()
	{
		idLevel = PlayerPrefs.GetInt(FileManager.KEY_CURRENT_LEVEL, 1);
	}
	void Start () {
		
		if(idLevel<=15)
		{i=Random.Range(0,2);}
		if(idLevel>=16&&idLevel<=30)
		{i=Random.Range(3,5);}
		if(idLevel>=31)
		{i=Random.Range(6,8);}
		bg[i].SetActive(true);
	}
	
	
}
