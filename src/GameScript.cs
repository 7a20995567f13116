/*
 * Runs one round of painting a house. At start it shows one randomly chosen palette. Each
 * PutOutNewElement call reveals the next part by index and makes its sprite the one being colored.
 * The sixth reveal schedules a delayed success screen. GameOver and FinishHouse both hide the UI
 * and palette, then show their own panel and face; GameOver stops coroutines first, so a pending
 * FinishHouse cannot override it.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class GameScript : MonoBehaviour
{
    public GameObject[] paintedElements;
    public GameObject[] paintedElementSprites;
    public int paintsLeft;
    public GameObject currentElement;
    public GameObject [] uiElements;
    public GameObject gameOverPanel;
    public GameObject excellentPanel;
    public GameObject thePalette;
    public Sprite excellentFace;
    public Sprite gameOverFace;
    public SpriteRenderer housesFace;

    public GameObject[] colorPalettes;
    void Start()
    {
        // The integer Random.Range excludes its upper bound, so any index from 0 to Length-1 is
        // picked.
        GameObject selectedPalette = colorPalettes[Random.Range(0, colorPalettes.Length)];
        selectedPalette.SetActive(true);
        thePalette = selectedPalette; 
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    public void PutOutNewElement(){
        // paintsLeft is used as an index before it is incremented. Starting from 0, the sixth call
        // uses index 5 and then leaves the count at 6.
        currentElement = paintedElementSprites[paintsLeft];
        paintedElements[paintsLeft].SetActive(true);
        paintsLeft ++;
        // The equality test fires only on the sixth reveal; later calls skip it.
        if(paintsLeft == 6){
            StartCoroutine(FinishHouse());
        }
    }

    public void GameOver(){
        StopAllCoroutines();
        foreach(GameObject UIElement in uiElements){
            UIElement.SetActive(false);
        }
        thePalette.SetActive(false);
        gameOverPanel.SetActive(true);
        housesFace.sprite = gameOverFace;
    }

    IEnumerator FinishHouse()
    {
        yield return new WaitForSeconds(0.8f);
        foreach(GameObject UIElement in uiElements){
            UIElement.SetActive(false);
        }
        thePalette.SetActive(false);
        excellentPanel.SetActive(true);
        housesFace.sprite = excellentFace;
    }
}
