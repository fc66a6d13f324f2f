/*
 * Start resets the shared counter1 on the GameManager singleton to 1 and caches four indicator
 * objects by name. OnTriggerEnter then hides indicators and destroys any touching object named
 * Blood1 to Blood5.
 */
using UnityEngine;

public class Test : MonoBehaviour {

	// Use this for initialization
	void Start () {
		GameManager.Instance.counter1 = 1;
		GameManager.Instance.indicationbovie = GameObject.Find("indicationbovie");
		GameManager.Instance.indicationbovie1 = GameObject.Find("indicationbovie1");
		GameManager.Instance.indicationbovie2 = GameObject.Find("indicationbovie2");
		GameManager.Instance.indicationbovie3 = GameObject.Find("indicationbovie3");
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	void OnTriggerEnter(Collider collision) {
		Debug.Log(collision.gameObject.name);
		// Each matching pickup adds one, so two pickups leave counter1 at 3. Other names are only
		// logged.
		if(collision.gameObject.name == "Blood1" ||
		   collision.gameObject.name == "Blood2" || 
		   collision.gameObject.name == "Blood3" || 
		   collision.gameObject.name == "Blood4" || 
		   collision.gameObject.name == "Blood5" )
		{
			
			GameManager.Instance.indicationbovie.SetActive(false);
			GameManager.Instance. counter1++;
			Destroy(collision.gameObject);
		} 
		// Destroy is deferred to the end of the frame, so the name is still readable for these
		// per-name checks.
		if(collision.gameObject.name == "Blood1"){
			GameManager.Instance.indicationbovie1.SetActive(false);
		} 
		if(collision.gameObject.name == "Blood2"){
			GameManager.Instance.indicationbovie1.SetActive(false);
			
		} 
		if(collision.gameObject.name == "Blood3"){
			GameManager.Instance.indicationbovie3.SetActive(false);
		} 
		if(collision.gameObject.name == "Blood4"){
			GameManager.Instance.indicationbovie1.SetActive(false);
		} 
		if(collision.gameObject.name == "Blood5"){
			GameManager.Instance.indicationbovie2.SetActive(false);
		} 
	}
}
