/*
 * Each frame, fills this Image and its text from the shared static enemy health values, so any
 * script setting them updates the bar.
 */
using UnityEngine;
using UnityEngine.UI;

public class EHealthBar : MonoBehaviour {

	public static int eHealthCurrent;
	public static int eHealthMax;//ใช้กำหนดค่าของscript
	public Text ehealthtext;

	Image ehealthBar;//ชื่อต้องตรงกับ health bar UI ตัว health bar

	void Start () {
		ehealthBar = GetComponent<Image>();
	}
	

	void Update () {
		ehealthBar.fillAmount=(float)eHealthCurrent/(float)eHealthMax;
		ehealthtext.text = eHealthCurrent.ToString() + "/" + eHealthMax.ToString ();
	} 
}
