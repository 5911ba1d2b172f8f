/*
 * Keeps a collectible bonus collected across sessions through PlayerPrefs, using a key built from
 * its number. It removes itself on load if already taken; on pickup it messages the player, saves
 * the key, unlocks an achievement for numbers 101 to 106 and destroys itself.
 */
using UnityEngine;

[System.Serializable]
public class bonusItem : MonoBehaviour
{
    public int bonusNumber;
    public int bonusGotten;
    public GameObject pop;

    public virtual void Start()
    {
        pop = GameObject.Find("legendPopup");
        // GetInt returns 0 for a key never saved, so a new bonus stays; for bonus number 3 the key
        // is bonus3.
        bonusGotten = PlayerPrefs.GetInt("bonus" + bonusNumber); // have we gotten this item before?
        if (bonusGotten == 1) Destroy(gameObject);
    }

    public virtual void OnTriggerEnter(Collider other)
    {
        // if the object entering the collider has the tag "the player"...
        if (other.gameObject.CompareTag("Player"))
        {
            other.gameObject.SendMessage("legendStuff");
            PlayerPrefs.SetInt("bonus" + bonusNumber,1); // remember we have gotten this item
            // Numbers outside 101 to 106 unlock nothing but are still saved and destroyed.
            switch (bonusNumber)
            {
                case 101:
                    HeyzapLib.unlockAchievement("hHr");
                    break;
                case 102:
                    HeyzapLib.unlockAchievement("hH7");
                    break;
                case 103:
                    HeyzapLib.unlockAchievement("hHc");
                    break;
                case 104:
                    HeyzapLib.unlockAchievement("hHK");
                    break;
                case 105:
                    HeyzapLib.unlockAchievement("hH2");
                    break;
                case 106:
                    HeyzapLib.unlockAchievement("hHM");
                    break;
            }
            Destroy(gameObject);
        }        
    }  
}
