/*
 * Always applies the Korean message font and chosen style whatever the current language, placing
 * the label at the Y captured in Awake plus the Korean offset. OnLocalize reapplies the same
 * settings.
 */
using UnityEngine;

public class MyLabel_Font_Message_Only_Korean : MonoBehaviour {
	
	public bool Bold;
	
	private float initialY;
	
	void Awake(){
		initialY = gameObject.transform.localPosition.y;
	}
	
	void OnEnable () {
		UILabel m_label = gameObject.GetComponent<UILabel> ();
		Font m_newFont= Resources.Load (MyGameConstants.FONT_MESSAGE_KOREAN, typeof(Font)) as Font;
		Material m_newMaterial = Resources.Load (MyGameConstants.FONT_MESSAGE_KOREAN+"/Font Material", typeof(Material)) as Material;
		m_label.trueTypeFont = m_newFont;
		m_label.material = m_newMaterial;
		if (Bold) {
			m_label.fontStyle = FontStyle.Bold;
		} else {
			m_label.fontStyle = FontStyle.Normal;
		}
		// Measured from initialY, so repeated enables keep the label at the same shifted height.
		m_label.transform.localPosition = new Vector3 (m_label.transform.localPosition.x, initialY+MyGameConstants.FONT_MESSAGE_KOREAN_Y_CHANGE);
	}
	
	void OnLocalize () {
		OnEnable ();
	}
}
