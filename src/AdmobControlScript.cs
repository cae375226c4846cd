/*
 * Shows the shared ad banner in the four menu scenes and hides it in every other scene, through
 * the AdmobScript on the object named myGameObject.
 */
using UnityEngine;

public class AdmobControlScript : MonoBehaviour
{

    private string lvlName;
    private GameObject myGameObject;
    private AdmobScript admobScript;

    public AdmobControlScript()
    {

    }

    void Awake()
    {
        // This is looked up in Awake so the reference exists before Start decides visibility. If
        // no object has that name, Find returns null and GetComponent throws.
        myGameObject = GameObject.Find("myGameObject");
        admobScript = myGameObject.GetComponent<AdmobScript>();
    }

    void Start()
    {
        lvlName = Application.loadedLevelName;
        if (lvlName == "Menu")
        {
            // bannerView is created in AdmobScript.Start, so this relies on that Start having run
            // first.
            admobScript.bannerView.Show();

        }
        else if (lvlName == "MenuAbout")
        {
            admobScript.bannerView.Show();
        }
        else if (lvlName == "MenuLevel")
        {
            admobScript.bannerView.Show();
        }
        else if (lvlName == "MenuOptions")
        {
            admobScript.bannerView.Show();
        }
        else
        {
            admobScript.bannerView.Hide();
        }
    }

    void Update()
    {
    }
}
