/*
 * Keeps one ad host alive across scene loads: the first instance creates a separate object
 * carrying AdmobScript and keeps both when scenes change.
 */
using UnityEngine;

public class MainMenuAdControl : MonoBehaviour {

    private static MainMenuAdControl instance = null;

    public static MainMenuAdControl Instance { get{return instance;}}

    GameObject myGameObject ;

	void Awake () {

        if (instance != null && instance != this)
        {
            // A second copy, e.g. from reloading this scene, removes itself before it can create a
            // second ad object.
            Destroy(gameObject);
            return;
        }

        myGameObject = new GameObject("myGameObject");
       
        myGameObject.AddComponent<AdmobScript>();
      
	
        
        instance = this;
		DontDestroyOnLoad(gameObject);
        DontDestroyOnLoad(myGameObject);
	}
	
}
