/*
 * Types text into a TextMesh one character per delay, after joining any extra lines onto the
 * starting text; WriteText clears the mesh and restarts typing with new text.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class autoText : MonoBehaviour
{
    public int currentPosition;
    public float Delay;
    public string Text;
    public string[] additionalLines;

    public TextMesh wordsTEXT; // need to drag drop it in
    public AudioSource tutorialSound;

    public autoText() { Delay = 0.1f; Text = string.Empty; }

    public virtual IEnumerator Start()
    {
        int line;
        line = 0;
        // Each extra line is appended after a newline before typing starts.
        while (line < additionalLines.Length)
        {
            Text += "\n" + additionalLines[line];
            line += 1;
        }
        while (true)
        {
            // Once every character is shown, the loop keeps waiting without adding any until
            // WriteText resets the position.
            if (currentPosition < Text.Length)
            {
                wordsTEXT.text += Text[currentPosition++];
            }
            yield return new WaitForSeconds(Delay);
        }
    }

    public virtual void WriteText(string aText)
    {
        // Erases all previous text
        wordsTEXT.text = string.Empty;
        currentPosition = 0;
        Text = aText;
    }    
}
