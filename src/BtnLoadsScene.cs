using UnityEngine;
using UnityEngine.SceneManagement;

public class BtnLoadsScene : MonoBehaviour
{
 


    // Start is called once before the first execution of Update after the MonoBehaviour is created
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    /// <summary>
    /// The name must match a scene in the build settings or loading fails.
    /// </summary>
    public void LoadScene(string scenestring){

        SceneManager.LoadScene(scenestring);


    }


}
