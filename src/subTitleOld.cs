/*
 * At start this loads a sprite for the current language from MultiMedia/language/name/name. Each
 * frame it eases 10 percent of the way toward target's position plus an offset of (-1.22, -0.16,
 * 0).
 */
using UnityEngine;

public class subTitleOld : MonoBehaviour
{
	public GameObject target;
	public Vector3 offset;
	
	public virtual void Start()
	{
		offset = new Vector3(-1.22f, -.16f, 0);
		string currentLanguage = GameObject.Find("AppManager").GetComponent<AppManager>().language;
		((SpriteRenderer)GetComponent(typeof(SpriteRenderer))).sprite = Resources.Load("MultiMedia/" + currentLanguage + "/" + this.gameObject.name + "/" + this.gameObject.name, typeof(Sprite)) as Sprite;
	}
	public virtual void Update()
	{
		transform.position = CustomFunctions.LerpEaseVector(transform.position, target.transform.position+offset, .1f);
	}
}
