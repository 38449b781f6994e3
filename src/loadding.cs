using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Loading bar that fills by time every frame, so the fill rate depends on the frame rate.
/// </summary>
public class loadding : MonoBehaviour {
	public Image img;
	public Text txt;
	public float time;
	// Use this for initialization
	void Start () {
		img.fillAmount = 0;
	}
	
	// Update is called once per frame
	void Update () {
		img.fillAmount +=time;
		// The fill is shown as a whole percentage; Image.fillAmount is clamped to 1, so the label
		// stops at 100%.
		txt.text = (int)(100*img.fillAmount) +"%";
	}
}
