using UnityEngine;
using UnityEngine.UI;


/// <summary>
/// Each frame, until sl12 is set, writes a progress ratio into mainSlider, choosing the ratio by
/// the stored story and level numbers. sl holds the first instance, so seedin can freeze the slider
/// by setting sl12.
/// </summary>
public class sliderscript : MonoBehaviour {

public Slider mainSlider;
public wheatcutter a;
 public seedin b;
                 public waterfall c;
				 public lvl9 d,q,w;
				 public waterfall e;
				 public wheatcutter f;
				 public seedin g;
				 			public waterfall h;
							public waterfall j;
						 
							public wheatcutter k;
	public float value1;
public bool sl12;
public static sliderscript sl=null;
void Start () {

        if(sl == null)
        {
         sl = this;
        }
	// cou copies count.countman.countt into count1 one second after Start.
	Invoke("cou",1);
}
	void cou()
	{
		count1 = count.countman.countt;
		
	}
public float count1;
// Update is called once per frame
void Update () {
	if (!sl12) {
		// In story 1 only levels 1, 3, 4, 6 and 7 update the slider; any other level leaves it as
		// it was.
		if(PlayerPrefs.GetInt("story")==1)
		{   
			if (PlayerPrefs.GetInt("LevelNumber") == 1)
			{
				
				value1 = count.countman.orgcou / count.countman.countt;
				if (!sl12) {
					mainSlider.value = value1;
					
				}
			}

				else if (PlayerPrefs.GetInt("LevelNumber") == 3)
			{
				value1 = count.countman.orgcou / count.countman.countt;
				if (!sl12) {
					mainSlider.value = value1;
				}
			}
			else if (PlayerPrefs.GetInt("LevelNumber") == 4)
			{
				value1 = count.countman.orgcou / count.countman.countt;
				if (!sl12) {
					mainSlider.value = value1;
				}
			}
			else if (PlayerPrefs.GetInt("LevelNumber") == 6)
			{
				value1 = count.countman.orgcou / count.countman.countt;
				if (!sl12) {
					mainSlider.value = value1;
				}
			}
				else if (PlayerPrefs.GetInt("LevelNumber") == 7)
			{
				value1 =count.countman.orgcou / count.countman.countt;
				if (!sl12) {
					mainSlider.value = value1;
				}
			}
		}
	 if(PlayerPrefs.GetInt("story") == 2)
	 {
	if(PlayerPrefs.GetInt("LevelNumber") == 3)
			{
			
				// Here progress comes from seedin's count: with count1 at 20 and countt at 80, the
				// slider reads 0.25.
				value1 = seedin.s.count1/count.countman.countt;
			if(!sl12)
			{
			mainSlider.value = value1;
			}
			}
			
			
			else 
			{
				value1 =count.countman.orgcou/count.countman.countt;
			if(!sl12)
			{
			mainSlider.value = value1;
			}
			}
		
			
}
 if(PlayerPrefs.GetInt("story") == 3)
 {
		// Story 3 level 0 also uses seedin's count; every other level in story 3 uses
		// count.countman.orgcou divided by countt.
		if(PlayerPrefs.GetInt("LevelNumber") == 0)
			{
			
				value1 = seedin.s.count1/count.countman.countt;
			if(!sl12)
			{
			mainSlider.value = value1;
			}
			}
			
			
			else 
			{
				value1 =count.countman.orgcou/count.countman.countt;
			if(!sl12)
			{
			mainSlider.value = value1;
			}
			}
	}
		}

	
	}
			}
