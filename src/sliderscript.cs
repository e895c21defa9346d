using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class sliderscript : MonoBehaviour {
    public Button A, B, C;
    public Text  levelNo;
    public List<Image> LevelThumbnails; 
    int level;
	// Use this for initialization
	void Start () {
        level = 1;
        levelNo.text = "Level#" + level.ToString();

        // Start needs at least three thumbnails in the list.
        A.image.sprite = LevelThumbnails[0].sprite;
        B.image.sprite = LevelThumbnails[1].sprite;
        C.image.sprite = LevelThumbnails[2].sprite;

    }
    public void NextDown()
    {
        level++;
        // Each level starts at thumbnail level - 1, as Start shows level 1. Indices wrap modulo 10, so
        // the list must hold ten thumbnails; at level 10, A, B and C show thumbnails 9, 0 and 1.
        A.image.sprite = LevelThumbnails[(level - 1) % 10].sprite;
        B.image.sprite = LevelThumbnails[level % 10].sprite;
        C.image.sprite = LevelThumbnails[(level + 1) % 10].sprite;

        // A multiple of ten is labelled level 10 rather than 0; level 20 shows "Level#10".
        if (level % 10 == 0)
        {
            levelNo.text = "Level#"+ 10;

        }
        else
        {
        levelNo.text = "Level#" + (level % 10).ToString();

        }


    }
    public void PreviousDown()
    {
        level--;
        // Going back from level 1 wraps to level 10, so the label counts down 10, 9, 8...
        if (level < 1)
        {
            level = 10;
        }
        if(level % 10 == 0)
        {
            levelNo.text = "Level#" + 10;

        }
        else
        {
            levelNo.text = "Level#" + (level % 10).ToString();

        }

        A.image.sprite = LevelThumbnails[(level - 1) % 10].sprite;
        B.image.sprite = LevelThumbnails[level % 10].sprite;
        C.image.sprite = LevelThumbnails[(level + 1) % 10].sprite;
        C.transition = B.transition;
    }
    // Update is called once per frame
    void Update() {

	}
}
