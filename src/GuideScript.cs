/*
 * Runs a paged guide of seventeen pages, each with a header, body text and picture. Button names
 * from GuideBtnScript reach BtnClicked, which starts ChangePage. ChangePage moves the page index
 * and slides the Page object out with iTween, and the tween's completion calls MoveIn to fill in
 * the new content and slide it back to the centre. The shared _page field picks the entries that
 * DisplayNewData shows.
 */
using System;
using System.Collections;
using UnityEngine;
using UnityScript.Lang;
[Serializable]
public class GuideScript : MonoBehaviour
{
    public GUIScript _GUI;
    public FlowControl _FlowControl;
    public GameObject Page;
    public GUIText Header;
    public GUIText Text;
    public GUITexture Pic;
    public Texture2D Pic1;
    public Texture2D Pic2;
    public Texture2D Pic3;
    public Texture2D Pic4;
    public Texture2D Pic5;
    public Texture2D Pic6;
    public Texture2D Pic7;
    public Texture2D Pic8;
    public Texture2D Pic9;
    public Texture2D Pic10;
    public Texture2D Pic11;
    public Texture2D Pic12;
    public Texture2D Pic13;
    public Texture2D Pic14;
    public Texture2D Pic15;
    public Texture2D Pic16;
    public Texture2D Pic17;
    private UnityScript.Lang.Array _picArray;
    /// <summary>
    /// Counts from 1, so DisplayNewData reads index _page - 1 from the language and picture arrays.
    /// </summary>
    private int _page = 1;
    public virtual void Start()
    {
        _GUI = (GUIScript)GameObject.Find("GUI").GetComponent(typeof(GUIScript));
        _FlowControl = (FlowControl)GameObject.Find("Scripts").GetComponent(typeof(FlowControl));
        _picArray = new UnityScript.Lang.Array();
        _picArray.Add(Pic1, new object[] { Pic2, Pic3, Pic4, Pic5, Pic6, Pic7, Pic8, Pic9, Pic10, Pic11, Pic12, Pic13, Pic14, Pic15, Pic16, Pic17 });
    }
    public virtual void BtnClicked(object name)
    {
        _FlowControl.SoundPlay("btn");
        // Names are compared as plain strings, so a button whose name matches none of these only
        // plays the sound.
        if (object.Equals(name, "GuideBtnNext"))
        {
            this.StartCoroutine(this.ChangePage(1));
        }
        if (object.Equals(name, "GuideBtnPrev"))
        {
            this.StartCoroutine(this.ChangePage(-1));
        }
        if (object.Equals(name, "GuideBtnClose"))
        {
            _GUI.GuideClose();
        }
    }
    /// <summary>
    /// A step past the first or last page is clamped back with no animation or refresh, and a num
    /// of 0 redraws the current page in place. Otherwise, with num 1, the page slides to x = -1,
    /// then MoveIn receives 1, jumps it to x = 1 and slides it to 0.
    /// </summary>
    public virtual IEnumerator ChangePage(int num)
    {
        _page += num;
        if (_page < 1)
        {
            _page = 1;
        }
        else if (_page > 17)
        {
            _page = 17;
        }
        else if (num == 0)
        {
            this.DisplayNewData();
        }
        else
        {
            // Halts any slide still running on Page, so repeated clicks do not leave two tweens
            // moving it at once.
            iTween.Stop(Page);
            yield return new WaitForSeconds(0.01f);
            iTween.MoveTo(Page, new Hashtable
            {
                {
                    "x",
                    -num
                },
                {
                    "time",
                    0.3f
                },
                {
                    "oncomplete",
                    "MoveIn"
                },
                {
                    "oncompleteparams",
                    num
                },
                {
                    "oncompletetarget",
                    this.gameObject
                }
            });
        }
    }
    public virtual void MoveIn(int n)
    {
        this.DisplayNewData();
        Page.transform.position = new Vector3(n, Page.transform.position.y, Page.transform.position.z);
        iTween.MoveTo(Page, new Hashtable
        {
            {
                "x",
                0
            },
            {
                "time",
                0.3f
            },
            {
                "easetype",
                "linear"
            }
        });
        _FlowControl.SoundPlay("slide");
    }
    public virtual void DisplayNewData()
    {
        // Any language value other than chinese falls back to the English arrays.
        if (GameData.language == "chinese")
        {
            Header.text = (string)GlobalLanguage.GuideHeaderArray_c[_page - 1];
            Text.text = (string)GlobalLanguage.GuideTextArray_c[_page - 1];
        }
        else
        {
            Header.text = (string)GlobalLanguage.GuideHeaderArray_e[_page - 1];
            Text.text = (string)GlobalLanguage.GuideTextArray_e[_page - 1];
        }
        Pic.texture = (Texture)_picArray[_page - 1];
    }
    public virtual void Main() {}
}
