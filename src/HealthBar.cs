using UnityEngine;
using UnityEngine.UI;

public class HealthBar : MonoBehaviour {

	public static int HealthCurrent;
	public static int HealthMax;//ใช้กำหนดค่าของscript

	Image healthBar;//ชื่อต้องตรงกับ health bar UI ตัว health bar
	public Text healthtext; 
	void Start () {//เรียกใช้script มาเก่่ยวข้อง
		healthBar = GetComponent<Image>();//add Image component
	}
	

	void Update () {
		// Float casts keep the fraction; as integers, any health below max would show an empty
		// bar.
		healthBar.fillAmount = (float)HealthCurrent/(float)HealthMax;
		healthtext.text = HealthCurrent.ToString() + "/" + HealthMax.ToString(); 
	} 
}
