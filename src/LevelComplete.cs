/*
 * Serializable record of one level: its id, a completed flag, and three integers whose sum
 * LevelManager uses to pick which sprites to show.
 */
using UnityEngine;
using System;

[Serializable]
public class LevelComplete {
	public int idLevelComplete;
	public int idnv1,idnv2,idnv3;
	public bool isLevelComplete;
	// Use this for initialization
	public LevelComplete(int idLevelComplete, bool isLevelComplete, int idnv1, int idnv2,int idnv3) {
		this.idLevelComplete = idLevelComplete;
		this.isLevelComplete=isLevelComplete;
		this.idnv1=idnv1;
		this.idnv2=idnv2;
		this.idnv3=idnv3;
	}
}
