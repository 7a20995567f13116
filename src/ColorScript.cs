using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class ColorScript : MonoBehaviour
{
    public GameScript gameController;
    public Color myColor;
    public bool isRightColor = true;

    // Start is called once before the first execution of Update after the MonoBehaviour is created
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    public void PutOutColor(){
        // The next element must be advanced first, so currentElement points at the part being
        // painted now.
        gameController.PutOutNewElement();
        gameController.currentElement.GetComponent<SpriteRenderer> ().color = myColor;
        // A wrong colour is still painted; the round ends only after the delay.
        if(isRightColor == false){
            gameController.StopAllCoroutines();
            StartCoroutine(WrongColor());
        }
    }

     IEnumerator WrongColor()
    {
        // Gives the player time to see the wrong colour before the game-over panel.
        yield return new WaitForSeconds(0.8f);
        gameController.GameOver();
    }

}
