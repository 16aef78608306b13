/*
 * Always applies the Latin message font, its material and the chosen style whatever the language,
 * on enable and again on OnLocalize; the label's position is left untouched.
 */
using UnityEngine;

public class MyLabel_Font_Message_Only_Latin : MonoBehaviour {
	
	public bool Bold;
	
	void OnEnable () {
		UILabel m_label = gameObject.GetComponent<UILabel> ();
		Font m_newFont= Resources.Load (MyGameConstants.FONT_MESSAGE_LATIN, typeof(Font)) as Font;
		Material m_newMaterial = Resources.Load (MyGameConstants.FONT_MESSAGE_LATIN+"/Font Material", typeof(Material)) as Material;
		m_label.trueTypeFont = m_newFont;
		m_label.material = m_newMaterial;
		if (Bold) {
			m_label.fontStyle = FontStyle.Bold;
		} else {
			m_label.fontStyle = FontStyle.Normal;
		}
	}
	
	void OnLocalize () {
		OnEnable ();
	}
}
