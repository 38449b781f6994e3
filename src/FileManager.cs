using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The saved history of the 45 levels, kept in PlayerPrefs: "level" + id is 1 once the level is
/// open (level 1 is open from the first run) and "level" + id + "nv1".."nv3" are its objectives.
/// </summary>
public class FileManager {
	public const string KEY_CURRENT_LEVEL = "currentlevel";

	public static List<LevelComplete> GetAllLevelComplete () {
		List<LevelComplete> levelCompletes = new List<LevelComplete> ();
		for (int id = 1; id <= 45; id++) {
			levelCompletes.Add (new LevelComplete (id, PlayerPrefs.GetInt ("level" + id, id == 1 ? 1 : 0) == 1,
				PlayerPrefs.GetInt ("level" + id + "nv1"), PlayerPrefs.GetInt ("level" + id + "nv2"), PlayerPrefs.GetInt ("level" + id + "nv3")));
		}
		return levelCompletes;
	}

	/// <summary>
	/// Called on a win: keeps the level's objectives from MissionManager and opens the next level.
	/// </summary>
	public static void UpdateLevel (int idLevel) {
		PlayerPrefs.SetInt ("level" + idLevel + "nv1", MissionManager.c1);
		PlayerPrefs.SetInt ("level" + idLevel + "nv2", MissionManager.c2);
		PlayerPrefs.SetInt ("level" + idLevel + "nv3", MissionManager.c3);
		PlayerPrefs.SetInt ("level" + (idLevel + 1), 1);
		PlayerPrefs.Save ();
	}
}
