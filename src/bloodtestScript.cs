/*
 * Runs a round of removing germs. Start shows the inspector-assigned germs and cells. kill plays a
 * sound, strips a germ's tk2dButton, makes it transparent and updates the on-screen count. Update
 * loads another scene once the count passes ten.
 */
using UnityEngine;

public class bloodtestScript : MonoBehaviour {
	public GameObject bgerm1;
	public GameObject bgerm2;
	public GameObject bgerm3;
	public GameObject bgerm4;
	public GameObject bgerm5;
	public GameObject bgerm6;
	public GameObject bgerm7;
	public GameObject bgerm8;
	public GameObject bgerm9;
	public GameObject bgerm10;
	
	public GameObject cell1;
	public GameObject cell2;
	public GameObject cell3;
	public GameObject cell4;
	public GameObject cell5;
	public GameObject cell6;
	public GameObject cell7;
	public GameObject cell8;
	
	/// <summary>
	/// Holds one more than the number of kills. kill writes it to the text before raising it, so
	/// the first kill shows 1 and leaves it at 2.
	/// </summary>
	int counter_b = 1;
	void Start () {
		setVisible();
	}
	
	// Update is called once per frame
	void Update () {
		// After ten kills counter_b is 11, which hides every cell and loads scene index 7.
		if(counter_b >10)
		{
			counter_b = 2;
			cell1.SetActive(false);
			cell2.SetActive(false);
			cell3.SetActive(false);
			cell4.SetActive(false);
			cell5.SetActive(false);
			cell6.SetActive(false);
			cell7.SetActive(false);
			cell8.SetActive(false);
			Application.LoadLevel(7);
		}
		 
	}
	
	void kill(int i){
		GameObject.Find("sound_kill").audio.Play();
		Destroy(GameObject.Find("bgerm"+ i).GetComponent<tk2dButton>());
		GameObject.Find("bgerm"+ i).transform.GetComponent<tk2dSprite>().color = new Color(1,1,1,0);
		GameObject.Find("count_bloodtest").GetComponent<tk2dTextMesh>().text = string.Empty + counter_b;
		counter_b++;
		
	}
	
	
	public void setVisible()
	{
		bgerm1.SetActive(true);
		bgerm2.SetActive(true);
		bgerm3.SetActive(true);
		bgerm4.SetActive(true);
		bgerm5.SetActive(true);

		cell1.SetActive(true);
		cell2.SetActive(true);
		cell3.SetActive(true);
		cell4.SetActive(true);
		cell5.SetActive(true);
		cell6.SetActive(true);
		cell7.SetActive(true);
		cell8.SetActive(true);
	}
	
}
