using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class sliderscript : MonoBehaviour {
    public Button A, B, C;
    public Text  levelNo;
    public List<Image> LevelThumbnails; 
    int i, j;
	// Use this for initialization
	void Start () {
        i = 1;
        j = 0;
        levelNo.text = "Level#" + i.ToString();

        // Start needs at least three thumbnails in the list.
        A.image.sprite = LevelThumbnails[0].sprite;
        B.image.sprite = LevelThumbnails[1].sprite;
        C.image.sprite = LevelThumbnails[2].sprite;

    }
    public void NextDown()
    {
        i++;
        // Level i starts at thumbnail i - 1, as Start shows level 1. Indices wrap modulo 10, so the
        // list must hold ten thumbnails; at i = 10, A, B and C show thumbnails 9, 0 and 1.
        A.image.sprite = LevelThumbnails[(i - 1) % 10].sprite;
        B.image.sprite = LevelThumbnails[i % 10].sprite;
        C.image.sprite = LevelThumbnails[(i + 1) % 10].sprite;

        // A multiple of ten is labelled level 10 rather than 0; i = 20 shows "Level#10".
        if (i % 10 == 0)
        {
            levelNo.text = "Level#"+ 10;

        }
        else
        {
        levelNo.text = "Level#" + (i % 10).ToString();

        }


    }
    public void PreviousDown()
    {
        i--;
        // Going back from level 1 wraps to level 10, so the label counts down 10, 9, 8...
        if (i < 1)
        {
            i = 10;
        }
        if(i % 10 == 0)
        {
            levelNo.text = "Level#" + 10;

        }
        else
        {
            levelNo.text = "Level#" + (i % 10).ToString();

        }

        A.image.sprite = LevelThumbnails[(i - 1) % 10].sprite;
        B.image.sprite = LevelThumbnails[i % 10].sprite;
        C.image.sprite = LevelThumbnails[(i + 1) % 10].sprite;
        C.transition = B.transition;
    }
    // Update is called once per frame
    void Update() {

	}
}
