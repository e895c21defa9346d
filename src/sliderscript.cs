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
        // Indices wrap modulo 10, so the list must hold ten thumbnails; at i = 9, A, B and C show
        // thumbnails 9, 0 and 1.
        A.image.sprite = LevelThumbnails[i % 10].sprite;
        B.image.sprite = LevelThumbnails[(i + 1) % 10].sprite;
        C.image.sprite = LevelThumbnails[(i + 2) % 10].sprite;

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
        // Abs keeps the label positive once i drops below zero; i = -3 shows "Level#3".
        if(Mathf.Abs(i) % 10 == 0)
        {
            levelNo.text = "Level#" + 10;

        }
        else
        {
            levelNo.text = "Level#" + (Mathf.Abs(i) % 10).ToString();

        }

        A.image.sprite = LevelThumbnails[Mathf.Abs(i) % 10].sprite;
        B.image.sprite =  A.image.sprite;
        C.image.sprite = B.image.sprite ;
        C.transition = B.transition;
    }
    // Update is called once per frame
    void Update() {

	}
}
