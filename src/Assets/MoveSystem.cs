/*
 * Lets the player drag a piece with the mouse and drop it on its slot, and reports each drop to a
 * ScoreKeeper. OnMouseDown stores the grip offset and starts the drag. Update moves the piece
 * after the cursor while it is dragged. OnMouseUp ends the drag and judges the drop: a drop near
 * correctSlot locks the piece there and adds score, and any other drop sends it back to its start
 * and takes score away.
 */
using UnityEngine;
using TMPro;

public class MoveSystem : MonoBehaviour
{
    public GameObject correctSlot;

    [SerializeField] private GameObject ScoreManager;

    [SerializeField] private TextMeshProUGUI textScore;

    bool isMoving;
    /// <summary>
    /// Set by a correct drop and never cleared, so a placed piece can't be dragged or scored again.
    /// </summary>
    bool isFinished;

    float startPosX;
    float startPosY;

    Vector3 resetPosition;

    // Start is called before the first frame update
    void Start()
    {
        resetPosition = transform.localPosition;
    }

    // Update is called once per frame
    void Update()
    {
        if (!isFinished)
        {
            if (isMoving)
            {
                var mousePos = Camera.main.ScreenToWorldPoint (Input.mousePosition);
                gameObject.transform.localPosition = new Vector3 (mousePos.x-startPosX, mousePos.y-startPosY, gameObject.transform.localPosition.z);
            }   
        }

    }

    void OnMouseDown ()
    {
        if (Input.GetMouseButtonDown(0))
        {
            var mousePos = Camera.main.ScreenToWorldPoint (Input.mousePosition);
            // The offset keeps the grip point under the cursor: with the cursor at x 3 and the
            // piece at x 1 it is 2, so a cursor later at x 5 puts the piece at x 3.
            startPosX = mousePos.x - transform.localPosition.x;
            startPosY = mousePos.y - transform.localPosition.y;
            isMoving = true;
        }
    }

    void OnMouseUp ()
    {
        isMoving = false;
        if (isFinished)
        {
            return;
        }
        // A drop within 0.5 of the slot on both x and y counts as correct; 0.6 off on either axis
        // resets the piece.
        if (Mathf.Abs(transform.localPosition.x - correctSlot.transform.localPosition.x) <= 0.5f &&
            Mathf.Abs(transform.localPosition.y - correctSlot.transform.localPosition.y) <= 0.5f)
        {
            transform.position = correctSlot.transform.position;
            isFinished = true;
            ScoreManager.GetComponent<ScoreKeeper>().AddPoints();
            ScoreManager.GetComponent<ScoreKeeper>().IncreaseScore();
            textScore.text = "Score : " + ScoreManager.GetComponent<ScoreKeeper>().GetScore();
        }
        else
        {
            transform.localPosition = resetPosition;
            ScoreManager.GetComponent<ScoreKeeper>().DecreaseScore();
            textScore.text = "Score : " + ScoreManager.GetComponent<ScoreKeeper>().GetScore();
        }
    }
}
