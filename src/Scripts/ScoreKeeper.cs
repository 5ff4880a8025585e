/*
 * Counts placed pieces and keeps the score that MoveSystem reports, then shows a rating once every
 * piece is placed. Start sets the goal to the number of children under Letters. Each correct drop
 * adds one point and two score, and each miss takes away one score, so the score can go below
 * zero. Once the points reach the goal, Update hides the drag hint, shows FinishPanel and rates
 * the score, and it does this on every frame from then on.
 */
using UnityEngine;
using TMPro;

public class ScoreKeeper : MonoBehaviour
{
    // score
    [SerializeField] private TextMeshProUGUI performance;

    [SerializeField] private GameObject dragAndDropText;
    int pointsToEnd;
    int currentPoints;

    int score;

    public GameObject Letters;
    public GameObject FinishPanel;
    // Start is called before the first frame update
    void Start()
    {
        pointsToEnd = Letters.transform.childCount;
    }

    // Update is called once per frame
    void Update()
    {

        if (currentPoints >= pointsToEnd)
        {
            ComputeResult();
            dragAndDropText.SetActive(false);
            FinishPanel.SetActive(true);
        }
    }

    public void AddPoints()
    {
        currentPoints += 1;
    }

    public void IncreaseScore()
    {
        score = score + 2;
    }

    public void DecreaseScore()
    {
        score = score - 1;
    }

    public string GetScore()
    {
        return score.ToString();
    }

    void ComputeResult ()
    {
        // For example, five pieces all placed on the first try give a score of 10, which falls
        // through to the last branch.
        if(score >= 100)
        {
            performance.text = "Outstanding!!";
            performance.color = Color.green;
        }
        else if (score >= 80 && score < 100)
        {
            performance.text = "Very Good!";
            performance.color = Color.green;
        }
        else if (score >= 50 && score < 80)
        {
            performance.text = "Average.";
            performance.color = Color.blue;
        }
        else if (score >= 20 && score < 50)
        {
            performance.text = "Poor Performance";
            performance.color = Color.red;
        }
        else
        {
            performance.text = "Very Bad!";
            performance.color = Color.red;
        }
    }
}
