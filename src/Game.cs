/*
 * Runs a Unity number-guessing game as scene-bound MonoBehaviours whose public methods serve as UI
 * callbacks. The three difficulty classes pick a secret number in Awake, take typed text through
 * GetInput, count the guesses and answer higher, lower or correct, and on a correct guess they
 * show a replay button that PlayAgain hides again after rerolling. RandomPlay is a luck game: each
 * Calculate press draws a number for the player, spends a try on a miss and adds tries on a match.
 * The menu classes only load scenes by name, so those names must match scenes in the build.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class EasyPlay : MonoBehaviour
{
    /// <summary>
    /// Secret target, set in Awake and again in PlayAgain, and read only by CompareGuesses.
    /// </summary>
    private int num;

    private int guess;

    /// <summary>
    /// Counts only guesses that parse as integers, and PlayAgain is the only place that resets it.
    /// </summary>
    private int CountGuess;

    /// <summary>
    /// These three references are set in the Inspector, and Awake writes to text at once, so an
    /// unassigned one throws there.
    /// </summary>
    [SerializeField]
    private Text text;

    [SerializeField]
    private GameObject btn;

    [SerializeField]
    private InputField input;

    void Awake()
    {
        // The int overload of Random.Range excludes its upper bound, so num is 0 through 9.
        num = Random.Range(0, 10);
        this.text.text = "Guess A Number Between 0 And 10";
    }

    /// <summary>
    /// Text that int.TryParse rejects, such as an empty string or "abc", returns here without
    /// counting a guess or clearing the field, while "12" counts and is compared as 12.
    /// </summary>
    public void GetInput(string guess)
    {
        int value;
        if (!int.TryParse(guess, out value))
        {
            return;
        }
        CountGuess += 1;
        this.CompareGuesses(value);
        // Clears the field after the comparison so the next guess starts empty.
        this.input.text = "";
    }

    /// <summary>
    /// Three-way check against num. For example, with num 7 a guess of 9 takes the greater branch
    /// and a guess of 3 takes the less branch.
    /// </summary>
    private void CompareGuesses(int guess)
    {
        if (guess == this.num)
        {
            // With num 7 found on the third guess, this reads "...The Number Was:7 It Took You 3
            // Guess(ess)...".
            this.text.text = "You Guessed Correctly, The Number Was:" + guess + " It Took You " + this.CountGuess + " Guess(ess), Do You Want To Play Again ?";
            this.btn.SetActive(true);
        }
        else if (guess > this.num)
        {
            this.text.text = "Your Guess Number Is Greather Than The Number";
        }
        else if (guess < this.num)
        {
            this.text.text = "Your Guess Number Is Less Than The Number";
        }
    }

    /// <summary>
    /// Starts a new round in place without reloading the scene: it rerolls num, restores the
    /// prompt, zeroes the count and hides btn.
    /// </summary>
    public void PlayAgain()
    {
        this.num = Random.Range(0, 10);
        this.text.text = "Guess A Number Between 0 And 10";
        this.CountGuess = 0;
        this.btn.SetActive(false);
    }
    public void Back()
    {
        SceneManager.LoadScene("PcVsPlayer");
    }




    public void QuitGame()
    {
        Application.Quit();
    }
}

public class HardPlay : MonoBehaviour
{
    private int num;

    private int guess;

    private int CountGuess;

    [SerializeField]
    private Text text;

    [SerializeField]
    private GameObject btn;

    [SerializeField]
    private InputField input;

    void Awake()
    {
        // Same flow as EasyPlay, but the range 0 to 1000 gives 0 through 999.
        num = Random.Range(0, 1000);
        this.text.text = "Guess A Number Between 0 And 1000";
    }

    public void GetInput(string guess)
    {
        int value;
        if (!int.TryParse(guess, out value))
        {
            return;
        }
        CountGuess += 1;
        this.CompareGuesses(value);
        this.input.text = "";
    }

    private void CompareGuesses(int guess)
    {
        if (guess == this.num)
        {
            this.text.text = "You Guessed Correctly, The Number Was:" + guess + " It Took You " + this.CountGuess + " Guess(ess), Do You Want To Play Again ?";
            this.btn.SetActive(true);
        }
        else if (guess > this.num)
        {
            this.text.text = "Your Guess Number Is Greather Than The Number";
        }
        else if (guess < this.num)
        {
            this.text.text = "Your Guess Number Is Less Than The Number";
        }
    }

    public void PlayAgain()
    {
        this.num = Random.Range(0, 1000);
        this.text.text = "Guess A Number Between 0 And 1000";
        this.CountGuess = 0;
        this.btn.SetActive(false);
    }


    public void QuitGame()
    {
        Application.Quit();
    }
    public void Back()
    {
        SceneManager.LoadScene("PcVsPlayer");
    }
}





/// <summary>
/// Each method loads one scene by name.
/// </summary>
public class MainMenu : MonoBehaviour
{
    public void Credits()
    {
        SceneManager.LoadScene("credits");
    }

    public void PcVsPlayerRanButton()
    {
        SceneManager.LoadScene("PcVsPlayerRan");
    }
    public void PcVsPlayerButton()
    {
        SceneManager.LoadScene("PcVsPlayer");
    }




    public void QuitGame()
    {
        Application.Quit();
    }
}
public class MediumPlay : MonoBehaviour
{
    private int num;

    private int guess;

    private int CountGuess;

    [SerializeField]
    private Text text;

    [SerializeField]
    private GameObject btn;

    [SerializeField]
    private InputField input;

    void Awake()
    {
        // Gives 0 through 99, because the upper bound is excluded.
        num = Random.Range(0, 100);
        this.text.text = "Guess A Number Between 0 And 100";
    }

    public void GetInput(string guess)
    {
        int value;
        if (!int.TryParse(guess, out value))
        {
            return;
        }
        CountGuess += 1;
        this.CompareGuesses(value);
        this.input.text = "";
    }

    private void CompareGuesses(int guess)
    {
        if (guess == this.num)
        {
            this.text.text = "You Guessed Correctly, The Number Was:" + guess + " It Took You " + this.CountGuess + " Guess(ess), Do You Want To Play Again ?";
            this.btn.SetActive(true);
        }
        else if (guess > this.num)
        {
            this.text.text = "Your Guess Number Is Greather Than The Number";
        }
        else if (guess < this.num)
        {
            this.text.text = "Your Guess Number Is Less Than The Number";
        }
    }

    public void PlayAgain()
    {
        this.num = Random.Range(0, 100);
        this.text.text = "Guess A Number Between 0 And 100";
        this.CountGuess = 0;
        this.btn.SetActive(false);
    }


    public void QuitGame()
    {
        Application.Quit();
    }
    public void Back()
    {
        SceneManager.LoadScene("PcVsPlayer");
    }
}


/// <summary>
/// Difficulty picker that loads the chosen scene by name.
/// </summary>
public class PcVsPlayer : MonoBehaviour
{
    public void Back()
    {
        SceneManager.LoadScene("MainMenu");
    }

    public void Easy()
    {
        SceneManager.LoadScene("EasyPVsPc");
    }

    public void Medium()
    {
        SceneManager.LoadScene("MediumPVsPc");
    }

    public void Hard()
    {
        // The string is passed as written and must match the scene name exactly.
        SceneManager.LoadScene("HardPVcPc");
    }
}





public class RandomPlay : MonoBehaviour
{
    /// <summary>
    /// rndNUM is the CPU target, yourNUM is the last draw, tries is the presses left and scoreInt
    /// is the number of matches.
    /// </summary>
    int rndNUM;
    int yourNUM;
    int tries;
    int scoreInt;
    public Text txtrnd;
    public Text Txttries;
    public Text txtyour;
    public Text msg;
    public Text txtscore;

    public Button btn;



    // Start is called before the first frame update
    void Start()
    {

        this.scoreInt = 0; // Start with 0 score
        this.txtscore.text = "Score: " + this.scoreInt.ToString(); // Start with 0 score

        this.tries = 8; // the amount of tries that you get
        // Gives 0 through 8, so each draw in Calculate matches with a chance of 1 in 9.
        this.rndNUM = Random.Range(0, 9);
        this.txtrnd.text = "CPU Number: " + this.rndNUM.ToString(); // How to get to string in a 3 easy steps,  CPU Number: + rndNUM(that is the number the PC generated) + .toString()
        this.txtyour.text = "Your Number: ";
        this.Txttries.text = "Tries Left " + this.tries.ToString();
        this.msg.text = " ";
    }

    public void Back()
    {
        SceneManager.LoadScene("MainMenu");
    }

    public void QuitGame()
    {
        Application.Quit();
    }

    // this is the function that compares the numbers and chooses you a number
    public void Calculate()
    {


        // Shows the count as it stands before this press, and both branches below rewrite it after
        // changing tries.
        this.Txttries.text = "Tries Left " + this.tries.ToString(); // pretty self explanatory, changes the tries number

        // From the start of 8 tries with no match, eight presses take tries to 0, and the ninth
        // press goes to the else branch.
        if (this.tries > 0)
        {
            this.txtrnd.text = "CPU Number: " + this.rndNUM.ToString();

            // Uses the same range as rndNUM, so a match is purely chance.
            this.yourNUM = Random.Range(0, 9);

            this.txtyour.text = "Your Number: " + this.yourNUM.ToString();

            if (this.yourNUM == this.rndNUM)
            {

                this.scoreInt += 1; // every time you right or random says the same, then you add 1 to your score
                this.tries += 2; // adds tried, idea was to make each time you succeed you can play more
                this.msg.text = "You found it ! "; // changes the text you get, say notting gets you a score and keeps the game starting.
                this.txtscore.text = "Score: " + this.scoreInt.ToString(); // says you your score!
                this.Txttries.text = "Tries Left " + this.tries.ToString(); // show the tried left to play

                // Rerolls the target after a match, so the next press aims at a new number.
                this.rndNUM = Random.Range(0, 9); // the int it gives out again after it was same
                this.txtrnd.text = "CPU Number: " + this.rndNUM.ToString(); // you need to get this value toString so it can be converted to show on screen

            }
            else
            {
                this.tries -= 1;
                this.Txttries.text = "Tries Left " + this.tries.ToString();
                this.msg.text = "try again";
            }




        }
        else
        {
            // Runs only when tries was already 0 at the moment of the press, so the button stays
            // clickable for one press after the last try.
            this.btn.interactable = false; // doesnt allow you to press the button again.

        }
    }




}


/// <summary>
/// Rules screen that goes back to the menu or starts the random game scene.
/// </summary>
public class RandomRules : MonoBehaviour
{

    public void Back()
    {
        SceneManager.LoadScene("MainMenu");
    }

    public void Play()
    {
        SceneManager.LoadScene("RandomPVsPc");
    }




}


/// <summary>
/// Credits screen whose only action returns to MainMenu.
/// </summary>
public class credits : MonoBehaviour
{
    public void Back()
    {
        SceneManager.LoadScene("MainMenu");
    }

}
