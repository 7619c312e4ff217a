/*
 * Holds one playing card's identity and runs two per-frame behaviours. Hide and Reveal work out a
 * target orientation 180 degrees about the world vertical axis and leave the transform where it
 * is. After an optional wait they set a flag that lets Update ease the card toward that target and
 * snap it once it is close. Update also watches flag arrays on the scene's Rules component. On
 * each off-to-on or on-to-off change it raises certain cards to rank 13 or restores their ranks,
 * using the Magic array as the last-seen copy of each flag.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Card : MonoBehaviour
{
    public enum Suit
    {
        Club,
        Spade,
        Heart,
        Diamond
    }

    /// <summary>
    /// Compared as an exact string by the restore branches in Update, so a card's rank is restored
    /// only if its name matches one of those literals, for example "7h".
    /// </summary>
    public string CardName;
    public Suit suit;
    /// <summary>
    /// Changed at runtime by Update: set to 13 while a matching flag is active, then set back to a
    /// value from 1 to 12 chosen by CardName.
    /// </summary>
    public int rank;
    /// <summary>
    /// Tracks which way the card was last turned. Hide2 acts only when it is true and Reveal only
    /// when it is false, so two calls of the same one in a row do nothing the second time. It
    /// starts false, so the first Reveal always runs.
    /// </summary>
    bool visible = false;
    /// <summary>
    /// Set by Hide2 or Reveal after their wait, and cleared by Update once the card has settled on
    /// destinationRotation.
    /// </summary>
    bool rotate = false;
    Rules rules;
    /// <summary>
    /// Per-card copy of the last Rules flag value seen at indices 1, 4, 11, 15 and 19. It must be
    /// assigned with at least 20 entries, because Start and Update index up to 19. Comparing it
    /// with the live flag turns a steady on or off state into a single change.
    /// </summary>
    public bool[] Magic;
    Quaternion destinationRotation;
    /// <summary>
    /// Slerp rate factor that is multiplied by Time.deltaTime. At 60 frames per second, each frame
    /// covers about a third (20/60) of the remaining angle.
    /// </summary>
    float smooth = 20.0f;

    void Start()
    {
        // Clears the Magician copy, so a flag that is already on at startup still counts as a
        // change on the first Update.
        Magic[1] = false;
        // Rules may be absent. Update then skips all rank changes but still animates the rotation.
        rules = FindObjectOfType<Rules>();
    }

    void Update()
    {
        if (rotate)
        {
            // Interpolates from the current rotation rather than from a fixed start. This gives an
            // ease-out that keeps closing in on the target without reaching it exactly, which is
            // why the snap below is needed.
            transform.rotation = Quaternion.Slerp(transform.rotation, destinationRotation, Time.deltaTime * smooth);
            // Snaps only when the X, Y and Z Euler angles are each within 0.05 degrees of the
            // target. The snap also clears rotate, so later frames leave the transform alone.
            if (FindDifference(transform.eulerAngles.x, destinationRotation.eulerAngles.x) < 0.05f)
            {
                if (FindDifference(transform.eulerAngles.y, destinationRotation.eulerAngles.y) < 0.05f)
                {
                    if (FindDifference(transform.eulerAngles.z, destinationRotation.eulerAngles.z) < 0.05f)
                    {
                        transform.rotation = destinationRotation;
                        rotate = false;
                    }
                }
            }
        }
        if(rules != null)
        {
            #region BeginMagic
            #region The Magician
            // Rising edge: the flag is on but this card has not reacted yet. Magic[1] is set on
            // every card, but only hearts get rank 13, and this runs once per activation.
            if (rules.Tcards[1] == true && Magic[1] == false)
            {
                Magic[1] = true;
                if (suit == Suit.Heart)
                {
                    Debug.Log("TheMagician");
                    rank = 13;
                }
            }

            // Falling edge: restores the rank from CardName, for example "10h" back to 10 and
            // "KTh" back to 12. The regions run in order within one frame, so when two flags
            // change together, the later region's rank assignment wins.
            if (rules.Tcards[1] == false && Magic[1] == true)
            {
                Magic[1] = false;
                if (CardName == "Ah")
                {
                    Debug.Log("TheMagician");
                    rank = 1;
                }
                if (CardName == "2h")
                {
                    Debug.Log("TheMagician");
                    rank = 2;
                }
                if (CardName == "3h")
                {
                    Debug.Log("TheMagician");
                    rank = 3;
                }
                if (CardName == "4h")
                {
                    Debug.Log("TheMagician");
                    rank = 4;
                }
                if (CardName == "5h")
                {
                    Debug.Log("TheMagician");
                    rank = 5;
                }
                if (CardName == "6h")
                {
                    Debug.Log("TheMagician");
                    rank = 6;
                }
                if (CardName == "7h")
                {
                    Debug.Log("TheMagician");
                    rank = 7;
                }
                if (CardName == "8h")
                {
                    Debug.Log("TheMagician");
                    rank = 8;
                }
                if (CardName == "9h")
                {
                    Debug.Log("TheMagician");
                    rank = 9;
                }
                if (CardName == "10h")
                {
                    Debug.Log("TheMagician");
                    rank = 10;
                }
                if (CardName == "Ph")
                {
                    Debug.Log("TheMagician");
                    rank = 11;
                }
                if (CardName == "KTh")
                {
                    Debug.Log("TheMagician");
                    rank = 12;
                }
            }
            #endregion
            #region The Emperor
            // Same edge pattern, but only the four cards named "KTd", "KTc", "KTs" and "KTh"
            // change, going from 12 to 13 and later back to 12.
            if (rules.Tcards[4] == true && Magic[4] == false)
            {
                Magic[4] = true;
                if (CardName == "KTd")
                {
                    Debug.Log("TheEmperor");
                    rank = 13;
                }
                if (CardName == "KTc")
                {
                    Debug.Log("TheEmperor");
                    rank = 13;
                }
                if (CardName == "KTs")
                {
                    Debug.Log("TheEmperor");
                    rank = 13;
                }
                if (CardName == "KTh")
                {
                    Debug.Log("TheEmperor");
                    rank = 13;
                }
            }

            if (rules.Tcards[4] == false && Magic[4] == true)
            {
                Magic[4] = false;
                if (CardName == "KTd")
                {
                    Debug.Log("TheEmperor");
                    rank = 12;
                }
                if (CardName == "KTc")
                {
                    Debug.Log("TheEmperor");
                    rank = 12;
                }
                if (CardName == "KTs")
                {
                    Debug.Log("TheEmperor");
                    rank = 12;
                }
                if (CardName == "KTh")
                {
                    Debug.Log("TheEmperor");
                    rank = 12;
                }
            }
            #endregion
            #region Justice
            // Reads rules.Tmagic rather than Tcards. Spades go to 13, and the restore branch maps
            // "As" through "KTs" back to 1 through 12.
            if (rules.Tmagic[11] == true && Magic[11] == false)
            {
                Magic[11] = true;
                if (suit == Suit.Spade)
                {
                    Debug.Log("Justice");
                    rank = 13;
                }
            }

            if (rules.Tmagic[11] == false && Magic[11] == true)
            {
                Magic[11] = false;
                if (CardName == "As")
                {
                    Debug.Log("Justice");
                    rank = 1;
                }
                if (CardName == "2s")
                {
                    Debug.Log("Justice");
                    rank = 2;
                }
                if (CardName == "3s")
                {
                    Debug.Log("Justice");
                    rank = 3;
                }
                if (CardName == "4s")
                {
                    Debug.Log("Justice");
                    rank = 4;
                }
                if (CardName == "5s")
                {
                    Debug.Log("Justice");
                    rank = 5;
                }
                if (CardName == "6s")
                {
                    Debug.Log("Justice");
                    rank = 6;
                }
                if (CardName == "7s")
                {
                    Debug.Log("Justice");
                    rank = 7;
                }
                if (CardName == "8s")
                {
                    Debug.Log("Justice");
                    rank = 8;
                }
                if (CardName == "9s")
                {
                    Debug.Log("Justice");
                    rank = 9;
                }
                if (CardName == "10s")
                {
                    Debug.Log("Justice");
                    rank = 10;
                }
                if (CardName == "Ps")
                {
                    Debug.Log("Justice");
                    rank = 11;
                }
                if (CardName == "KTs")
                {
                    Debug.Log("Justice");
                    rank = 12;
                }
            }
            #endregion
            #region The Devil
            // Also reads rules.Tmagic. Diamonds go to 13, and "Ad" through "KTd" are restored to 1
            // through 12.
            if (rules.Tmagic[15] == true && Magic[15] == false)
            {
                Magic[15] = true;
                if (suit == Suit.Diamond)
                {
                    Debug.Log("Devil");
                    rank = 13;
                }
            }

            if (rules.Tmagic[15] == false && Magic[15] == true)
            {
                Magic[15] = false;
                if (CardName == "Ad")
                {
                    Debug.Log("Devil");
                    rank = 1;
                }
                if (CardName == "2d")
                {
                    Debug.Log("Devil");
                    rank = 2;
                }
                if (CardName == "3d")
                {
                    Debug.Log("Devil");
                    rank = 3;
                }
                if (CardName == "4d")
                {
                    Debug.Log("Devil");
                    rank = 4;
                }
                if (CardName == "5d")
                {
                    Debug.Log("Devil");
                    rank = 5;
                }
                if (CardName == "6d")
                {
                    Debug.Log("Devil");
                    rank = 6;
                }
                if (CardName == "7d")
                {
                    Debug.Log("Devil");
                    rank = 7;
                }
                if (CardName == "8d")
                {
                    Debug.Log("Devil");
                    rank = 8;
                }
                if (CardName == "9d")
                {
                    Debug.Log("Devil");
                    rank = 9;
                }
                if (CardName == "10d")
                {
                    Debug.Log("Devil");
                    rank = 10;
                }
                if (CardName == "Pd")
                {
                    Debug.Log("Devil");
                    rank = 11;
                }
                if (CardName == "KTd")
                {
                    Debug.Log("Devil");
                    rank = 12;
                }
            }
            #endregion
            #region The Sun
            // Reads rules.Tcards again. Clubs go to 13, and "Ac" through "KTc" are restored to 1
            // through 12.
            if (rules.Tcards[19] == true && Magic[19] == false)
            {
                Magic[19] = true;
                if (suit == Suit.Club)
                {
                    Debug.Log("TheSun");
                    rank = 13;
                }
            }

            if (rules.Tcards[19] == false && Magic[19] == true)
            {
                Magic[19] = false;
                if (CardName == "Ac")
                {
                    Debug.Log("TheSun");
                    rank = 1;
                }
                if (CardName == "2c")
                {
                    Debug.Log("TheSun");
                    rank = 2;
                }
                if (CardName == "3c")
                {
                    Debug.Log("TheSun");
                    rank = 3;
                }
                if (CardName == "4c")
                {
                    Debug.Log("TheSun");
                    rank = 4;
                }
                if (CardName == "5c")
                {
                    Debug.Log("TheSun");
                    rank = 5;
                }
                if (CardName == "6c")
                {
                    Debug.Log("TheSun");
                    rank = 6;
                }
                if (CardName == "7c")
                {
                    Debug.Log("TheSun");
                    rank = 7;
                }
                if (CardName == "8c")
                {
                    Debug.Log("TheSun");
                    rank = 8;
                }
                if (CardName == "9c")
                {
                    Debug.Log("TheSun");
                    rank = 9;
                }
                if (CardName == "10c")
                {
                    Debug.Log("TheSun");
                    rank = 10;
                }
                if (CardName == "Pc")
                {
                    Debug.Log("TheSun");
                    rank = 11;
                }
                if (CardName == "KTc")
                {
                    Debug.Log("TheSun");
                    rank = 12;
                }
            }
            #endregion
            #endregion
        }
    }
    /// <summary>
    /// Plain absolute difference of two angles in degrees, with no wrap-around handling; used by
    /// the settle test in Update.
    /// </summary>
    float FindDifference(float x, float y)
    {
        return Mathf.Abs(x - y);
    }

    /// <summary>
    /// Starts Hide2 with no delay, so the turn begins on the next Update.
    /// </summary>
    public void Hide()
    {
        StartCoroutine(Hide2(0f));
    }

    /// <summary>
    /// Rotates 180 degrees about the world down axis to capture the target, then rotates back about
    /// the up axis, so the card does not visibly move yet. visible flips at once, so a second call
    /// made during the wait is ignored.
    /// </summary>
    public IEnumerator Hide2(float waitSeconds)
    {
        if (visible == true)
        {
            visible = false;
            transform.Rotate(Vector3.down, 180.0f, Space.World);
            destinationRotation = transform.rotation;
            transform.Rotate(Vector3.up, 180.0f, Space.World);
            yield return new WaitForSeconds(waitSeconds);
            rotate = true;
        }
    }

    /// <summary>
    /// Mirror of Hide2 that turns the other way about the world vertical axis. CardDealer names
    /// this method as the iTween onstart callback and passes 0.1 as its argument.
    /// </summary>
    public IEnumerator Reveal(float waitSeconds)
    {
        if (visible == false)
        {
            visible = true;
            transform.Rotate(Vector3.up, 180.0f, Space.World);
            destinationRotation = transform.rotation;
            transform.Rotate(Vector3.down, 180.0f, Space.World);
            yield return new WaitForSeconds(waitSeconds);
            rotate = true;
        }
    }
}
